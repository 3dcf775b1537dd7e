/*
 * Steps the bus preview forward on click, from bus1 to bus2 and from bus2 to bus3. The select
 * button appears when the bus now shown is unlocked, and a lock text appears otherwise. The unlock
 * flags come from "bike", read once in Start and applied each Update, and they are only ever
 * switched on.
 */
using UnityEngine;

public class rightarrow : MonoBehaviour {


	public GameObject rytarrow;
	public GameObject leftarrow;
	public GameObject bus1;
	public GameObject bus2;
	public GameObject bus3;
	public GameObject selectbtn;
	int bikeunlock ;
	public GameObject lock2text;
	public GameObject lock3text;

	public int valueforlock;
	bool isbusselected;
	
	bool iscar2unlocked = false;
	bool iscar3unlocked = false;
	bool iscar4unlocked = false;
	bool iscar5unlocked = false;

	// Use this for initialization
	void Start () {


		// Read once, so later changes to "bike" in this scene are not seen. levels.level2 raises it to 1
		// and level3 writes 2. With no key set, only bus1 is usable.
		bikeunlock = PlayerPrefs.GetInt("bike");
	
	}
	
	// Update is called once per frame
	void Update () {

		Debug.Log("" + bikeunlock);
		
		// 1 unlocks car2, 2 adds car3, 3 adds car4 and 5 adds car5. Any other value, such as 4 or
		// 0, sets nothing.
		if (bikeunlock == 1) 
		{
			
	
			iscar2unlocked = true;
			
			
		}

		if (bikeunlock == 2) 
		{
			Debug.Log("works");
			
			iscar2unlocked = true;
			iscar3unlocked = true;
		}
		if (bikeunlock == 3)

		{
			
			iscar2unlocked = true;
			iscar3unlocked = true;
			iscar4unlocked = true;
			
		}
		if (bikeunlock == 5) 
			
		{
			
		
			iscar2unlocked = true;
			iscar3unlocked = true;
			iscar4unlocked = true;
			iscar5unlocked = true;
		}
	
	
	


	}




	public void OnMouseDown()
	{


		// Once bus1 moves to bus2, this flag stops the bus2 branch from running in the same click,
		// so each click advances one step.
		isbusselected = false;

		if (bus1.activeInHierarchy && !isbusselected) {


						if (!iscar2unlocked) {
								lock3text.SetActive (false);
								lock2text.SetActive (true);

								selectbtn.SetActive (false);
								bus1.SetActive (false);
								bus2.SetActive (true);
								isbusselected = true;
			
						} 
						else {

							      lock2text.SetActive (false);
							      lock3text.SetActive (false);
								selectbtn.SetActive (true);
								bus1.SetActive (false);
								bus2.SetActive (true);
								isbusselected = true;

						}


				}





		
		// With bus3 active, neither branch runs and the click does nothing.
		if (bus2.activeInHierarchy && !isbusselected) {


						if (!iscar3unlocked) {
				
								lock2text.SetActive (false);
								lock3text.SetActive (true);
								selectbtn.SetActive (false);
								bus2.SetActive (false);
								bus3.SetActive (true);	
								isbusselected = true;

						} 
						else {
								lock2text.SetActive (false);
								lock3text.SetActive (false);
								selectbtn.SetActive (true);
								bus2.SetActive (false);
								bus3.SetActive (true);	
								isbusselected = true;
						}

				}
	}
}
