/*
 * Level-select buttons. Each one hides level_selection, shows loadingg, starts a 5-second
 * coroutine that hides loadingg again, loads a scene, stores its number in levelno, plays a sound
 * and requests an interstitial. Level N loads scene N+3. level2 and level3 also write the "bike"
 * key that rightarrow reads to unlock buses.
 */
using UnityEngine;
using System.Collections;

public class levels : MonoBehaviour {


	public GameObject level_selection ; 

	public GameObject loadingg;
	/// <summary>
	/// It is static, so it outlives the scene load, and unlock reads it to raise the "levels" key.
	/// </summary>
	public static int levelno;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}






	 public void level1 ()

	{
		level_selection.SetActive (false);
		loadingg.SetActive (true);

		StartCoroutine(loading_panel());
		Application.LoadLevel(4);

		levelno = 1;
		GetComponent<AudioSource> ().Play ();

        AdsManager.Instance.ShowInterstitial();
	
	}

	
	
	
	public void level2 ()
		
	{

		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine(loading_panel());

		// Only ever raises "bike", so picking level 2 after level 3 keeps 2.
		if (PlayerPrefs.GetInt("bike") < 1)
			PlayerPrefs.SetInt("bike" , 1);
		Application.LoadLevel(5);

		levelno = 2;


		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.ShowInterstitial();
		
	}
	
	public void level3 ()
	
	{

		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine(loading_panel());


		// Writes 2 outright, unlike level2's raise-only write. rightarrow treats 2 as unlocking
		// the second and third buses.
		PlayerPrefs.SetInt("bike" , 2);
		Application.LoadLevel(6);
		levelno = 3;

		GetComponent<AudioSource> ().Play ();
        AdsManager.Instance.ShowInterstitial();
		
	}
	public void level4 ()
		
	{
	
		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine(loading_panel());



		Application.LoadLevel(7);
		levelno = 4;
		GetComponent<AudioSource> ().Play ();

        AdsManager.Instance.ShowInterstitial();
		
	}
	
	public void level5 ()
		
	{

		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine(loading_panel());


		Application.LoadLevel(8);
		levelno = 5;
		GetComponent<AudioSource> ().Play ();

       AdsManager.Instance.ShowInterstitial();
		
	}


	IEnumerator loading_panel()
	{
		yield return new WaitForSeconds(5);
		loadingg.SetActive(false);
		
	}

}
