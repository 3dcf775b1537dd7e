/*
 * Drives the per-race state of a level through PlayerPrefs. Start stores levelnum as "savedlevel",
 * enables the storage car and player car that match "selectedbus", and either clears the
 * elimination flags (level 1) or hides rivals already eliminated. It then sets "finish" to 0. Each
 * frame Update reads the positions in "car1pos" to "car10pos" and "playercar", which are written
 * elsewhere. Once a rival wheel touches finishlinee, "finish" becomes 1, and on the next frame
 * either the lose panel appears or the rival in last place is eliminated.
 */
using UnityEngine;
using UnityEngine.UI;

public class finishline : MonoBehaviour {
    float deltaTime = 0.0f;
    
    public GameObject storagecar1;
    public GameObject storagecar2;
    public GameObject storagecar3;
    
    
    public GameObject carwall;
    
    public WheelCollider mywc;
    public WheelCollider mywc11;
    public WheelCollider mywc12;
    public WheelCollider mywc13;
    public WheelCollider mywc14;
    
    
    /// <summary>
    /// mywc2 to mywc10 and mywc111 are the ten wheels that Update tests against finishlinee.
    /// </summary>
    public WheelCollider mywc2;
    public WheelCollider mywc3;
    public WheelCollider mywc4;
    public WheelCollider mywc5;
    public WheelCollider mywc6;
    public WheelCollider mywc7;
    public WheelCollider mywc8;
    public WheelCollider mywc9;
    public WheelCollider mywc10;
    public WheelCollider mywc111;
    
    public GameObject finishlinee;
    
    /// <summary>
    /// A rival whose "carNstate" flag is 1, meaning it was eliminated in an earlier race, is hidden
    /// in Start.
    /// </summary>
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;
    public GameObject car6;
    public GameObject car7;
    public GameObject car8;
    public GameObject car9;
    public GameObject car10;
    
    public GameObject playercar1;
    public GameObject playercar2;
    public GameObject playercar3;
    
    
    /// <summary>
    /// The losing position. The player at this number or behind it loses, and a rival exactly at it
    /// is eliminated. For example, with 6 and the player at 7, the lose panel shows.
    /// </summary>
    public int lastposnum;
    
    
    public int levelnum;
    
    
    public GameObject levelwinGUI;
    
    public GameObject levelloseGUI;
    
    /// <summary>
    /// The image of the eliminated rival is shown on the win panel.
    /// </summary>
    public GameObject car1image;
    public GameObject car2image;
    public GameObject car3image;
    public GameObject car4image;
    public GameObject car5image;
    public GameObject car6image;
    public GameObject car7image;
    public GameObject car8image;
    public GameObject car9image;
    public GameObject car10image;
    
    /// <summary>
    /// Set once a result panel appears, so later frames that still read "finish" as 1 show no
    /// second result.
    /// </summary>
    private bool isresultshown = false;
    
    
    public int count ;
    
    public GameObject exitGUI;
    public GameObject pausemenu;

    private static string outputMessage = "";

    public static string OutputMessage
    {
        set
        {
            outputMessage = value;
        }
    }


