// Stand-in for the bike-physics kit's input hub: the fields that keyboardControls writes, which
// the kit's bike reads each frame.
using UnityEngine;

public class controlHub : MonoBehaviour
{
    public float Vertical;
    public float Horizontal;
    public float VerticalMassShift;
    public float HorizontalMassShift;
    public bool ESPMode;
    public bool rearBrakeOn;
    public bool restartBike;
    public bool fullRestartBike;
    public bool reverse;
}
