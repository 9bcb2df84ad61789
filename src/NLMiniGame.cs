/*
 * Shows three answer buttons and, when the pressed one matches the target number, plays a success
 * sound and messages EventReceiver; otherwise it plays a failure sound.
 */
using UnityEngine;

public class NLMiniGame : MonoBehaviour {

	public GameObject	EventReceiver;
	public string		CallWhenSuccess;

	public NLButtonMiniGame	Button1;
	public NLButtonMiniGame	Button2;
	public NLButtonMiniGame	Button3;

	private int	_number;

	/// <summary>
	/// Call this before any Click, since it sets the target and gives each button its value and
	/// parent.
	/// </summary>
	public void Show(int number, bool numberMode) {
		gameObject.SetActive (true);
		_number = number;

		Button1.IsNumberMode = numberMode;
		Button2.IsNumberMode = numberMode;
		Button3.IsNumberMode = numberMode;

		int[] numbs = ATools.RandomUniqueArrayForNumber (number, 3, 10, 1);
		Button1.Number = numbs [0];
		Button2.Number = numbs [1];
		Button3.Number = numbs [2];
		Button1.Parent = this;
		Button2.Parent = this;
		Button3.Parent = this;
	}

	public void Hide() {
		gameObject.SetActive (false);
	}

	public void Reset() {
		Hide ();
	}

	public void Click(NLButtonMiniGame sender) {
		if (sender.Number == _number) {
			SoundManager.PlaySuccess();
			// With DontRequireReceiver, a missing handler on EventReceiver raises no error.
			EventReceiver.SendMessage(CallWhenSuccess, this, SendMessageOptions.DontRequireReceiver);
		}
		else SoundManager.PlayFailed();
	}
}
