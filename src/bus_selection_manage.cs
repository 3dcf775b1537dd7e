/*
 * On click, stores the name of the active bus preview under "selectedbus", loads scene 3 and
 * requests an interstitial ad. The interstitial event handlers either log their own names or do
 * nothing.
 */
using UnityEngine;

public class bus_selection_manage : MonoBehaviour {

	public GameObject bus1;
	public GameObject bus2;
	public GameObject bus3;
	string busname;

	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}




	public void OnMouseDown()
	{
		// The checks are not exclusive, so if more than one bus is active the last match wins.
		// finishline reads "bus1" to "bus3" from this key to pick the player car.
		if (bus1.activeInHierarchy)
		{
			busname = "bus1";
		}

		if (bus2.activeInHierarchy)
		{
			busname = "bus2";
		}

		if (bus3.activeInHierarchy)
		{
			busname = "bus3";
		}	
		
		
		PlayerPrefs.SetString ("selectedbus" , busname);
		
		

		Application.LoadLevel(3);



		AdsManager.Instance.ShowInterstitial();
	}



	
	void OnEnable(){
		
		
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

	





}
