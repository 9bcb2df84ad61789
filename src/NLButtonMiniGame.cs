using UnityEngine;

/// <summary>
/// A choice of NLMiniGame: its number as a digit in number mode, else as that many objects.
/// </summary>
public class NLButtonMiniGame : MonoBehaviour
{
	public UILabel Label;
	public ObjectsContaner Objects;
	public NLMiniGame Parent;
	public bool IsNumberMode;

	private int _number;

	public int Number
	{
		get { return _number; }
		set
		{
			_number = value;
			Label.text = value.ToString();
			Label.gameObject.SetActive(IsNumberMode);
			Objects.gameObject.SetActive(!IsNumberMode);
			Objects.Set(value);
		}
	}

	public void OnClick()
	{
		Parent.Click(this);
	}
}
