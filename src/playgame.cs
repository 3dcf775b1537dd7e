/*
 * Start shows a top banner ad and restores normal time flow, and the two click methods load the
 * bike selection or main menu scene. The grouped ad callbacks either do nothing or write their own
 * name to the console.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System;
using DG.Tweening;

public class playgame : MonoBehaviour
{
    /// <summary>
    /// A new identifier is generated for each instance of this component.
    /// </summary>
    Guid myUID = Guid.NewGuid();
    // Use this for initialization
    void Start()
    {
        AdsManager.Instance.ShowBannerAtTop();

        // Resets timeScale to 1 so physics and time-based updates run at normal speed in this
        // scene, even if it was left changed.
        Time.timeScale = 1;
      
    }
  

    // Update is called once per frame
    void Update()
    {


    }

    public void OnMouseDown()
    {
        
            SceneManager.LoadScene("bike_selection");
       
    }

    /// <summary>
    /// Not a Unity message, so it runs only when something else calls it, unlike OnMouseDown, which
    /// Unity sends on a collider click.
    /// </summary>
    public void OnMouseDown2()
    {
        SceneManager.LoadScene("mainmenu");
    }


    void OnEnable()
    {
    }


    void OnDisable()
    {
    }

    #region  RewardedVideo API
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
    #endregion

    #region Interstitial API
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
    #endregion

    #region Offerwall API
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
    #endregion

}
