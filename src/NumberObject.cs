/*
 * Displays a number in Label, optionally masking it with HideSymbols and HideColor. On click it
 * forwards itself to Target by method name and can speak its value.
 */
using UnityEngine;

public class NumberObject : MonoBehaviour
{
	public UILabel Label;
	[SerializeField]
	private int _number;
    public bool NeedPlayVoiced;

	public GameObject Target;
	public string CallWhenOnClick;

    [SerializeField]
	private bool _isHide = false;

    public string HideSymbols = "?";
    public Color HideColor = Color.white;
    private Color _saveColor = Color.white;

	public void Start()
	{
		Number = _number;
    }

	public int Number
	{
		get
		{
            return _number;
		}

		set
		{
            _number = value;
			// While hidden, the new value is stored but the mask stays on screen.
			if (!IsHide)
				Label.text = value.ToString();
		}
	}

	public bool IsHide
	{
		get
		{
			return _isHide;
		}

		set
		{
			// The color is saved only when leaving the visible state, so hiding twice does not
			// store HideColor as the original.
			if (!_isHide)
				_saveColor = Label.color;
            _isHide = value;
            Label.text = value ? HideSymbols : _number.ToString();
			Label.color = value ? HideColor : _saveColor;
		}
	}

	public bool Clickable
	{
		get
		{
			return collider.enabled;
		}
		set
		{
			collider.enabled = value;
		}
	}

	public void OnClick()
	{
		if (Target != null)
		{
            Target.SendMessage(CallWhenOnClick, this);
		}
        if (NeedPlayVoiced)
		{
			SoundManager.PlayNumber(_number);
		}
    }
}
