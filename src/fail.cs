using UnityEngine;

public class fail : MonoBehaviour {


	public GameObject level_fail ; 


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}




	public void OnTriggerEnter (Collider col)
		
	{

		// Freezes time and silences all audio; both stay so until a comp_fail button restores
		// them.
		if (col.gameObject.tag == "fail") 
			
		{
			print ("fail");

			Time.timeScale = 0;
			
			level_fail.SetActive (true);
			AudioListener.volume = 0;


			AdsManager.Instance.ShowUnityAdd();
			}
		
		}
}
