using UnityEngine;
using UnityEngine.SceneManagement;


public class loadingscript : MonoBehaviour
{

    string leveltobeloaded;

    // Use this for initialization
    void Start()
    {
        
            // Loads "u5bike_JS" on the first frame, so it must be listed in Build Settings.
            SceneManager.LoadScene("u5bike_JS");
        
       
    }

    // Update is called once per frame
    void Update()
    {

    }
}
