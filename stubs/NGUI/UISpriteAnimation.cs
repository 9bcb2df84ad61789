// Stand-in for NGUI's UISpriteAnimation: a sprite's frames in turn; no frames are drawn here.
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	// Back to the first frame.
	public void Reset()
	{
	}
}
