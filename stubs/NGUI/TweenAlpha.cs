// Stand-in for NGUI's TweenAlpha: fades the object's widget.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 0f;
	public float to = 1f;

	protected override void Sample(float factor)
	{
		var widget = GetComponent<UIWidget>();
		if (widget != null) widget.color.a = from + (to - from) * factor;
	}
}
