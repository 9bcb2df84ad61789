/*
 * Shows Count of its Objects, either all at once or, when ShowIsAnimated, one every 0.1 s, plus an
 * optional ShowObject revealed by Show.
 */
using UnityEngine;

public class ObjectsContaner : MonoBehaviour
{
	public GameObject[] Objects;
	public GameObject ShowObject;
	public int Count;
	public bool ShowIsAnimated = false;

	private int _current = 0;
	
	public void Set(int count)
	{
		Count = count;
		_current = 0;

		for(int i = 0; i < Objects.Length; i++)
		{
			if (ShowIsAnimated){
				Objects[i].SetActive (false);
			}else{
			    Objects[i].SetActive(i < count);
			}
		}

		// ShowNext activates an object before checking the count, so a count of 0 must skip it.
		if (ShowIsAnimated && Count != 0) {
			ShowNext();
		}

		if (ShowObject != null) 
		{
			ShowObject.SetActive (false);
		}

	} 

	public void Show()
	{
		ShowObject.SetActive (true);
	}

	private void ShowNext()
	{
		Objects [_current].SetActive (true);
		_current++;
		if (_current < Count) 
		{
			Invoke("ShowNext", 0.1F);
		}
	}

}
