using UnityEngine;
using System.Linq;

/// <summary>
/// Sits on the start line and ranks the racers every frame for finishline: a racer's place is 1
/// plus the number of active racers farther from the start line.
/// </summary>
public class positions : MonoBehaviour {

	// car1 to car10, in that order; car1 ranks as "car1pos".
	public GameObject[] cars;

	public GameObject playercar1;
	public GameObject playercar2;
	public GameObject playercar3;

	void Update () {

		for (int i = 0; i < cars.Length; i++)
		{
			// A rival eliminated in an earlier level is not active and stores 0, which never
			// matches lastposnum.
			PlayerPrefs.SetInt("car" + (i + 1) + "pos", cars[i].activeInHierarchy ? place(cars[i]) : 0);
		}

		foreach (GameObject playercar in playercars())
		{
			if (playercar.activeInHierarchy)
			{
				PlayerPrefs.SetInt("playercar", place(playercar));
			}
		}
	}

	GameObject[] playercars ()
	{
		return new GameObject[] { playercar1, playercar2, playercar3 };
	}

	int place (GameObject racer)
	{
		int place = 1;
		float covered = Vector3.Distance(transform.position, racer.transform.position);

		foreach (GameObject other in cars.Concat(playercars()))
		{
			if (other.activeInHierarchy && Vector3.Distance(transform.position, other.transform.position) > covered)
			{
				place++;
			}
		}
		return place;
	}
}
