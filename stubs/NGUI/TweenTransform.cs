// Stand-in for NGUI's TweenTransform: moves an object from one Transform's place to another's.
using UnityEngine;

public class TweenTransform : UITweener
{
	public Transform from;
	public Transform to;

	protected override void Sample(float factor)
	{
		if (from != null && to != null) transform.position = Vector3.Lerp(from.position, to.position, factor);
	}
}
