/*
 * A click-to-leave control: clicking this object's collider loads the mainmenu scene, and the
 * remaining interstitial methods only write their own names to the console.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class backButtonNew : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {


    }
   
    public void OnMouseDown()
    {
        // Loading by name needs a scene called mainmenu in the build settings, and the current
        // scene, this object included, is unloaded in its place.
        UnityEngine.SceneManagement.SceneManager.LoadScene("mainmenu");

    }

    void OnEnable()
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
}
