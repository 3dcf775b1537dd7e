using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour {
	// Use this for initialization
	void Start () {

		StartCoroutine (loadingpanel ());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	IEnumerator loadingpanel()
	{
		// Scaled time, so this waits 4 game seconds before opening scene 1, the menu
		// comp_fail.menuu also loads.
		yield return new WaitForSeconds (4);

		Application.LoadLevel(1);
	

	}
}
