/*
 * Restarts the current scene on click and undoes the pause state so the reloaded level runs.
 */
using UnityEngine;

public class restartlevel : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
	}
	



	
	public void OnMouseDown()
	{
        
        
        AudioListener.pause = false;
       
        Application.LoadLevel(Application.loadedLevelName);
		// timeScale is global and carries over into the reloaded scene, so it must be reset to 1
		// or a paused game would restart frozen.
		Time.timeScale = 1;

    }

    void OnEnable()
    {
       
    }

   


    void OnDisable()
    {
       
    }

   


    void RewardedVideoInitSuccessEvent()
    {
       
    }

    void RewardedVideoAdOpenedEvent()
    {
        

    }

    void RewardedVideoAdClosedEvent()
    {


    }

    void VideoAvailabilityChangedEvent(bool available)
    {
        
    }

    void VideoStartEvent()
    {

    }

    void VideoEndEvent()
    {
      
    }



}
