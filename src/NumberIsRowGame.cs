/*
 * Runs a missing-number exercise. Show picks a run of consecutive numbers for the Numbers slots,
 * hides one of them with a pulsing TweenScale and deals candidates to Items. OnDropNumber accepts
 * a candidate equal to SelectNumber dropped on the hidden slot: a correct drop stops the pulse,
 * reveals the slot, records a success and schedules the next Show, and a wrong one records a
 * failure. Start wires the drop callbacks and makes each NumberTweens finish play the Clunk
 * effect.
 */
using UnityEngine;
using System;

public class NumberIsRowGame : MonoBehaviour
{
	StatisticsCounter Counter;

	public NumberObject[] Numbers;
	public TweenPosition[] NumberTweens;
	public NumberObject[] Items;
	public GameObject Values;

	public int SelectNumber;

	public void Start()
	{
		foreach (var o in Numbers)
		{
			o.GetComponent<DropContaner>().onDropItem = OnDropNumber;
        }
        foreach (var o in NumberTweens)
        {
            o.eventReceiver = gameObject;
            o.callWhenFinished = "OnNumberDropBattle";
			
        }
    }

	public void OnEnable()
	{
		Counter = new StatisticsCounter();
        Show();
        SoundManager.PlayPhrase(Phrase.AddNumber);
    }

	public void OnDisable()
	{
		Statistics.NumberInRowGame.Add(Counter);
		Counter = null;
        GE.HelpCancel();
        CancelInvoke();
    }

	public void Show()
	{
        foreach (var o in NumberTweens)
        {
            o.Reset();
			o.Play(true);
			var tween = o.GetComponent<TweenScale>();
			// Clears any pulse left from the last round before a new hidden slot starts its own.
			tween.enabled = false;
            o.transform.localScale = Vector3.one;
        }

		Values.SetActive(true);

		// нам нужен диапазон из пяти возрастающих чисел. определяем первое в диапазоне и добавляем к нему число 4

		var n = UnityEngine.Random.Range(GE.MinNumber, GE.MaxNumber-Numbers.Length+1);
		SelectNumber = UnityEngine.Random.Range(n, n+Numbers.Length);

		for (int i = 0; i < Numbers.Length; i++)
		{
			Numbers[i].Number = n+i;
			Numbers[i].IsHide = (Numbers[i].Number == SelectNumber);
			if (Numbers[i].IsHide)
			{
				var tween = Numbers[i].GetComponent<TweenScale>();
				tween.Play(true);
			}
		}


		var arr = ATools.RandomUniqueArrayForNumber(SelectNumber, Items.Length, GE.MaxNumber, GE.MinNumber);
		for (int i = 0; i < Items.Length; i++)
		{
			Items[i].Number = arr[i];
		}

        GE.HelpCancel();
        if (GE.CountStartGame == 1 && !HandHelper.IsShowed)
        {
            GE.Help(GetSuccessValue(), GetResultValue(), 0.5f, 5f);
        }
        else
        {
            GE.Help(GetSuccessValue(), GetResultValue(), 5f, 5f);
        }
    }

    Transform GetSuccessValue()
    {
        foreach (var o in Items)
        {
            if (o.Number == SelectNumber)
            {
                return o.transform;
            }
        }
        return null;
    }

    Transform GetResultValue()
    {
        foreach (var o in Numbers)
        {
            if (o.Number == SelectNumber)
            {
                return o.transform;
            }
        }
        return null;
    }

    public void OnDropNumber(DropContaner receiver, GameObject item)
	{
		var itemComp = item.GetComponent<NumberObject>();
		var receiverComp = receiver.GetComponent<NumberObject>();

		// Drops on slots already revealed are ignored, so only the hidden slot can score.
		if (!receiverComp.IsHide)
			return;


		if (itemComp.Number == SelectNumber)
		{
			CancelInvoke();
			SoundManager.Stop();
            var c = SoundManager.PlaySuccess();
            Invoke("Show", c + 1);
			receiverComp.transform.localScale = Vector3.one;
			var tween = receiverComp.GetComponent<TweenScale>();
			tween.enabled = false;
			Values.SetActive(false);
           receiverComp.IsHide = false;
			Counter.Success();
            GE.HelpCancel();
        }
		else
		{
			SoundManager.PlayFailed();
			Counter.Failed();
        }
    }

	public void OnNumberDropBattle()
	{
		SoundManager.PlayEffect(Effects.Clunk);
	}
}
