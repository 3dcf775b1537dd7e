using UnityEngine;

public class backbtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Build indices follow Build Settings order, so reordering scenes changes these targets.
	/// </summary>
	public void back()
	{
		Application.LoadLevel (1);
		
	}

    public void back2()
    {
        Application.LoadLevel(2);
        AdsManager.Instance.ShowInterstitial();

    }
}
