/*
 * Runs a 60-second speed round of random addition and subtraction examples, counting one star per
 * correct answer. Each correct drop either shows the next example after the success sound or, once
 * time is up or 18 stars are earned, opens the result window with a rank. Wrong drops only play
 * the failure sound and count a failure.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimerGame : MonoBehaviour
{
	private StatisticsCounter Counter;

	public UILabel Number1;
	public UILabel Number2;
	public NumberObject Result;
	
	public List<NumberCollect> NumberCollectAdd = new List<NumberCollect>();
	public List<NumberCollect> NumberCollectSub = new List<NumberCollect>();

	public NumberObject[] Items;
	public GameObject ItemsGroup;
	public UISpriteAnimation[] StartAnimations;
	public UISprite[] Stars;
	public UISprite Timer;
	public UILabel Sign;
	public float timer;
	public int StarCount;

	public GameObject Window;
	public UILabel ResultStars;
	public UILabel ResultRank;
	
	private int n1, n2;
	private bool sign_plus;


	public void Generate()
	{
		NumberCollectAdd.Clear();
		NumberCollectSub.Clear();
		for (int i = GE.MinNumber+1; i < GE.MaxNumber; i++) 
		{
			for (int j = GE.MinNumber; j < GE.MaxNumber; j++) 
			{
				// Addition keeps sums below GE.MaxNumber and subtraction keeps differences at or
				// above GE.MinNumber; both lists share the same i and j ranges.
				if (i + j < GE.MaxNumber)
				{
					NumberCollectAdd.Add(new NumberCollect(){Num1 = i, Num2 = j, Result = i + j});
				}
				if (i - j >= GE.MinNumber)
				{
					NumberCollectSub.Add(new NumberCollect(){Num1 = i, Num2 = j, Result = i - j});
				}
			}
		}
	}
	
	public void OnEnable()
	{
		Generate();
		Counter = new StatisticsCounter();
		Result.GetComponent<DropContaner>().onDropItem = OnDropNumber;
		// The round ends 60 seconds after enabling; Update and OnDropNumber compare against this
		// deadline.
		timer = Time.time + 60;
		foreach (UISprite spr in Stars) spr.gameObject.SetActive(false);
		StarCount = 0;
		Show();
		SoundManager.PlayPhrase(Phrase.ResoluteExample);
		Window.SetActive(false);
	}
	
	public void OnDisable()
	{
		Statistics.SpeedGame.Add (Counter);
		Counter = null;
		CancelInvoke ();
	}

	public void Update()
	{
		// Fills the bar as time passes: with 15 s left the fill is 1 - 15/60 = 0.75; after the
		// deadline the bar is left as it is.
		if (timer > Time.time) { Timer.fillAmount = 1 - (timer - Time.time)/60;}
	}

	public void Show()
	{		
		// Random.Range with int bounds excludes the upper one, so plus and minus come up with
		// equal odds.
		sign_plus = Random.Range(0, 2) == 1;
		if (sign_plus) {
			NumberCollect nc = NumberCollectAdd [Random.Range (0, NumberCollectAdd.Count)];
			n1 = nc.Num1;
			n2 = nc.Num2;
			Result.Number = nc.Result;
			Sign.text = "+";
		} else {
			NumberCollect nc = NumberCollectSub [Random.Range (0, NumberCollectSub.Count)];
			n1 = nc.Num1;
			n2 = nc.Num2;
			Result.Number = nc.Result;
			Sign.text = "-";
		}

		Number1.text = n1.ToString ();
		Number2.text = n2.ToString ();
		Result.IsHide = true;
		
		int[] arr = ATools.RandomUniqueArrayForNumber(Result.Number, Items.Length, GE.MaxNumber, GE.MinNumber);		
		
		for (int i = 0; i < Items.Length; i++) 
		{
			Items[i].Number = arr[i];
		}

		ItemsGroup.SetActive(true);
	}

	private void HideAnimObjects()
	{
		foreach (UISpriteAnimation  spr in StartAnimations) {
			spr.gameObject.SetActive(false);
		}
	}
	
	public void OnDropNumber(DropContaner receiver, GameObject item)
	{
		NumberObject obj = item.GetComponent<NumberObject> ();
		NumberObject obj2 = receiver.GetComponent<NumberObject> ();
		CancelInvoke ();
		SoundManager.Stop ();
		
		if (obj.Number == obj2.Number) {
			obj2.IsHide = false;
			ItemsGroup.SetActive(false);
			Counter.Success();
			StarCount++;
			// Time is checked only on a correct answer, so the round can run past 60 s until the
			// next correct drop; the 18th star ends it early.
			if (timer <= Time.time || StarCount >= 18) {
				Window.SetActive(true);
				ResultStars.text = StarCount.ToString();
				switch (StarCount) {
				case 0 : case 1 : case 2 : case 3 : case 4 :
					ResultRank.text =  Localization.Localize ("result_meanly");
					break;
				case 5 : case 6 : case 7 : case 8 :
					ResultRank.text =  Localization.Localize ("result_not_bad");
					break;
				case 9 : case 10 : case 11 : case 12 :
					ResultRank.text =	Localization.Localize ("result_good");
					break;
				case 13 : case 14 : case 15 : case 16 : case 17 : case 18 :
					ResultRank.text =	Localization.Localize ("result_excellent");
					break;
				}
				// Setting the deadline to now stops Update from changing the timer bar.
				timer = Time.time;
				SoundManager.PlayEffect(Effects.Complete);
			} else {
				// StarCount has already been incremented, so the first correct answer lights
				// Stars[0].
				Stars[StarCount-1].gameObject.SetActive(true);
				float l = SoundManager.PlaySuccess();
				Invoke("Show", l + 1F);
			}
		} else {	
			SoundManager.PlayFailed ();
			Counter.Failed();
		}
	}
	

	
}
