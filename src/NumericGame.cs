/*
 * Runs a lesson for one number, Number, as a chain of steps. A level selector picks the number,
 * which tweens in and is spoken (with a verse in Russian). The player then counts mushrooms, drags
 * the hedgehog to the basket holding Number mushrooms, picks the matching digit, and the number
 * tweens back to the selector. Each step schedules the next with Invoke or a callback named by a
 * string, so renaming a step method breaks the chain.
 */
using UnityEngine;

public class NumericGame : MonoBehaviour
{
	public const float Delay = 0.2f;
	/// <summary>
	/// Shared static number for the lesson; SelectLevelNumber sets it and every later step reads
	/// it.
	/// </summary>
	public static int Number = 5;

	public UILabel NumberLabel;
	public TweenTransform NumberPosition;
	/// <summary>
	/// Tween anchors indexed by TweenNumberPlay: slot 0 is the start point, overwritten at run time
	/// with a level button or ZeroPoint, and slots 1, 2 and 3 are the stops of the intro.
	/// </summary>
	public Transform[] NumberPositions;
	public VerseController Verse;
	public CountingGame CountingGame;
	public ObjectsContaner Mushrooms1;
	public ObjectsContaner Mushrooms2;
	public ObjectsContaner Mushrooms3;

	public TweenTransform Hedgehog;
	public UISprite HedgehogSprite;
	public GameObject HedgehogDrag;
	public NumberObject Number1;
	public NumberObject Number2;
	public NumberObject Number3;

	public Transform[] LevelPosition;
	public TweenAlpha LevelSelector;
	public Transform ZeroPoint;
	public HardBack HardBack;


	/// <summary>
	/// Callbacks are registered by method name before Reset, so the verse, the tween and the
	/// counting game know which step to call when they finish.
	/// </summary>
	public void Start()
	{
		LevelSelector.eventReceiver = this.gameObject;
		Verse.EventReceiver = this.gameObject;
		Verse.CallWhenFinished = "EndNumberPreview";
		NumberPosition.eventReceiver = this.gameObject;
		CountingGame.EventRecieaver = this.gameObject;
		CountingGame.OnShowFinished = "ShowCountingFinished";
		CountingGame.OnCountingFinished = "PlayerCountingFinished";
		CountingGame.gameObject.SetActive (true);

		Reset ();
		ShowLevelSelector ();
	}


	public void Reset()
	{
		SoundManager.Stop ();
		// Cancels every pending Invoke and the number's tween so a step scheduled before Back or a
		// level change cannot fire into the new run.
		CancelInvoke ();
		NumberPosition.enabled = false;
		CountingGame.Reset ();
		Mushrooms1.gameObject.SetActive (false);
		Mushrooms2.gameObject.SetActive (false);
		Mushrooms3.gameObject.SetActive (false);
		Hedgehog.gameObject.SetActive (false);
		HedgehogDrag.SetActive (false);
		Number1.gameObject.SetActive (false);
		Number2.gameObject.SetActive (false);
		Number3.gameObject.SetActive (false);
		NumberLabel.gameObject.SetActive (false);
		Verse.Reset ();
		Verse.gameObject.SetActive (false);
	}

	public void ShowNumber()
	{
		Reset ();
		NumberLabel.gameObject.SetActive (true);
		NumberLabel.text = Number.ToString();
		TweenNumberPlay (0, 1, "PlayNumber");

	}

	public void PlayNumber()
	{
		float l = SoundManager.PlayPhrase (Phrase.ThisNumber);

		if (GE.Lang == Language.Ru){
			Invoke ("ShiftNumber", Delay + l + l);
		} else {
			Invoke ("ShiftNumberSkipVerse", Delay + l + l);
		}

		Invoke ("PlayNumberSound", l + 0.1F);
	}

	public void ShiftNumber()
	{
		// No callback is passed here, because the verse's finish event, wired to EndNumberPreview
		// in Start, continues the chain.
		TweenNumberPlay (1, 2);
		Verse.Show (Number);
	}
	public void ShiftNumberSkipVerse()
	{
		TweenNumberPlay (1, 3, "ShowCountingMiniGame");
	}

