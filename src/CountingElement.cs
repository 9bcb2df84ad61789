using UnityEngine;
using System;

/// <summary>
/// One thing to count: shown or hidden, and counted or not, which switches its sprite.
/// </summary>
public class CountingElement : MonoBehaviour
{
	public UISprite Sprite;
	public string ActiveSprite;
	public string InactiveSprite;

	public Action<CountingElement> Click;

	private bool _isActive;

	public bool Visible
	{
		get { return gameObject.activeSelf; }
		set { gameObject.SetActive(value); }
	}

	public bool IsActive
	{
		get { return _isActive; }
		set
		{
			_isActive = value;
			Sprite.spriteName = value ? ActiveSprite : InactiveSprite;
		}
	}

	public void OnClick()
	{
		if (Click != null)
			Click(this);
	}
}
