// Stand-in for NGUI's UIWidget: something drawn in the interface, in its colour.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}