	public void EndNumberPreview()
	{		
		TweenNumberPlay (2, 3, "ShowCountingMiniGame");
	}


	/* Working with CountingGame (mushroom counting) */
	public void ShowCountingMiniGame()
	{

		// With zero there is nothing to count, so the counting game is skipped and the hedgehog
		// task starts one second after the phrase.
		if (Number == 0) {
			float l =  SoundManager.PlayPhrase (Phrase.NoMushrooms);

			Invoke ("StartHelpTheHedgehog", l + 1F );
		} else {
			float l = SoundManager.PlayPhrase (Phrase.LetsCount);
			CountingGame.Set (Number);
			CountingGame.StartCounting (l + Delay);
		}
	}

	public void ShowCountingFinished()
	{
		float l = SoundManager.PlayNumberMushrooms (Number);
		Invoke ("StartPlayerCounting", l + 1F);
	}

	public void StartPlayerCounting()
	{
		SoundManager.PlayPhrase (Phrase.NowYouTry);
		CountingGame.StartPlayerCounting ();
	}

	public void PlayerCountingFinished()
	{
		Invoke ("StartHelpTheHedgehog", SoundManager.PlaySuccess () + 1F);		
	}

	public void StartHelpTheHedgehog()
	{
		CountingGame.Hide ();
		NumberLabel.gameObject.SetActive (false);

		Invoke ("PlayNumberMushrooms", SoundManager.PlayPhrase(Phrase.HelpTheHedgehog) + 0.1f);

		Mushrooms1.gameObject.SetActive (true);
		Mushrooms2.gameObject.SetActive (true);
		Mushrooms3.gameObject.SetActive (true);
		Hedgehog.gameObject.SetActive (true);

		HedgehogDrag.SetActive(true);
		
		Hedgehog.Reset ();
		HedgehogSprite.transform.eulerAngles = Vector3.zero;

		// Candidate counts run from Number-2 to Number+3, clamped to 0..10: Number 5 gives 3..8,
		// Number 0 gives 0..3 and Number 9 gives 7..10.
		int start = Number - 2;
		if (start < 0) start = 0;
		int end = Number + 3;
		if (end > 10) end = 10;

		int[] arr = ATools.RandomUniqueArray (3, start, end, Number);

		Mushrooms1.Set (arr [0]);
		Mushrooms2.Set (arr [1]);
		Mushrooms3.Set (arr [2]);

	}

	public void PlayNumberMushrooms()
	{
		SoundManager.PlayNumberMushrooms (Number);
	}

	public void OnDropHedgehog(GameObject receiver)
	{
		ObjectsContaner obj = receiver.GetComponent<ObjectsContaner> ();
		Debug.Log (obj.Count);
		// Only the basket whose count equals Number takes the hedgehog; a wrong basket plays the
		// failure sound and leaves dragging enabled for another try.
		if (obj.Count == Number) {
			Hedgehog.to = obj.ShowObject.transform;
			Hedgehog.Play ();
			// The sprite is turned 180 degrees about Y when the basket lies to the left, so the
			// hedgehog faces the way it moves.
			if ((receiver.transform.position - Hedgehog.transform.position).x > 0) {
				HedgehogSprite.transform.eulerAngles = Vector3.zero;
			}
			else 
			{
				HedgehogSprite.transform.eulerAngles = new Vector3(0F, 180F, 0F);
			}
			HedgehogDrag.SetActive(false);
			obj.Show();
			Invoke("HedgehogPlaySuccess", 0.5F);
		} else {
			SoundManager.PlayFailed ();
		}
	}

	private void HedgehogPlaySuccess()
	{
		float l = SoundManager.PlaySuccess ();
		Invoke ("StartNumberSelect", l + 0.8F);
	}

