using UnityEngine;
using System.Collections;

public class loading123 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		StartCoroutine (loadingpanel ());
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	IEnumerator loadingpanel()
	{
		yield return new WaitForSeconds (8);
		
		// The load is deferred to the end of the frame, so the ad call still runs after 8 game
		// seconds.
		Application.LoadLevel(1);
		
		AdsManager.Instance.ShowUnityAdd ();
		
	}
}
