/*
 * Holds an intro view for four seconds, then switches to the gameplay cameras and canvases.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

using UnityEngine.Advertisements;



public class cam1TOcam2 : MonoBehaviour {
	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	public GameObject cam4;
	public GameObject canvas;
	public GameObject canvas2;
	// Use this for initialization
	IEnumerator Start () {
		 
		cam2.SetActive (false);
		canvas.SetActive (false);

		// WaitForSeconds uses scaled time, so a timeScale of 0 would stall this switch.
		yield return new WaitForSeconds (4f);
		canvas2.SetActive (true);
		cam2.SetActive (true);
		cam3.SetActive (true);
		cam4.SetActive (true);
		canvas.SetActive (true);
		cam1.SetActive (false);




	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
