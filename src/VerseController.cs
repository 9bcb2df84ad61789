using UnityEngine;

/// <summary>
/// Tells the verse of a number, then sends CallWhenFinished to EventReceiver.
/// </summary>
public class VerseController : MonoBehaviour
{
	public GameObject EventReceiver;
	public string CallWhenFinished;

	public void Show(int number)
	{
		gameObject.SetActive(true);
		Invoke("Finish", SoundManager.PlayVerse(number));
	}

	public void Reset()
	{
		CancelInvoke();
	}

	private void Finish()
	{
		EventReceiver.SendMessage(CallWhenFinished);
	}
}
