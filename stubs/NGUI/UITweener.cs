// Stand-in for NGUI's UITweener: moves a value from its start to its end in duration seconds, then
// turns itself off and tells whoever waits for it, so a callback may play it again.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseInOut
	}

	public delegate void OnFinished(UITweener tween);

	public float duration = 1f;
	public Method method = Method.Linear;
	public OnFinished onFinished;
	public GameObject eventReceiver;
	public string callWhenFinished;

	float _factor;
	bool _forward = true;

	public void Play(bool forward = true)
	{
		_forward = forward;
		enabled = true;
	}

	// Back to the start of the way it plays.
	public void Reset()
	{
		_factor = _forward ? 0f : 1f;
		Sample(_factor);
	}

	public void Update()
	{
		_factor += (_forward ? 1 : -1) * Time.deltaTime / duration;
		bool finished = _forward ? _factor >= 1f : _factor <= 0f;
		if (finished) _factor = _forward ? 1f : 0f;
		Sample(method == Method.EaseInOut ? (float)(_factor - Math.Sin(2 * Math.PI * _factor) / (2 * Math.PI)) : _factor);
		if (!finished) return;
		enabled = false;
		if (onFinished != null) onFinished(this);
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
	}

	protected abstract void Sample(float factor);
}
