/*
 * On enable, raises "levels" to levels.levelno + 1, never lowering it.
 */
using UnityEngine;

public class unlock : MonoBehaviour {

	
	void OnEnable () {
		
		if (PlayerPrefs.GetInt("levels") < levels.levelno+1)
		{
			
			PlayerPrefs.SetInt("levels" , levels.levelno+1);
		}
		
		
	}
	
	
	void OnDisable () {
		
	}
	
	
}
