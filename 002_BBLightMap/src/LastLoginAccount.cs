/*
 * Each time it is enabled, fills the input with the account saved under "LastAccount", if that key
 * exists.
 */
using UnityEngine;

public class LastLoginAccount : MonoBehaviour {

	public UIInput input_;
	
	void OnEnable ()
    {
		if (PlayerPrefs.HasKey("LastAccount"))
		{
			input_.value = PlayerPrefs.GetString("LastAccount");
		}
	}
	
}
