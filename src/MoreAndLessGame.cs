/*
 * Runs an ordering exercise. Show draws distinct numbers for the draggable Items, sorts them and
 * writes them, hidden, into the Numbers slots in ascending or descending order per IsIncreasing,
 * with matching Objects beside each slot. Each correct drop reveals one slot and moves the help to
 * the next hidden one; once none is hidden, GotoOutside tweens the numbers off screen and a new
 * round follows. SetMoreGame or SetLessGame starts a session and creates Counter, which
 * OnDropNumber and OnDisable use, while OnEnable does nothing. Drop callbacks are wired once, in
 * Start.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MoreAndLessGame : MonoBehaviour
{
	StatisticsCounter Counter;

    public NumberObject[] Numbers;
	public NumberObject[] Items;
	public TweenTransform[] TweenNumbers;

	public bool IsIncreasing;


	// дополнительные элементы
	public PositionCollection OutsideScreen;

	// деревья
	public ObjectsContaner[] Objects;

	public void Start()
	{
		foreach (var o in Numbers)
		{
			o.GetComponent<DropContaner>().onDropItem = OnDropNumber;
		}
    }

	public void OnEnable()
	{
	}

	public void Show()
	{
		// Tweens from the previous GotoOutside are reset and disabled so the numbers return to
		// place.
		foreach (var o in TweenNumbers)
		{
			o.Reset();
			o.enabled = false;
        }

		// The upper bound is capped at 10 even when GE.MaxNumber is larger.
		var arr = ATools.RandomUniqueArray(Items.Length, GE.MinNumber, Mathf.Min(10, GE.MaxNumber));
		for (int i = 0; i < Items.Length; i++)
		{
			Items[i].Number = arr[i];
			Items[i].gameObject.SetActive(true);
        }

		var list = new List<int>();
		list.AddRange(arr);

		list.Sort();
		for (int i = 0; i < Numbers.Length; i++)
		{
			// The slots take the smallest values from the sorted list, so Numbers must not be
			// longer than Items, and Objects needs at least as many entries. With items 7, 2, 5
			// and three slots, increasing gives 2, 5, 7 and decreasing gives 7, 5, 2.
			Numbers[i].Number = IsIncreasing ? list[i] : list[Numbers.Length - i - 1];
			Numbers[i].IsHide = true;
			Objects[i].Set(Numbers[i].Number);
			Objects[i].gameObject.SetActive(true);
		}

		ShowHelp();
	}

    private void ShowHelp()
    {
        GE.HelpCancel();
        if (GE.CountStartGame == 1 && !HandHelper.IsShowed)
        {
            var target = GetNextNumber();
            if (target != null)
            {
                GE.Help(GetSuccessValue(target.Number), target.transform, 0.5f, 5f);
            }
        }
        else
        {
            var target = GetNextNumber();
            if (target != null)
            {
                GE.Help(GetSuccessValue(target.Number), target.transform, 5f, 5f);
            }
        }
    }

    Transform GetSuccessValue(int number)
    {
        foreach (var o in Items)
        {
            if (o.Number == number)
            {
                return o.transform;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the earliest hidden slot in array order, or null when all are revealed.
    /// </summary>
    NumberObject GetNextNumber()
    {
        foreach (var o in Numbers)
        {
            if (o.IsHide)
            {
                return o;
            }
        }
        return null;
    }

    public void OnDropNumber(DropContaner receiver, GameObject item)
	{
		var itemComp = item.GetComponent<NumberObject>();
		var receiverComp = receiver.GetComponent<NumberObject>();

		if (itemComp.Number == receiverComp.Number)
		{
            // Если число было верно определено
            item.SetActive(false);
			receiverComp.IsHide = false;

            GE.HelpCancel();

            foreach (var o in Numbers)
            {
                // ищем число нуждающееся в ответе
                // и если такое есть - продолжаем игру
                if (o.IsHide)
                {
                    ShowHelp();
                    SoundManager.PlayEffect(Effects.Sonant);
                    return;
                }
            }

            // Если таковое не найдено - выйгрыш и новая игра
            CancelInvoke();
			SoundManager.Stop();
			var c = SoundManager.PlaySuccess();
			Invoke("GotoOutside", c + 0.5f);
			Counter.Success();
        }
		else
		{
			SoundManager.PlayFailed();
			Counter.Failed();
        }
	}

	public void GotoOutside()
	{
		// отправляем деревья за экран
		foreach (var o in Objects)
		{
			o.gameObject.SetActive(false);
		}

		// отправляем числа за экран и начинаем новую игру
		for (int i = 0; i < TweenNumbers.Length; i++)
		{
			// Each number i lands on one of three positions reserved for it: i = 0 uses indices
			// 0–2 and i = 1 uses 3–5, so OutsideScreen.Positions needs three entries per tween.
			TweenNumbers[i].to = OutsideScreen.Positions[UnityEngine.Random.Range(i*3, (i+1)*3)];
			TweenNumbers[i].Play(true);
        }

		Invoke("Show", 1);
	}

	public void SetMoreGame()
	{
		Counter = new StatisticsCounter();
        IsIncreasing = true;
        Show();
        SoundManager.PlayPhrase(Phrase.ToMore);
    }

	public void SetLessGame()
	{
		Counter = new StatisticsCounter();
        IsIncreasing = false;
        Show();
        SoundManager.PlayPhrase(Phrase.ToLess);
    }

	public void OnDisable()
	{
		if (IsIncreasing)
			Statistics.MoreGame.Add(Counter);
		else
			Statistics.LessGame.Add(Counter);
		Counter = null;
        GE.HelpCancel();
        CancelInvoke();
    }
}
