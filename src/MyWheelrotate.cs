using UnityEngine;

/// <summary>
/// Turns the wheel 100 degrees about local X every frame, so the spin speed follows the frame rate.
/// </summary>
public class MyWheelrotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        this.transform.Rotate(new Vector3(100, 0, 0));
	}
}