	public void StartNumberSelect()
	{
		Invoke ("PlayNumberSound", SoundManager.PlayPhrase(Phrase.ShowNumber) + 0.1f);
		Mushrooms1.gameObject.SetActive (false);
		Mushrooms2.gameObject.SetActive (false);
		Mushrooms3.gameObject.SetActive (false);
		Hedgehog.gameObject.SetActive (false);
		HedgehogDrag.SetActive (false);
		Number1.gameObject.SetActive (true);
		Number2.gameObject.SetActive (true);
		Number3.gameObject.SetActive (true);

		int start = Number - 2;
		if (start < 0) start = 0;
		int end = Number + 3;
		if (end > 10) end = 10;
		
		int[] arr = ATools.RandomUniqueArray (3, start, end,  Number);
		Number1.Number = arr [0];
		Number2.Number = arr [1];
		Number3.Number = arr [2];
		Number1.Clickable = true;
		Number2.Clickable = true;
		Number3.Clickable = true;
	}

	public void PlayNumberSound()
	{
		SoundManager.PlayNumber (Number);
	}

	public void SelectNumber(NumberObject obj)
	{
		if (obj.Number == Number) {
			float l = SoundManager.PlaySuccess ();
			Invoke("ShowNumberAgane", l + 1F);
			Number1.Clickable = false;
			Number2.Clickable = false;
			Number3.Clickable = false;
		} else {
			SoundManager.PlayFailed();
		}
	}

	public void ShowNumberAgane()
	{
		NumberPositions [0] = ZeroPoint;
		TweenNumberPlay (0, 1, "PlayNumberSoundAgane");
		Number1.gameObject.SetActive (false);
		Number2.gameObject.SetActive (false);
		Number3.gameObject.SetActive (false);
	}

	public void PlayNumberSoundAgane()
	{
	    float l = SoundManager.PlayNumber (Number);
		Invoke("StartLevelSelector", l + 1F);
	}

	/// <summary>
	/// Shows the number and plays the shared tween from one NumberPositions slot to another, with
	/// func naming the method to call when it ends.
	/// </summary>
	private void TweenNumberPlay(int from, int to, string func  = "")
	{
		NumberPosition.gameObject.SetActive(true);
		NumberPosition.from = NumberPositions[from];
		NumberPosition.to = NumberPositions[to];
		NumberPosition.callWhenFinished = func;
		NumberPosition.Reset ();
		NumberPosition.Play ();
	}

	public void StartLevelSelector()
	{
		HardBack.enabled = false;
		// Slot 0 becomes the button of the current Number and the tween runs from 1 back to 0;
		// LevelPosition needs an entry for every Number that can be chosen.
		NumberPositions [0] = LevelPosition [Number];

		TweenNumberPlay (1, 0, "ShowLevelSelector");
	}

	public void ShowLevelSelector()
	{
		Vector3 v1 = NumberPosition.transform.localPosition;
		v1.z = 0;
		NumberPosition.transform.localPosition = v1;

		LevelSelector.gameObject.SetActive(true);
		LevelSelector.callWhenFinished = "EndShowLevelSelector";
		LevelSelector.Play ();
		HardBack.enabled = false;

	}

	public void EndShowLevelSelector()
	{
		NumberLabel.gameObject.SetActive(false);
	}

	public void SelectLevelNumber(NumberObject obj)
	{
		HardBack.enabled = true;
		LevelSelector.callWhenFinished = "HideLevelSelector";
		LevelSelector.Play (false);

		// The tween is aimed from the chosen button to slot 1 but not played; ShowNumber plays it
		// after the selector hides, so the number moves out of the picked button.
		NumberPositions [0] = LevelPosition [obj.Number];
		NumberPosition.from = NumberPositions[0];
		NumberPosition.to = NumberPositions[1];
		NumberPosition.Reset ();
		Vector3 v1 = NumberPosition.transform.localPosition;
		v1.z = 0;
		NumberPosition.transform.localPosition = v1;
		NumberPosition.gameObject.SetActive(true);

		// Number must be set here, before the selector's fade-out calls HideLevelSelector and
		// ShowNumber reads it.
		Number = obj.Number;
		NumberLabel.text = Number.ToString();
	}

	public void HideLevelSelector()
	{
		LevelSelector.gameObject.SetActive(false);
		ShowNumber ();
	}

	public void Back()
	{
		Reset ();
		ShowLevelSelector ();
	}
}
