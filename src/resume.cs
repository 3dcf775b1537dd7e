/*
 * Pause-menu actions: OnMouseDown undoes a pause by restoring time and audio and hiding the menu,
 * and nextlevel records levelname as the saved level and loads it. The interstitial methods only
 * log their names.
 */
using UnityEngine;
using System.Collections.Generic;
using GoogleMobileAds.Api;

using UnityEngine.Advertisements;



public class resume : MonoBehaviour
{
	public GameObject pausemenu;
	/// <summary>
	/// Scene name set in the inspector; it is both the scene nextlevel loads and the value stored
	/// for it.
	/// </summary>
	public string levelname;
	// Use this for initialization
	void Start ()
    {

	

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	public void OnMouseDown()
	{
	
		// Restores normal game speed. The three steps together reverse a pause, and skipping one
		// would leave time frozen or audio muted.
		Time.timeScale = 1;
		AudioListener.pause = false;
		pausemenu.SetActive (false);
	}

	public void nextlevel()
	{
		// Saved before loading, so the savedlevel key already names the new scene when it starts.
		PlayerPrefs.SetString ("savedlevel", levelname);
		Application.LoadLevel (levelname);
		}

    void OnEnable()
    {
       
    }

 

    void OnDisable()
    {
       
    }


    void RewardedVideoInitSuccessEvent()
    {
      
    }

    void RewardedVideoAdOpenedEvent()
    {
      
    }

    void RewardedVideoAdClosedEvent()
    {
      
    }

    void VideoAvailabilityChangedEvent(bool available)
    {
      
    }

    void VideoStartEvent()
    {

    }

    void VideoEndEvent()
    {
      
    }

    void InterstitialInitSuccessEvent()
    {

        Debug.Log("InterstitialInitSuccessEvent");
    }

    void InterstitialShowSuccessEvent()
    {

        Debug.Log("InterstitialShowSuccessEvent");
    }

    void ISAvailability(bool available)
    {
        
    }

    void InterstitialAdClickedEvent()
    {
        
        Debug.Log("InterstitialAdClickedEvent");
    }

    void InterstitialAdClosedEvent()
    {
       
        Debug.Log("InterstitialAdClosedEvent");
    }

    void InterstitialReadyEvent()
    {
      
        Debug.Log("InterstitialReadyEvent");
    }

    void InterstitialAdOpenedEvent()
    {
       
        Debug.Log("InterstitialAdOpenedEvent");
    }

    //***** Offerwall Delegates Methods *****//

    void OfferwallInitSuccessEvent()
    {
      
    }

    void OfferwallOpenedEvent()
    {
        
    }

    void OfferwallAdCreditedEvent(Dictionary<string, object> dict)
    {
    }


    void OfferwallClosedEvent()
    {
    }



}