	// Use this for initialization
	void Start () {
		

		Debug.Log ("level_num" + PlayerPrefs.GetInt("savedlevel"));

		count = 0;
		isresultshown = false;
		// Time.timeScale is global and survives scene loads, so the 0 set by a result or pause
		// panel is undone here.
		Time.timeScale = 1f;
		
		AudioListener.pause = false;


		
		// Only levels 2 to 10 write "savedlevel". For level 1 or any other value, the key keeps
		// what it held before.
		if (levelnum == 2) 
		{
			
			
			PlayerPrefs.SetInt("savedlevel",levelnum);
			
			
		}
		
		if (levelnum == 3) 
		{
			
			
			PlayerPrefs.SetInt("savedlevel",levelnum);
			
		}
		
		if (levelnum == 4) 
		{
			
			
			PlayerPrefs.SetInt("savedlevel",levelnum);
			
			
		}
		
		if (levelnum == 5) 
		{
			
			
			PlayerPrefs.SetInt("savedlevel",levelnum);
			
			
		}
		
		
		if (levelnum == 6) 
		{
			
			
			PlayerPrefs.SetInt("savedlevel",levelnum);
			
			
		}
		
		if (levelnum == 7) 
		{
			
			
			PlayerPrefs.SetInt("savedlevel",levelnum);
			
			
		}
		
		if (levelnum == 8) 
		{
			
			
			PlayerPrefs.SetInt("savedlevel",levelnum);
			
			
		}
		
		if (levelnum == 9) 
		{
			
			
			PlayerPrefs.SetInt("savedlevel",levelnum);
			
			
		}
		
		if (levelnum == 10) 
		{
			
			
			PlayerPrefs.SetInt("savedlevel",levelnum);
			
			
		}





		string selectedbus;
		
		// If the key holds none of the three names, no branch runs and the six objects keep the
		// active state they have in the scene.
		selectedbus = PlayerPrefs.GetString("selectedbus");
		
		
		
		if(selectedbus.Equals("bus1"))
		{
			
			
			
			storagecar1.SetActive(true);
			storagecar2.SetActive(false);
			storagecar3.SetActive(false);
			playercar1.SetActive(true);
			playercar2.SetActive(false);
			playercar3.SetActive(false);
			
			
		}
		
		if (selectedbus.Equals("bus2"))
		{
			storagecar1.SetActive(false);
			storagecar2.SetActive(true);
			storagecar3.SetActive(false);
			playercar2.SetActive(true);
			playercar1.SetActive(false);
			playercar3.SetActive(false);
			
		}
		
		if (selectedbus.Equals("bus3"))
		{
			
			  storagecar1.SetActive(false);
			  storagecar2.SetActive(false);
			  storagecar3.SetActive(true);
			playercar3.SetActive(true);
			playercar2.SetActive(false);
			playercar1.SetActive(false);
			
			
		}


		
		
		// Level 1 starts a fresh run, so every rival's elimination flag is cleared and all ten
		// race.
		if (levelnum == 1) 
		{
			PlayerPrefs.SetInt("car1state",0);
			PlayerPrefs.SetInt("car2state",0);
			PlayerPrefs.SetInt("car3state",0);
			PlayerPrefs.SetInt("car4state",0);
			PlayerPrefs.SetInt("car5state",0);
			PlayerPrefs.SetInt("car6state",0);
			PlayerPrefs.SetInt("car7state",0);
			PlayerPrefs.SetInt("car8state",0);
			PlayerPrefs.SetInt("car9state",0);
			PlayerPrefs.SetInt("car10state",0);
		}
		
		// For example, if car4 was eliminated in level 1, car4state is 1 and car4 is switched off
		// here for every later level.
		if (levelnum > 1)
		{
			
			if (PlayerPrefs.GetInt("car1state") == 1)
			{
				
				car1.SetActive(false);
				
			}
			
			if (PlayerPrefs.GetInt("car2state") == 1)
			{
				
				car2.SetActive(false);
				
			}
			
			if (PlayerPrefs.GetInt("car3state") == 1)
			{
				
				car3.SetActive(false);
				
			}
			if (PlayerPrefs.GetInt("car4state") == 1)
			{
				
				car4.SetActive(false);
				
				
			}
			if (PlayerPrefs.GetInt("car5state") == 1)
			{
				
				car5.SetActive(false);
				
			}
			if (PlayerPrefs.GetInt("car6state") == 1)
			{
				
				car6.SetActive(false);
				
				
			}
			if (PlayerPrefs.GetInt("car7state") == 1)
			{
				
				car7.SetActive(false);
				
				
			}
			if (PlayerPrefs.GetInt("car8state") == 1)
			{
				
				car8.SetActive(false);
				
			}
			if (PlayerPrefs.GetInt("car9state") == 1)
			{
				
				car9.SetActive(false);
				
			}
			if (PlayerPrefs.GetInt("car10state") == 1)
			{
				
				car10.SetActive(false);
				
			}
		}
		
		
		
		// Reset last, so a 1 left from the previous race does not end this one at once. Countdown
		// also polls this key.
		PlayerPrefs.SetInt("finish",0);
	}
	
