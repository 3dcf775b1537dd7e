/*
 * A three-bike carousel: Start shows bike1 with only the right arrow, and each handler hides the
 * bike on screen, shows its neighbour and swaps which arrow objects are active. Each handler turns
 * off only the one bike it expects to be visible, so it must be reachable only from the matching
 * state.
 */
using UnityEngine;

public class bike_selection : MonoBehaviour {



	public GameObject bike1;
	public GameObject bike2;
	public GameObject bike3;

	public GameObject right;
	public GameObject right1;
	public GameObject left;
	public GameObject left1;
	public GameObject left2;
	// Use this for initialization
	void Start () {

		right.SetActive (true);
		right1.SetActive (false);
		left.SetActive (false);
		left1.SetActive (false);
		left2.SetActive (false);

		bike1.SetActive (true);
		bike2.SetActive (false);
		bike3.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Bike 1 to bike 2: right1 and left2 become the arrows onward and back.
	/// </summary>
	public void right11()

	{
		bike2.SetActive (true);
		bike1.SetActive (false);


		right.SetActive (false);
		right1.SetActive (true);
		left2.SetActive (true);
	}

	/// <summary>
	/// Bike 2 to bike 3. right1 and left2 are hidden and left1, the back arrow, shows.
	/// </summary>
	public void right12()

	{
		bike3.SetActive (true);
		bike2.SetActive (false);


		right1.SetActive (false);
		left2.SetActive (false);
		left1.SetActive (true);
	}

	public void left11()

	{
		bike1.SetActive (true);
		bike2.SetActive (false);


		right.SetActive (true);
		left2.SetActive (false);
		right1.SetActive (false);
	}

	/// <summary>
	/// Bike 3 back to bike 2, restoring the arrows right11 showed.
	/// </summary>
	public void left12()

	{
		bike2.SetActive (true);
		bike3.SetActive (false);

	
		left2.SetActive (true);
		right1.SetActive (true);
		left1.SetActive (false);
	}

    public void left22()

    {
        bike1.SetActive(true);
        bike2.SetActive(false);


        right.SetActive(true);
        left1.SetActive(false);
    }
}
