/*
 * Main menu controller whose public methods are button handlers. Each plays the attached
 * AudioSource as click feedback, and Escape opens the quit confirmation panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainmenu : MonoBehaviour
{
    public GameObject level_sel;
    public GameObject main;
    public GameObject quit_panal;
	// Use this for initialization
    void Start()
    {
    }
	// Update is called once per frame
    void Update()
    {
        // Escape only shows the quit panel and an ad; the yes and no handlers decide whether the
        // application actually quits.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            quit_panal.SetActive(true);
            AdsManager.Instance.ShowUnityAdd();
        }
    }
   
    public void play()
    {
        GetComponent<AudioSource>().Play();
        // Loads the scene by build index, so the scene order in the build settings decides which
        // scene opens.
        SceneManager.LoadScene(2);
        AdsManager.Instance.ShowInterstitial();

    }
    public void Feedback()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racinggame");

        GetComponent<AudioSource>().Play();
    }
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio&hl=en");
        GetComponent<AudioSource>().Play();
    }
    public void yes()
    {
        Application.Quit();
        GetComponent<AudioSource>().Play();
    }
    public void no()
    {
        quit_panal.SetActive(false);
        GetComponent<AudioSource>().Play();
    }
    public void back()
    {
        level_sel.SetActive(false);
        main.SetActive(true);
        GetComponent<AudioSource>().Play();
    }
}
