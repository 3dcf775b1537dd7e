/*
 * Handles the level-complete trigger and the pause, resume, restart, menu and next buttons.
 * Entering a collider tagged "comp" shows level_comp, mutes the AudioListener, freezes time and
 * shows an ad, and pause does the same with pause_panal. The other buttons restore the volume.
 */
using UnityEngine;

public class comp_fail : MonoBehaviour {
	
	public GameObject level_comp ;
	public GameObject pause_panal;

	public GameObject mainnn;
	
	private int var;

	// Use this for initialization
	void Start () {

		AdsManager.Instance.ShowBannerAtTop();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "comp") 

		{
			  

			level_comp.SetActive (true);
			AudioListener.volume = 0;
			Time.timeScale = 0;

            AdsManager.Instance.ShowUnityAdd();
		
		}




	}

	public void restart()
	{
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
		GetComponent<AudioSource> ().Play ();
		AudioListener.volume = 1;

        AdsManager.Instance.ShowInterstitial();
		
	}



	public void resume()
	{
		pause_panal.SetActive (false);
		Time.timeScale = 1;

		GetComponent<AudioSource> ().Play ();

		AudioListener.volume = 1;

	}

	
	public void pause()
	{
		AudioListener.volume = 0;
		pause_panal.SetActive (true);
		Time.timeScale = 0;
	
		AdsManager.Instance.ShowUnityAdd();

	}
	
	
	public void menuu()
	{
		
		Application.LoadLevel (1);
		Time.timeScale = 1;

		GetComponent<AudioSource> ().Play ();

		AudioListener.volume = 1;
        AdsManager.Instance.ShowInterstitial();
		
	}

	public void next()
	{



		// Loads the scene with the next build index. Unlike restart and menuu, it leaves timeScale
		// as it is, and finishline.Start sets it back to 1 wherever that script runs.
		Application.LoadLevel (Application.loadedLevel + 1);
		GetComponent<AudioSource> ().Play ();

		AudioListener.volume = 1;



	}




}
