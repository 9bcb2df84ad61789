// Stand-in for NGUI's TweenScale: scales an object between two local scales.
using UnityEngine;

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void Sample(float factor)
	{
		transform.localScale = Vector3.Lerp(from, to, factor);
	}

	// Plays a scale from the present one to scale, on the object's tween or a new one.
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		var tween = go.GetComponent<TweenScale>() ?? go.AddComponent<TweenScale>();
		tween.from = go.transform.localScale;
		tween.to = scale;
		tween.duration = duration;
		tween.Play(true);
		tween.Reset();
		return tween;
	}
}
