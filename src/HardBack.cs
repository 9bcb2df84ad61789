using UnityEngine;

/// <summary>
/// While enabled, the device's back key sends Back to this object.
/// </summary>
public class HardBack : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
			SendMessage("Back");
	}
}
