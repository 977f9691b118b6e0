/*
 * Moves this camera smoothly between fixed viewpoints. Update picks a target from
 * MenuManager.TruckSelection (1 to 4 map to views[0] to views[3]), or views[4] when key 5 is
 * pressed, and LateUpdate eases position and rotation toward that target every frame. It also
 * keeps a shared static Page counter that Next and Previo step, showing prevbtn on pages other
 * than 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Camtwo : MonoBehaviour {
	public static int Page;
	public Transform[] views;
	public float transitionSpeed;
	Transform currentView;
	// The car selection at which key 5 was pressed (-1 for none): views[4] stays until it changes.
	int overviewOf = -1;
	public GameObject prevbtn;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// While the key-5 view is held for the current selection, the target is not re-picked; any
		// change of selection clears the hold.
		if (overviewOf == MenuManager.TruckSelection) return;
		overviewOf = -1;

		if (MenuManager.TruckSelection == 1)
		{
			currentView = views[0];          
		}
		if (MenuManager.TruckSelection == 2)
		{
			currentView = views[1];          
		}
		if (MenuManager.TruckSelection == 3)
		{
			currentView = views[2];           
		}
		if (MenuManager.TruckSelection == 4)
		{
			currentView = views[3];          
		}

		//Normally Change Tranform
		if (Input.GetKeyDown(KeyCode.Alpha5))
		{			
			currentView = views[4];
			overviewOf = MenuManager.TruckSelection;
		}

	}
	void LateUpdate()
	{
		// Lerping by deltaTime times transitionSpeed covers a fraction of the remaining gap each
		// frame, so motion slows near the target. Example: speed 5 at 60 fps closes about 8% of
		// the gap per frame.
		transform.position = Vector3.Lerp(transform.position, currentView.position, Time.deltaTime * transitionSpeed);

		// LerpAngle works on each axis separately and takes the short way round the 360 wrap, so
		// going from 350 to 10 degrees turns 20 degrees, not 340.
		Vector3 currentAngle = new Vector3(
		Mathf.LerpAngle(transform.rotation.eulerAngles.x, currentView.transform.rotation.eulerAngles.x, Time.deltaTime * transitionSpeed),
		Mathf.LerpAngle(transform.rotation.eulerAngles.y, currentView.transform.rotation.eulerAngles.y, Time.deltaTime * transitionSpeed),
		Mathf.LerpAngle(transform.rotation.eulerAngles.z, currentView.transform.rotation.eulerAngles.z, Time.deltaTime * transitionSpeed));

		transform.eulerAngles = currentAngle;
	}

	/// <summary>
	/// Cycles Page 0, 1, 2 and back to 0, showing the previous button when leaving 0 and hiding it
	/// when wrapping back to 0.
	/// </summary>
	public void Next()
	{
		if (Page == 0) {
			Page = 1;  
			prevbtn.SetActive (true);
		}
		else if (Page == 1)
		{
			Page = 2;          
		}
		else if (Page == 2)
		{
			Page = 0;
			prevbtn.SetActive (false);
		}        
	}

	public void Previo()
	{
		// Stepping back from page 1 lands on page 0, where the previous button is hidden.
		if (Page == 1) {
			prevbtn.SetActive (false);
		}      
		Page = Page - 1;
	}
}
