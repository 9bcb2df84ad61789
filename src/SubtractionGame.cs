/*
 * Runs an endless apple subtraction drill. Each round picks a random pair from a precomputed list,
 * shows the first number as apples appearing one by one, later turns some into cores, and offers
 * numbers to drag onto the hidden result. In Russian the example is also spoken. A correct drop
 * records a success and starts the next round after the success sound; each enable opens a new
 * StatisticsCounter that OnDisable files away.
 */
using UnityEngine;
using System.Collections.Generic;

public class SubtractionGame : MonoBehaviour
{
	private StatisticsCounter Counter;
	
	public UISprite[] Apples;
	public string AppleFull;
	public string AppleCore;

	public UILabel Number1;
	public UILabel Number2;
	public NumberObject Result;

	public List<NumberCollect> NumberCollect = new List<NumberCollect>();

	public NumberObject[] Items;
	public GameObject ItemsGroup;

	private int _appleCoreCount;
	private int _appleCount;
	private int _currentApple;

	private int n1, n2;

	public void Generate()
	{
		NumberCollect.Clear();
		// Keeps every pair whose result is at least GE.MinNumber; if MinNumber were 0 and
		// MaxNumber 10, 7 and 3 give 4 while 3 and 7 are left out.
		for (int i = GE.MinNumber+1; i < GE.MaxNumber; i++) 
		{
			for (int j = GE.MinNumber; j < GE.MaxNumber; j++) 
			{
				if (i - j >= GE.MinNumber)
				{
					NumberCollect.Add(new NumberCollect(){Num1 = i, Num2 = j, Result = i - j});
				}
			}
		}

	}
	
	public void Start()
	{
		Result.GetComponent<DropContaner>().onDropItem = OnDropNumber;
	}
	
	public void OnEnable()
	{
		Generate();
		Counter = new StatisticsCounter();

		// The instruction phrase length delays only the spoken example; the apples and items
		// appear at once.
		Show(SoundManager.PlayPhrase(Phrase.ResoluteExample));
	}

	public void OnDisable()
	{
		Statistics.SubtractionGame.Add (Counter);
		Counter = null;
		GE.HelpCancel();
		CancelInvoke ();
	}
	
	private void SetApple(int number)
	{
		_appleCount = number;
		_currentApple = 0;

		for (int i = 0; i < Apples.Length; i++)
		{
			Apples[i].spriteName = AppleFull;
			Apples[i].gameObject.SetActive(false);
			Apples[i].MakePixelPerfect();
		}

		ShowNext ();
	}

	private void SetAppleCore()
	{
		if (_appleCoreCount != 0) 
		{
			SoundManager.PlayEffect(Effects.Biting);
		}

		// Cores replace the last n2 shown apples: with 7 apples and 2 bites, indices 6 and 5
		// change; zero bites skip both the loop and the sound.
		for (int i = _appleCount - 1; i >= _appleCount - _appleCoreCount; i--)
		{
			Apples[i].spriteName = AppleCore;
			Apples[i].MakePixelPerfect();
		}
	}

	private void ShowNext()
	{
		Apples [_currentApple].gameObject.SetActive (true);
		_currentApple++;
		if (_currentApple < _appleCount) 
		{
			Invoke("ShowNext", 0.1F);
		}
	}

	/// <summary>
	/// Parameterless overload so that Invoke, which cannot pass arguments, can start the next
	/// round.
	/// </summary>
	public void Show()
	{
		Show (0);
	}

	public void Show(float delay)
	{		
		NumberCollect nc = NumberCollect[Random.Range(0, NumberCollect.Count)];
		n1 = nc.Num1;
		n2 = nc.Num2;
		
		Result.Number = nc.Result;

		SetApple (n1);
		
		_appleCoreCount = n2;

		Number1.text = n1.ToString ();
		Number2.text = n2.ToString ();
		Result.IsHide = true;

		int[] arr = ATools.RandomUniqueArrayForNumber(Result.Number, Items.Length, GE.MaxNumber, GE.MinNumber);		
		
		for (int i = 0; i < Items.Length; i++) 
		{
			Items[i].Number = arr[i];
		}

		ItemsGroup.SetActive(true);

		if (GE.Lang == Language.Ru) {
			Invoke ("PlayOne", delay + 0.3F);
		}
		// Waits until every apple has appeared, 0.1 s each for the n1 apples, plus 0.7 s, before
		// biting.
		Invoke ("SetAppleCore", 0.1F * n1 + 0.7F);

		
		GE.HelpCancel ();
		// The first value passed to GE.Help is 0.5 instead of 5 on the first game start when the
		// hand helper has not yet been shown.
		if (GE.CountStartGame == 1 && !HandHelper.IsShowed) {
			GE.Help (GetSuccessValue (), Result.transform, 0.5f, 5f);
		} else {
			GE.Help (GetSuccessValue (), Result.transform, 5f, 5f);
		}
	}

	private Transform GetSuccessValue()
	{
		// Returns the item carrying the correct answer, or null if none does.
		foreach(NumberObject obj in Items) {
			if (obj.Number == Result.Number) {
				return obj.transform;
			}
		}
		return null;
	}
	
	private void PlayOne()
	{
		float l = SoundManager.PlayNumber (n1);
		Invoke ("PlayMinus", l+ 0.3f);
	}

	private void PlayMinus()
	{
		float l = SoundManager.PlayPhrase (Phrase.Minus);
		Invoke ("PlayTwo", l+ 0.3f);
	}

	private void PlayTwo()
	{
		SoundManager.PlayNumber (n2);
	}
	
	public void OnDropNumber(DropContaner receiver, GameObject item)
	{
		NumberObject obj = item.GetComponent<NumberObject> ();
		NumberObject obj2 = receiver.GetComponent<NumberObject> ();
		// A drop stops the spoken example, the apples still to come and the pending bite, then shows
		// every apple and bites at once so the apples match the answer.
		CancelInvoke ();
		for (; _currentApple < _appleCount; _currentApple++)
			Apples[_currentApple].gameObject.SetActive(true);
		SetAppleCore ();
		SoundManager.Stop ();

		if (obj.Number == obj2.Number) {
			obj2.IsHide = false;
			ItemsGroup.SetActive(false);
			float l = SoundManager.PlaySuccess ();
			Invoke("Show", l + 1F);
			Counter.Success();
			GE.HelpCancel();
		} else {	
			SoundManager.PlayFailed ();
			Counter.Failed();
		}
	}

	

}
