using UnityEngine;

/// <summary>
/// The hint hand: after a delay it moves from the answer to where the answer belongs, and again
/// every repeat seconds, until it is cancelled.
/// </summary>
public class HandHelper : MonoBehaviour
{
	public static HandHelper Instance;
	public static bool IsShowed = false;

	public TweenTransform Hand;

	private float _repeat;

	public void Awake()
	{
		Instance = this;
	}

	public void Help(Transform from, Transform to, float delay, float repeat)
	{
		Hand.from = from;
		Hand.to = to;
		_repeat = repeat;
		Invoke("Show", delay);
	}

	public void HelpCancel()
	{
		CancelInvoke();
		Hand.gameObject.SetActive(false);
	}

	private void Show()
	{
		IsShowed = true;
		Hand.gameObject.SetActive(true);
		Hand.Reset();
		Hand.Play(true);
		Invoke("Show", Hand.duration + _repeat);
	}
}