	// Update is called once per frame
	void Update () {
		

		// These are read at the top of the frame, so a finish flagged by the wheel loop below is
		// only acted on in the next Update.
		int finish  = PlayerPrefs.GetInt("finish");
		int posofcar1 = PlayerPrefs.GetInt("car1pos");
		int posofcar2 = PlayerPrefs.GetInt("car2pos");
		int posofcar3 = PlayerPrefs.GetInt("car3pos");
		int posofcar4 = PlayerPrefs.GetInt("car4pos");
		int posofcar5 = PlayerPrefs.GetInt("car5pos");
		int posofcar6 = PlayerPrefs.GetInt("car6pos");
		int posofcar7 = PlayerPrefs.GetInt("car7pos");
		int posofcar8 = PlayerPrefs.GetInt("car8pos");
		int posofcar9 = PlayerPrefs.GetInt("car9pos");
		int posofcar10 = PlayerPrefs.GetInt("car10pos");
		int posofplayer = PlayerPrefs.GetInt("playercar");
		
		
		
		if (finish == 1) 
		{
			
			// A larger position number is further back. The lose check runs before the rival
			// checks, so setting isresultshown here blocks any win in the same or later frames.
			if(posofplayer>= lastposnum)
			{
				Debug.Log("aa");
				// This runs every frame while the player is at or behind lastposnum, even after
				// the panel has been shown.
				Time.timeScale = 0;
				
				
				if(isresultshown == false)
					
				{
					levelloseGUI.SetActive(true);
					
					
					isresultshown = true;
				}
				
				
			}
			
			
			// Only the first rival, in car1 to car10 order, at lastposnum is eliminated;
			// isresultshown stops the rest. For example, with lastposnum 6 and car4pos 6, this sets
			// car4state 1 and carelim 4.
			if (posofcar1 ==lastposnum && isresultshown == false)
			{
				isresultshown = true;
				
				Time.timeScale= 0;
				
				levelwinGUI.SetActive(true);
				
				
				car1image.SetActive(true);
				
				
				PlayerPrefs.SetInt("car1state" , 1);
				
				
				// "carelim" records which rival number this race eliminated.
				PlayerPrefs.SetInt("carelim",1);
				
				
			}
			if (posofcar2 ==lastposnum && isresultshown == false)
			{
				
				isresultshown = true;
				
				Time.timeScale= 0;
				
				levelwinGUI.SetActive(true);
				
				
				car2image.SetActive(true);
				
				
				
				PlayerPrefs.SetInt("car2state" , 1);
				
				
				PlayerPrefs.SetInt("carelim",2);
				
				
			}
			if (posofcar3 ==lastposnum && isresultshown == false)
			{
				
				isresultshown = true;
				
				
				Time.timeScale= 0;
				
				levelwinGUI.SetActive(true);
				
				
				car3image.SetActive(true);
				
				
				PlayerPrefs.SetInt("car3state" , 1);
				
				
				PlayerPrefs.SetInt("carelim",3);
				
				
			}
			if (posofcar4 ==lastposnum && isresultshown == false)
			{
				
				isresultshown = true;
				
				
				Time.timeScale= 0;
				
				
				levelwinGUI.SetActive(true);
				
				
				car4image.SetActive(true);
				
				
				PlayerPrefs.SetInt("car4state" , 1);
				
				
				PlayerPrefs.SetInt("carelim",4);
				
				
			}
			if (posofcar5 ==lastposnum && isresultshown == false)
			{
				
				isresultshown = true;
				
				
				Time.timeScale= 0;
				
				
				levelwinGUI.SetActive(true);
				
				
				car5image.SetActive(true);
				
				
				PlayerPrefs.SetInt("car5state" , 1);
				
				
				PlayerPrefs.SetInt("carelim",5);
				
				
			}
			
			if (posofcar6 ==lastposnum && isresultshown == false)
			{
				
				isresultshown = true;
				
				
				Time.timeScale= 0;
				
				
				levelwinGUI.SetActive(true);
				
				
				car6image.SetActive(true);
				
				
				PlayerPrefs.SetInt("car6state" , 1);
				
				
				PlayerPrefs.SetInt("carelim",6);
				
				
			}
			
			if (posofcar7 ==lastposnum && isresultshown == false)
			{
				
				isresultshown = true;
				
				
				Time.timeScale= 0;
				
				
				levelwinGUI.SetActive(true);
				
				
				car7image.SetActive(true);
				
				
				PlayerPrefs.SetInt("car7state" , 1);
				
				
				PlayerPrefs.SetInt("carelim",7);
				
				
			}
			
			
			
			if (posofcar8 ==lastposnum && isresultshown == false)
			{
				
				isresultshown = true;
				
				
				Time.timeScale= 0;
				
				
				levelwinGUI.SetActive(true);
				
				
				car8image.SetActive(true);
				
				
				PlayerPrefs.SetInt("car8state" , 1);
				
				
				PlayerPrefs.SetInt("carelim",8);
				
				
			}
			
			
			if (posofcar9 ==lastposnum && isresultshown == false)
			{
				
				isresultshown = true;
				
				
				Time.timeScale= 0;
				
				
				levelwinGUI.SetActive(true);
				
				
				car9image.SetActive(true);
				
				
				PlayerPrefs.SetInt("car9state" , 1);
				
				
				PlayerPrefs.SetInt("carelim",9);
				
				
			}
			
			
			if (posofcar10 ==lastposnum && isresultshown == false)
			{
				
				isresultshown = true;
				
				
				Time.timeScale= 0;
				
				
				levelwinGUI.SetActive(true);
				
				
				car10image.SetActive(true);
				
				
				PlayerPrefs.SetInt("car10state" , 1);
				
				
				PlayerPrefs.SetInt("carelim",10);
				
				
			}
			
			
			
			
			// This sits inside the finish check, so it logs on every frame after the race ends.
			Debug.Log("car to eliminate : " + PlayerPrefs.GetInt("carelim"));
			
			
		}
		
		
		
		
		// GetGroundHit fills this only when it returns true, and the && order keeps the collider
		// read behind that result.
		WheelHit hitinfo ;
		
		
		// Each rival wheel is asked on its own, so any rival on the finish line ends the race,
		// whatever the other wheels stand on.
		foreach (WheelCollider rivalwheel in new WheelCollider[] { mywc2, mywc3, mywc4,
		    mywc5, mywc6, mywc7,
		    mywc8, mywc9, mywc10, mywc111 })
		    
		    
		{
			// The finish == 0 test stops the key from being rewritten every frame after the race
			// ends.
			if (rivalwheel.GetGroundHit(out hitinfo) && hitinfo.collider.gameObject == finishlinee && finish == 0) 
			{
				
				// The wall closes at once, and Countdown.Update keeps it active while "finish" is
				// 1.
				carwall.SetActive(true);
				
				
				PlayerPrefs.SetInt("finish",1);
				
				
			}
		}
	}
}
