using UnityEngine;
using System;

/// <summary>
/// A place to drop on: NGUI's drop is passed to onDropItem with the dropped object.
/// </summary>
public class DropContaner : MonoBehaviour
{
	public Action<DropContaner, GameObject> onDropItem;

	public void OnDrop(GameObject item)
	{
		if (onDropItem != null)
			onDropItem(this, item);
	}
}
