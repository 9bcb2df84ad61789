// Stand-in for NGUI's TweenColor: changes the colour of the object's widget.
using UnityEngine;

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void Sample(float factor)
	{
		GetComponent<UIWidget>().color = Color.Lerp(from, to, factor);
	}
}
