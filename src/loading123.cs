using UnityEngine;
using System.Collections;

public class loading123 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		StartCoroutine (loading1234 ());
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	IEnumerator loading1234()
	{
		yield return new WaitForSeconds (8);
		
		// The load is deferred to the end of the frame, so the ad call still runs after 8 game
		// seconds.
		Application.LoadLevel(1);
		
		AdsManager.Instance.ShowUnityAdd ();
		
	}
}
