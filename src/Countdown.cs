/*
 * Runs the race-start countdown on a Text component, showing 3, 2, 1 and GO! with beeps, then
 * clearing it, hiding carwall and making carwall2's collider a trigger. Each frame it shows
 * carwall again once the "finish" key is 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
 
public class Countdown : MonoBehaviour
{
 
	Text countdown;
	
	
	public GameObject carwall;
	
	
	public GameObject carwall2;
	
	public AudioClip beep1;
	public AudioClip beep2;
	public GameObject beep1obj;
	public GameObject beep2obj;
	

	
	void Start()
	{

		AdsManager.Instance.ShowBannerAtTop();

		countdown = GetComponent<Text>();
		countdown.text = "3";
		StartCoroutine(wait());
		
	}
	
	

	
	void  Update ()
	{
		
		
		// finishline sets this key to 0 in its Start and to 1 when a rival wheel reaches the
		// finish line, so the wall closes again after the race.
		if (PlayerPrefs.GetInt("finish") == 1)
		{
			
			carwall.SetActive(true);
			
			
		}
	}
	
		
	IEnumerator wait() 
	{
		

		// Three 1.5 s steps plus 1 s on GO! release the wall about 5.5 s after Start.
		yield return new WaitForSeconds(1.5f);
		
		
		
		beep1obj.GetComponent<AudioSource>().PlayOneShot(beep1);
		countdown.text = "2";




		yield return new WaitForSeconds(1.5f);


		
		
		beep1obj.GetComponent<AudioSource>().PlayOneShot(beep1);
		countdown.text = "1";



		yield return new WaitForSeconds(1.5f);



		beep2obj.GetComponent<AudioSource>().PlayOneShot(beep2);


		countdown.text = "GO!";
		yield return new WaitForSeconds(1);
		countdown.text = "";
		
		
		
		carwall.SetActive(false);

		
		carwall2.GetComponent< Collider >().isTrigger = true;
		
		
	}

	
}	
