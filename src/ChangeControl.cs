/*
 * Cycles the steering input for all four cars each time StearingOnOff is called. It writes the
 * same two RCCCarControllerV2 flags on every car and shows the Left and Right buttons only in
 * button mode. The static ControlMode chooses which setup the call applies and is then advanced,
 * so the value is shared by every instance and persists across scene loads.
 */
using UnityEngine;

public class ChangeControl : MonoBehaviour {

	public GameObject RedCar;
	public GameObject BlackCar;
	public GameObject BlueCar;
	public GameObject YellowCar;

	public GameObject Right;
	public GameObject Left;

    /// <summary>
    /// Starts at 1, so the first call switches to steering-wheel control. The value names the setup
    /// the next call will apply, not the one currently in use.
    /// </summary>
    public static int ControlMode = 1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Order: 0 applies on-screen buttons (both flags off) and moves to 1; 1 applies the steering
	/// wheel and moves to 2; 2 applies the accelerometer and moves to 0. Any other value changes
	/// nothing. Each branch writes both flags on every car, so no earlier mode's flag stays set.
	/// </summary>
	public void StearingOnOff()
	{
		if (ControlMode == 0) 
		{
			Right.SetActive (true);
			Left.SetActive (true);

			RedCar.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = false; 
			RedCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;

			BlackCar.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = false; 
			BlackCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;

			BlueCar.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = false; 
			BlueCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;

			YellowCar.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = false; 
			YellowCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;

			ControlMode = 1;            
		}

		else if (ControlMode == 1) 
		{
			Right.SetActive (false);
			Left.SetActive (false);

			RedCar.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = false; 
			RedCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;

			BlackCar.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = false; 
			BlackCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;

			BlueCar.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = false; 
			BlueCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;

			YellowCar.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = false; 
			YellowCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = true;

			ControlMode = 2;
		}

		else if (ControlMode == 2) 
		{
			Right.SetActive (false);
			Left.SetActive (false);

			RedCar.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = true; 
			RedCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;

			BlackCar.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = true; 
			BlackCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;

			BlueCar.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = true; 
			BlueCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;

			YellowCar.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = true; 
			YellowCar.GetComponent<RCCCarControllerV2> ().steeringWheelControl = false;

			ControlMode = 0;            
		}
	}
}
