/*
 * Drives an exit confirmation panel: back shows exitGUI, no hides it again and yes loads the
 * mainmenu scene, so back opens the prompt and no or yes answers it. Each frame it also keeps a
 * smoothed frame time.
 */
using UnityEngine;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;


public class backtomain : MonoBehaviour
{

    /// <summary>
    /// Running average of frame duration in seconds; it starts at zero and moves a tenth of the way
    /// toward each new frame's time.
    /// </summary>
    float deltaTime = 0.0f;
    public GameObject exitGUI;
    public GameObject pausemenu;

    static string outputMessage = string.Empty;
    /// <summary>
    /// Write-only: callers can set the shared static message, but this class exposes no getter.
    /// </summary>
    public static string OutputMessage
    {
        set { outputMessage = value; }
    }

    void Start()
    {
       
    }

    void Update()
    {
       
			
		// Exponential smoothing: with deltaTime at 0.020 and a 0.030 frame, the value becomes
		// 0.020 + 0.010 × 0.1 = 0.021.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;


    }

    public void no()
    {

        exitGUI.SetActive(false);

    }

    public void yes()
    {

        Application.LoadLevel("mainmenu");

    }

    public void back()
    {

        exitGUI.SetActive(true);
      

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

    void InterstitialInitSuccessEvent()
    {

        Debug.Log("InterstitialInitSuccessEvent");
    }

    void InterstitialShowSuccessEvent()
    {

        Debug.Log("InterstitialShowSuccessEvent");
    }

    void ISAvailability(bool available)
    {
       
    }

    void InterstitialAdClickedEvent()
    {
        
        Debug.Log("InterstitialAdClickedEvent");
    }

    void InterstitialAdClosedEvent()
    {
        
        Debug.Log("InterstitialAdClosedEvent");
    }

    void InterstitialReadyEvent()
    {

        Debug.Log("InterstitialReadyEvent");
    }

    void InterstitialAdOpenedEvent()
    {

        Debug.Log("InterstitialAdOpenedEvent");
    }

    //***** Offerwall Delegates Methods *****//

    void OfferwallInitSuccessEvent()
    {
        
    }

    void OfferwallOpenedEvent()
    {
        
    }

    void OfferwallAdCreditedEvent(Dictionary<string, object> dict)
    {
    }


    void OfferwallClosedEvent()
    {
    }


}
