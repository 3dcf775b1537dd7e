/*
 * Hides one lock image per unlocked level saved under the PlayerPrefs key levels.
 */
using UnityEngine;

public class code : MonoBehaviour {

	public GameObject[] images;
	private int unlockedLevels;
	void Start () {
		

		unlockedLevels=PlayerPrefs.GetInt ("levels");

		LevelUnlock ();

		}
	
	// Update is called once per frame
	void Update () {
	
	}


	
	void LevelUnlock()
	
	{

		for (int i = 2; i <= unlockedLevels; i++)
		{
			
		// Level 2 maps to images[0], so levels = 4 hides images[0] to images[2].
		images[i - 2].SetActive (false);
		
			
		}
	}
	

}
