/*
 * Shows a number from 10 to 20 as tens and ones digits, then merges them. SetNumber starts
 * TweenNumber1, whose end calls Number2Play; the end of TweenNumber2 calls ResultPlay, which
 * reveals the whole number and after a second calls AccessNextNumber to speak it and show the
 * navigation buttons. SetNumber stops sound and pending invokes first, so a new number drops any
 * pending steps of the old one.
 */
using UnityEngine;

public class NumberGame : MonoBehaviour
{
	public UILabel Number1;
	public UILabel Number2;
	public TweenTransform TweenNumber1;
	public TweenTransform TweenNumber2;
	public UILabel Result;
	public TweenScale TweenResult;
	public TweenColor TweenColorResult;
	public UISpriteAnimation ResultAnimation;

    public GameObject NextButton;
    public GameObject PrevButton;



    public int Number = 10;


	public void Start()
	{
		// Unity runs Start after the first OnEnable, so this only resets the field for later
		// enables and does not refresh the shown digits.
		Number = 10;
	}
	public void OnEnable ()
	{
		TweenNumber1.eventReceiver = gameObject;
		TweenNumber1.callWhenFinished = "Number2Play";

        TweenNumber2.eventReceiver = gameObject;
		TweenNumber2.callWhenFinished = "ResultPlay";

        SetNumber(Number);
    }

	public void OnDisable()
	{
		CancelInvoke();
    }

	public void NextNumber()
	{
        SetNumber(Number + 1);
    }

    public void PrevNumber()
    {
        SetNumber(Number - 1);
    }

    public void SetNumber(int number)
	{
		SoundManager.Stop();
		CancelInvoke();

        TweenNumber1.Reset();
		TweenNumber1.enabled = false;
		TweenNumber2.Reset();
   		TweenNumber2.enabled = false;

        Number = number;

        // The buttons stay hidden until AccessNextNumber, so the sequence cannot be restarted from
        // them mid-animation.
        NextButton.SetActive(false);
        PrevButton.SetActive(false);

        // For 13 the labels read "1" and "3", and Result reads "13".
        Number1.text = (Number / 10).ToString();
		Number2.text = (Number % 10).ToString();

        Result.text = Number.ToString();

        Result.gameObject.SetActive(false);
		ResultAnimation.gameObject.SetActive(false);
		Number1.gameObject.SetActive(true);
		Number2.gameObject.SetActive(true);

        TweenNumber1.Play(true);
    }

	public void Number2Play()
	{
        // - десять - десять-один - десять-два - десять-три - десять-четыре - десять-пять - десять-шесть - десять-семь - десять-восемь - десять-девять - десять.
        SoundManager.PlayPhrase(Number / 10 == 1 ? Phrase.TenX : Phrase.OneX);
		TweenNumber2.Play(true);
    }

	public void ResultPlay()
	{
        SoundManager.PlayNumber(Number % 10);

        Number1.gameObject.SetActive(false);
        Number2.gameObject.SetActive(false);

		Result.gameObject.SetActive(true);
		ResultAnimation.gameObject.SetActive(true);

		TweenResult.Reset();
		TweenColorResult.Reset();

		TweenResult.Play(true);
		TweenColorResult.Play(true);
		ResultAnimation.Reset();

		Invoke("AccessNextNumber", 1);
    }

	public void AccessNextNumber()
	{
		// Теперь нажми на число и сосчитай.
		var n =  SoundManager.PlayPhrase(Phrase.ThisIsNumber);
		Invoke("PlayNumber", n + 0.3f);


        // NextNumber and PrevNumber do not clamp; the range 10..20 is kept only by these button
        // states.
        NextButton.SetActive(Number < 20);
        PrevButton.SetActive(Number > 10);

        ResultAnimation.gameObject.SetActive(false);
    }

	public void PlayNumber()
	{
		// теперь тыкай на число и считай
		SoundManager.PlayNumber(Number);
    }

}
