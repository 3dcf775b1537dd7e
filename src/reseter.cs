/*
 * Ressett sets the world rotation of each of the three cars to zero and leaves their positions
 * unchanged.
 */
using UnityEngine;

public class reseter : MonoBehaviour
{
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;

    void Start()
    {
    }

    void Update()
    {

    }

    public void Ressett()
    {
        car1.transform.eulerAngles = new Vector3(0, 0, 0);
        car2.transform.eulerAngles = new Vector3(0, 0, 0);
        car3.transform.eulerAngles = new Vector3(0, 0, 0);
    }
}
