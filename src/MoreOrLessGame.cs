/*
 * Runs a comparison exercise. Show draws Left and Right, stores the correct sign in SelectSign and
 * displays "?". OnDropNumber accepts a dropped sign whose label text matches: a correct drop
 * writes the sign, hides the choices, records a success and schedules the next Show, and a wrong
 * one records a failure.
 */
using UnityEngine;
using System;

public class MoreOrLessGame : MonoBehaviour
{
	StatisticsCounter Counter;

	public NumberObject Left;
	public UILabel Sign;
	public DropContaner DropContaner;
	public NumberObject Right;
	public GameObject Values;
	public Transform[] Items;

	public string SelectSign;

	public void Start()
	{
		DropContaner.onDropItem = OnDropNumber;
    }

	public void OnEnable()
	{
		Counter = new StatisticsCounter();
		Show();
		SoundManager.PlayPhrase(Phrase.ResoluteExample);
	}

	public void OnDisable()
	{
		Statistics.CompireGame.Add(Counter);
		Counter = null;
        GE.HelpCancel();
        CancelInvoke();
    }

	public void Show()
	{
		Values.SetActive(true);

		Left.Number = UnityEngine.Random.Range(GE.MinNumber, GE.MaxNumber);
		Right.Number = UnityEngine.Random.Range(GE.MinNumber, GE.MaxNumber);

		Sign.text = "?";

		// Equal numbers first get "<" and are then overwritten with "=", so the equality check
		// must stay after this one.
		if (Left.Number > Right.Number)
			SelectSign = ">";
		else
			SelectSign = "<";

		if (Left.Number == Right.Number)
			SelectSign = "=";

        GE.HelpCancel();
        if (GE.CountStartGame == 1 && !HandHelper.IsShowed)
        {
            GE.Help(GetSuccessValue(), DropContaner.transform, 0.5f, 5f);
        }
        else
        {
            GE.Help(GetSuccessValue(), DropContaner.transform, 5f, 5f);
        }
    }

    Transform GetSuccessValue()
    {
        // Items must be ordered "<", "=", ">". For Left 3 and Right 7 the sign is "<" and the help
        // points at Items[0].
        switch (SelectSign)
        {
			case "<":
				return Items[0];
			case "=":
				return Items[1];
			case ">":
				return Items[2];
			default:
				return null;
        }
    }

	public void OnDropNumber(DropContaner receiver, GameObject item)
	{
        var label = item.GetComponentInChildren<UILabel>();

		if (label.text == SelectSign)
		{
			CancelInvoke();
			SoundManager.Stop();
			var c = SoundManager.PlaySuccess();
			Invoke("Show", c + 1);
			Values.SetActive(false);
			Sign.text = label.text;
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
