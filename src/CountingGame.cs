/*
 * Reveals Elements one by one while speaking 1, 2, 3, then lets the player tap them. Set chooses
 * how many are shown, StartCounting starts the Next chain with each step waiting for its clip plus
 * Delay, and StartPlayerCounting hooks taps to Play. Both phases end by sending the method name in
 * OnShowFinished or OnCountingFinished to EventRecieaver.
 */
using UnityEngine;

public class CountingGame : MonoBehaviour
{
	public CountingElement[] Elements;
	public GameObject EventRecieaver;
	public string OnShowFinished;
	public string OnCountingFinished;
	public float Delay;


	// приватные переменные
	int _count;
	int current;
	public bool IsPlay;
	public int Count;


	public void Set(int count)
	{
		_count = count;
		for (int i = 0; i < Elements.Length; i++)
		{
			Elements[i].Visible = (i < count);
		}
	}

	public void StartCounting(float delay = 0)
	{
		current = 0;
		Hide();
		Invoke("Next", delay + Delay);
	}

	public void Next()
	{
		Elements[current].Visible = true;
		Elements[current].IsActive = true;
		var c = SoundManager.PlayNumber(current + 1);
		current++;
		if (current < _count)
		{
			Invoke("Next", c + Delay);
		}
		else
		{
			Invoke("EventShowFinished", c + 0.5f);
		}
	}

	void EventShowFinished()
	{
		EventRecieaver.SendMessage(OnShowFinished);
    }

	public void StartPlayerCounting()
	{
		current = 0;
        for (int i = 0; i < _count; i++)
		{
			Elements[i].IsActive = false;
			Elements[i].Click = Play;
        }
    }

	public void Play(CountingElement e)
	{
		if (e.IsActive)
			return;

        e.IsActive = true;
		// The spoken number comes from the tap count, not the element's position, so tapping in
		// any order still counts 1, 2, 3.
		var c = SoundManager.PlayNumber(current + 1);
		current++;
        if (current >= _count)
		{
			Invoke("EventCountingFinished", c + 0.5f);
		}
	}

	void EventCountingFinished()
	{
		EventRecieaver.SendMessage(OnCountingFinished);
    }

	/// <summary>
	/// IsPlay is a one-shot trigger: it is cleared before Set(Count) and StartCounting run.
	/// </summary>
	public void Update()
	{
		if (IsPlay)
		{
			IsPlay = false;
			Set(Count);
			StartCounting();
        }
    }

	public void Hide()
	{
		for (int i = 0; i < Elements.Length; i++)
		{
			Elements[i].Click = null;
			Elements[i].Visible = false;
        }
    }

	public void Reset()
	{
		CancelInvoke();
        Hide();
    }
}
