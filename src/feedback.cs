using UnityEngine;

public class feedback : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Unity calls this when this object's collider is clicked or tapped.
    /// </summary>
    public void OnMouseDown()
    {
         Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.motoracing");
       
    }
}
