// Stand-in for the asset store's car controller scripts (RCCCarControllerV2, RCCCarCamera): they
// keep the fields set on them; no car is driven and no camera moves.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool useAccelerometerForSteer;
    public bool steeringWheelControl;
}

public class RCCCarCamera : MonoBehaviour
{
    public Transform playerCar;
}
