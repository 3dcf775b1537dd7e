/*
 * Every frame, reads the cross-platform axes, keyboard keys and the static pressed flags of
 * on-screen buttons, and writes the resulting driving commands into the controlHub on the
 * "gameScenario" object. Start must find that hub before Update runs. The reset button also works
 * as a one-frame signal: wheel activates it, and the next Update turns that into restartBike and
 * hides it again.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class keyboardControls : MonoBehaviour
{
    public GameObject resetButton;

    public GameObject car1;
    public GameObject car2;
    public GameObject car3;

    private GameObject ctrlHub;
    private controlHub outsideControls;

    void Start()
    {
        // The scene needs an object named exactly "gameScenario" that carries a controlHub, or
        // every access to outsideControls in Update fails.
        ctrlHub = GameObject.Find("gameScenario");
        outsideControls = ctrlHub.GetComponent<controlHub>();
    }

    /// <summary>
    /// Sets all three cars to the same fixed rotation and arms the reset signal that Update reads.
    /// </summary>
    public void wheel ()
    {
        car1.transform.eulerAngles = new Vector3(1, 0, 1);
        car2.transform.eulerAngles = new Vector3(1, 0, 1);
        car3.transform.eulerAngles = new Vector3(1, 0, 1);
        resetButton.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        // Positive throttle is scaled down, so full forward 1 becomes about 0.899. Negative input
        // is divided and then multiplied by 1.112, so reverse passes through unchanged.
        if (CrossPlatformInputManager.GetAxis("Vertical") <= 1)
        {
            outsideControls.Vertical = CrossPlatformInputManager.GetAxis("Vertical") / 1.112f;
            if (CrossPlatformInputManager.GetAxis("Vertical") < 0)
            {
                outsideControls.Vertical = outsideControls.Vertical * 1.112f;
            }
        }
        outsideControls.Horizontal = CrossPlatformInputManager.GetAxis("Horizontal");

        // Checked after the axis, so the wheelie button forces full throttle whatever the stick
        // value.
        if (whellie.pressed)
        {
            outsideControls.Vertical = 1;
        }
        // Mass shift grows by 0.1 per frame while held and reaches the clamp of 1 after ten
        // frames. Holding both keys cancels out, and releasing both snaps it back to 0.
        if (Input.GetKey(KeyCode.F))
        {
            outsideControls.VerticalMassShift += 0.1f;
            if (outsideControls.VerticalMassShift > 1f)
                outsideControls.VerticalMassShift = 1f;
        }
        if (Input.GetKey(KeyCode.V))
        {
            outsideControls.VerticalMassShift -= 0.1f;
            if (outsideControls.VerticalMassShift < -1f)
                outsideControls.VerticalMassShift = -1f;
        }
        if (!Input.GetKey(KeyCode.F) && !Input.GetKey(KeyCode.V))
        {
            outsideControls.VerticalMassShift = 0;
        }

        if (Input.GetKey(KeyCode.E))
        {
            outsideControls.HorizontalMassShift += 0.1f;
            if (outsideControls.HorizontalMassShift > 1f)
                outsideControls.HorizontalMassShift = 1f;
        }
        if (Input.GetKey(KeyCode.Q))
        {
            outsideControls.HorizontalMassShift -= 0.1f;
            if (outsideControls.HorizontalMassShift < -1f)
                outsideControls.HorizontalMassShift = -1f;
        }
        if (!Input.GetKey(KeyCode.E) && !Input.GetKey(KeyCode.Q))
        {
            outsideControls.HorizontalMassShift = 0;
        }

        if (Input.GetKeyDown(KeyCode.Z))
        {
            if (outsideControls.ESPMode == false)
            {
                outsideControls.ESPMode = true;
            }
            else
            {
                outsideControls.ESPMode = false;
            }
        }

        if (Input.GetKey(KeyCode.X) || brake.pressed)
        {
            outsideControls.rearBrakeOn = true;
        }
        else
        {
            outsideControls.rearBrakeOn = false;
        }

        // Turns an active reset button into restartBike for exactly one frame.
        if (resetButton.activeInHierarchy)
        {
            outsideControls.restartBike = true;
            resetButton.SetActive(false);
        }
        else
        {
            outsideControls.restartBike = false;
        }

        if (Input.GetKey(KeyCode.F2))
        {
            outsideControls.fullRestartBike = true;
        }
        else
        {
            outsideControls.fullRestartBike = false;
        }

        if (reversenew.pressed)
        {
            outsideControls.reverse = true;
        }
        else
        {
            outsideControls.reverse = false;
        }
    }

}
