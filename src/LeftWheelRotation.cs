/*
 * Each frame that W, S or the shared button flag is held, spins this object about its local X axis
 * at 1010 degrees per second and shows four effect objects, otherwise hides them.
 */
using UnityEngine;

public class LeftWheelRotation : MonoBehaviour {
	public GameObject FLeft, Particle2, Particle3, Particle4;
	public static int ButtonClicked = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKey (KeyCode.W) || Input.GetKey (KeyCode.S) || ButtonClicked == 1) 
		{
			transform.Rotate (1010f * Time.deltaTime, 0, 0);
			FLeft.SetActive (true);
			Particle2.SetActive (true);
			Particle3.SetActive (true);
			Particle4.SetActive (true);

		} else 
		{
			FLeft.SetActive (false);
			Particle2.SetActive (false);
			Particle3.SetActive (false);
			Particle4.SetActive (false);
		}
	}
}
