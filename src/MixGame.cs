/*
 * Runs a drag-and-drop exercise on three numbers whose answer is n1 + n2 − n3. Show draws the
 * numbers, hides the answer slot and deals candidates to Items, and OnDropNumber compares the
 * dropped candidate with the answer. A correct drop reveals it, records a success and schedules
 * the next Show after the success clip; a wrong one records a failure. OnEnable creates Counter
 * and wires the drop callback before the first round.
 */
using UnityEngine;
using System;

public class MixGame : MonoBehaviour
{
	StatisticsCounter Counter;

	public UILabel Number1;
	public UILabel Number2;
	public UILabel Number3;
	public UILabel Sign1;
	public UILabel Sign2;

	public NumberObject Result;
	public NumberObject[] Items;
	public GameObject ItemsGroup;

    

	// анимации
	public UISpriteAnimation[] StartAnimations;


	int n1;
	int n2;
	int n3;

	public void OnEnable()
	{
		Counter = new StatisticsCounter();
		Result.GetComponent<DropContaner>().onDropItem = OnDropNumber;
		Show();
		SoundManager.PlayPhrase(Phrase.ResoluteExample);
	}

	public void OnDisable()
	{
		Statistics.MixGame.Add(Counter);
		Counter = null;
        GE.HelpCancel();
        CancelInvoke();
    }

	public void Show()
	{
        // n1 is drawn from GE.MinNumber to GE.MaxNumber inclusive, n2 from 0 to below GE.MaxNumber
        // − n1, and n3 from 0 to n1 + n2, so the answer is never negative. With MaxNumber 10 and
        // n1 4, n2 might be 3 and n3 5, giving 2.
        n1 = UnityEngine.Random.Range(GE.MinNumber, GE.MaxNumber + 1);
		n2 = UnityEngine.Random.Range(0, GE.MaxNumber - n1);
		n3 = UnityEngine.Random.Range(0, n1 + n2 + 1);
        Result.Number = n1 + n2 - n3;
        ADebug.LogParams(n1, n2, n1+n2);

        Number1.text = n1.ToString();
		Number2.text = n2.ToString();
		Number3.text = n3.ToString();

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

        GE.HelpCancel();
        if (GE.CountStartGame == 1 && !HandHelper.IsShowed)
        {
            GE.Help(GetSuccessValue(), Result.transform, 0.5f, 5f);
        }
        else
        {
            GE.Help(GetSuccessValue(), Result.transform, 5f, 5f);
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
