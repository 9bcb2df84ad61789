/*
 * Runs a drag-and-drop addition exercise. Generate precomputes every allowed pair. Show picks one
 * at random, fills the two trees and labels, hides the answer slot and deals candidate numbers to
 * Items. OnDropNumber checks the dropped candidate against the hidden sum: a correct drop reveals
 * the sum, records a success and schedules the next Show after the success clip, and a wrong drop
 * only records a failure. For Russian, the example is spoken in a chain PlayOne, PlayPlus,
 * PlayTwo, each step waiting for the previous clip plus 0.3 s. OnEnable must run before any drop,
 * since it creates Counter and wires the drop callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class AdditionGame : MonoBehaviour
{
	StatisticsCounter Counter;

	public UILabel Number1;
	public UILabel Number2;
	public NumberObject Result;
	public NumberObject[] Items;
	public GameObject ItemsGroup;
	

	// деревья
	public ObjectsContaner Tree1;
	public ObjectsContaner Tree2;


	// анимации
	public UISpriteAnimation[] StartAnimations;


	int n1;
	int n2;

	public List<NumberCollect> NumberCollect = new List<NumberCollect>();


	/// <summary>
	/// Fills NumberCollect with pairs whose sum stays below GE.MaxNumber, with the first addend
	/// starting one above GE.MinNumber. With MinNumber 0 and MaxNumber 5, i runs 1..4 and j 0..4,
	/// so (1,3) gives 4 while (2,3) is skipped.
	/// </summary>
	public void Generate()
	{
		NumberCollect.Clear();
		for (int i = GE.MinNumber + 1; i < GE.MaxNumber; i++)
		{
			for (int j = GE.MinNumber; j < GE.MaxNumber; j++)
			{
				if (i + j < GE.MaxNumber)
				{
					var nc = new NumberCollect();
					nc.Num1 = i;
					nc.Num2 = j;
					nc.Result = i + j;
					NumberCollect.Add(nc);
                }
			}
		}
    }

    public void OnEnable()
	{
		Generate();
		Counter = new StatisticsCounter();
		Result.GetComponent<DropContaner>().onDropItem = OnDropNumber;
		// The value PlayPhrase returns is used as the delay, so the spoken example starts only
		// after the instruction phrase.
		Show(SoundManager.PlayPhrase(Phrase.ResoluteExample));
    }

	public void OnDisable()
	{
		Statistics.AdditionGame.Add(Counter);
		Counter = null;
        GE.HelpCancel();
		CancelInvoke();
    }

	public void Show()
	{
		Show(0);
	}

    public void Show(float delay)
    {
        // Show indexes NumberCollect directly, so Generate must have run first.
        var n = NumberCollect[UnityEngine.Random.Range(0, NumberCollect.Count)];
		Result.Number = n.Result;
		n1 = n.Num1;
		n2 = n.Num2;

		Tree1.Set(n1);
		Tree2.Set(n2);

		Number1.text = n1.ToString();
		Number2.text = n2.ToString();

        Result.IsHide = true;
		var arr = ATools.RandomUniqueArrayForNumber(Result.Number, Items.Length, GE.MaxNumber, GE.MinNumber);
		for (int i = 0; i < Items.Length; i++)
		{
			Items[i].Number = arr[i];
        }

		ItemsGroup.SetActive(true);


		foreach (var o in StartAnimations)
		{
			o.Reset();
			o.gameObject.SetActive(true);
		}
		Invoke("HideAnimObjects", 0.5f);


        if (GE.Lang == Language.Ru)
		{
            Invoke("PlayOne", delay + 0.3f);
		}
        GE.HelpCancel();
        if (GE.CountStartGame == 1 && !HandHelper.IsShowed)
		{
			GE.Help(GetSuccessValue(), Result.transform, 0.5f, 7);
        }
		else
		{
			GE.Help(GetSuccessValue(), Result.transform, 7, 7);
        }
    }

	Transform GetSuccessValue()
	{
		foreach (var o in Items)
		{
			if (o.Number == Result.Number)
			{
				return o.transform;
            }
		}
		return null;
	}

    void PlayOne()
	{
		var c = SoundManager.PlayNumber(n1);
		Invoke("PlayPlus", c + 0.3f);
    }

	void PlayPlus()
	{
        var c = SoundManager.PlayPhrase(Phrase.Plus);
		Invoke("PlayTwo", c + 0.3f);
    }

	void PlayTwo()
	{
		SoundManager.PlayNumber(n2);
    }

	void HideAnimObjects()
	{
		foreach (var o in StartAnimations)
		{
			o.gameObject.SetActive(false);
		}
    }

	public void OnDropNumber(DropContaner receiver, GameObject item)
	{
		var itemComp = item.GetComponent<NumberObject>();
		var receiverComp = receiver.GetComponent<NumberObject>();

		CancelInvoke();
		SoundManager.Stop();

        if (itemComp.Number == receiverComp.Number)
		{
			receiverComp.IsHide = false;
			ItemsGroup.SetActive(false);
            var c = SoundManager.PlaySuccess();
            Invoke("Show", c + 1);
			Counter.Success();
            GE.HelpCancel();
        }
		else
		{
			SoundManager.PlayFailed();
			Counter.Failed();
        }
    }
}
