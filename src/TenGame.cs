/*
 * Steps through multiples of ten from 10 to 90, filling one basket of ten for each ten and voicing
 * the number; Next and Prev reappear after one second.
 */
using UnityEngine;

public class TenGame : MonoBehaviour
{
	public UILabel Number;
	public ObjectsContaner[] Baskets;
	public GameObject bNext;
	public GameObject bPrev;

	public int Num = 10;

	public void OnEnable()
	{
		
		Show ();
	}

	public void OnDisable()
	{
		CancelInvoke ();
	}

	public void Show()
	{
		HideButtons ();

		for(int i=0; i<Baskets.Length; i++) 
		{
			// For example, Num 30 fills baskets 0 to 2 and leaves the rest empty.
			Baskets[i].Set(i<(Num/10)?10:0);
		}
		
		Number.text = Num.ToString();
		SoundManager.PlayTenSounds(Num);

		Invoke ("ShowButtons", 1F);

	}

	public void HideButtons()
	{
		bNext.SetActive (false);
		bPrev.SetActive (false);
	}

	public void ShowButtons()
	{
		bNext.SetActive(Num<90);
		bPrev.SetActive(Num>10);
	}

	public void Next()
	{
		Num +=10;
		Show();
	}
	public void Prev()
	{
		Num -=10;
		Show();
	}
}
