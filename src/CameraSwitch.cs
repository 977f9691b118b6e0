/*
 * Sets up the race scene once, in Start, from the menu choices held in MenuManager. TruckSelection
 * picks which one of four cars is driven: 1 uses Car4, 2 uses Car2, 3 uses Car3 and 4 uses Car1.
 * For that car, the code enables only its RCCCarControllerV2, moves it to a fixed spawn point for
 * the chosen StageSelection, points the camera script's playerCar at it and shows the matching
 * arrow. The same spawn coordinate table is written out again in each of the four branches.
 * Nothing in this class runs per frame.
 */
using UnityEngine;

public class CameraSwitch : MonoBehaviour {
    /// <summary>
    /// Camera script whose playerCar is set to the chosen car's transform; if TruckSelection is not
    /// 1 to 4, it keeps whatever target it already had.
    /// </summary>
    public RCCCarCamera MainCam;
    /// <summary>
    /// The four cars are scene objects, and each keeps its controller disabled unless chosen.
    /// Selection numbers do not follow field numbers: selection 1 drives Car4 and selection 4
    /// drives Car1.
    /// </summary>
    public RCCCarControllerV2 Car1;
    public RCCCarControllerV2 Car2;
    public RCCCarControllerV2 Car3;
    public RCCCarControllerV2 Car4;
    /// <summary>
    /// Arrows pair with cars by field number (Arrow4 goes with Car4, Arrow1 with Car1), so
    /// selection 1 shows Arrow4.
    /// </summary>
    public GameObject Arrow1;
    public GameObject Arrow2;
    public GameObject Arrow3;
    public GameObject Arrow4;

    // Use this for initialization
    void Start () {

        print (MenuManager.TruckSelection + " From GameManager ");
        // This is the default before the truck choice is read: only Car2 is enabled. If
        // TruckSelection is none of 1 to 4, Car2 stays the driven car and the camera target is not
        // changed.
        Car4.GetComponent<RCCCarControllerV2> ().enabled = false;
        Car2.GetComponent<RCCCarControllerV2> ().enabled = true;
        Car3.GetComponent<RCCCarControllerV2> ().enabled = false; 
        Car1.GetComponent<RCCCarControllerV2> ().enabled = false;

        // All arrows start hidden; each truck branch turns one back on only when the stage is not
        // 0.
        Arrow1.SetActive (false);
        Arrow2.SetActive (false);
        Arrow3.SetActive (false);
        Arrow4.SetActive (false);

        // At stage 0 the arrows stay hidden, which agrees with the StageSelection != 0 checks in
        // each branch.
        if (MenuManager.StageSelection == 0) {
            Arrow1.SetActive (false);
            Arrow2.SetActive (false);
            Arrow3.SetActive (false);
            Arrow4.SetActive (false);             
        }

        // Selection 1 drives Car4. Each branch sets all four enabled flags again, so exactly one
        // controller is enabled whatever the defaults above were.
        if (MenuManager.TruckSelection == 1) {
            Car4.GetComponent<RCCCarControllerV2> ().enabled = true;
            Car2.GetComponent<RCCCarControllerV2> ().enabled = false;
            Car3.GetComponent<RCCCarControllerV2> ().enabled = false; 
            Car1.GetComponent<RCCCarControllerV2> ().enabled = false; 

            // Spawn points exist only for stages 2 to 15; for stage 0, 1 or any other value the
            // car keeps its position in the scene. Example: stage 9 places the car at (-181, 5.3,
            // -1119).
            if (MenuManager.StageSelection == 2) {
                Car4.transform.position = new Vector3 (360, 5.5f, 450);               
            }

            if (MenuManager.StageSelection == 3) {
                Car4.transform.position = new Vector3 (0, 2, 90);
            }

            if (MenuManager.StageSelection == 4) {
                Car4.transform.position = new Vector3 (52, 5, 500);
            }

            if (MenuManager.StageSelection == 5) {
                Car4.transform.position = new Vector3 (280, 3, 388);
            }

            if (MenuManager.StageSelection == 6) {
                Car4.transform.position = new Vector3 (111, 2, 252);
            }

            if (MenuManager.StageSelection == 7) {
                Car4.transform.position = new Vector3 (698, 5, -575);
            }

            if (MenuManager.StageSelection == 8) {
                Car4.transform.position = new Vector3 (-13, 14.3f, 460);
            }

            if (MenuManager.StageSelection == 9) {
                Car4.transform.position = new Vector3 (-181, 5.3f, -1119);
            }

            if (MenuManager.StageSelection == 10) {
                Car4.transform.position = new Vector3 (1062, 2, -426);
            }

            if (MenuManager.StageSelection == 11) {
                Car4.transform.position = new Vector3 (946, 5, -530);
            }

            if (MenuManager.StageSelection == 12) {
                Car4.transform.position = new Vector3 (904, 3, -310);
            }

            if (MenuManager.StageSelection == 13) {
                Car4.transform.position = new Vector3 (770, 0, -126);
            }

            if (MenuManager.StageSelection == 14) {
                Car4.transform.position = new Vector3 (338, 5, 145);
            }

            if (MenuManager.StageSelection == 15) {
                Car4.transform.position = new Vector3 (-86, 11, -633);
            }

            // The camera follows the chosen car for every stage, including stage 0.
            MainCam.playerCar = Car4.transform;

            // The guide arrow appears only when a stage is chosen, so it stays hidden at stage 0.
            if (MenuManager.StageSelection != 0) 
            {
                Arrow4.SetActive (true);  
            }
        }

        // Selection 2 drives Car2, using the same spawn table. That table appears in all four
        // branches, so changing one spawn point means changing it in each branch.
        if (MenuManager.TruckSelection == 2) {
            Car4.GetComponent<RCCCarControllerV2> ().enabled = false;
            Car2.GetComponent<RCCCarControllerV2> ().enabled = true;
            Car3.GetComponent<RCCCarControllerV2> ().enabled = false; 
            Car1.GetComponent<RCCCarControllerV2> ().enabled = false; 

            if (MenuManager.StageSelection == 2) {
                Car2.transform.position = new Vector3 (360, 5.5f, 450);               
            }

            if (MenuManager.StageSelection == 3) {
                Car2.transform.position = new Vector3 (0, 2, 90);
            }

            if (MenuManager.StageSelection == 4) {
                Car2.transform.position = new Vector3 (52, 5, 500);
            }

            if (MenuManager.StageSelection == 5) {
                Car2.transform.position = new Vector3 (280, 3, 388);
            }

            if (MenuManager.StageSelection == 6) {
                Car2.transform.position = new Vector3 (111, 2, 252);
            }

            if (MenuManager.StageSelection == 7) {
                Car2.transform.position = new Vector3 (698, 5, -575);
            }

            if (MenuManager.StageSelection == 8) {
                Car2.transform.position = new Vector3 (-13, 14.3f, 460);
            }

            if (MenuManager.StageSelection == 9) {
                Car2.transform.position = new Vector3 (-181, 5.3f, -1119);
            }

            if (MenuManager.StageSelection == 10) {
                Car2.transform.position = new Vector3 (1062, 2, -426);
            }

            if (MenuManager.StageSelection == 11) {
                Car2.transform.position = new Vector3 (946, 5, -530);
            }

            if (MenuManager.StageSelection == 12) {
                Car2.transform.position = new Vector3 (904, 3, -310);
            }

            if (MenuManager.StageSelection == 13) {
                Car2.transform.position = new Vector3 (770, 0, -126);
            }

            if (MenuManager.StageSelection == 14) {
                Car2.transform.position = new Vector3 (338, 5, 145);
            }

            if (MenuManager.StageSelection == 15) {
                Car2.transform.position = new Vector3 (-86, 11, -633);
            }

            MainCam.playerCar = Car2.transform;

            if (MenuManager.StageSelection != 0) 
            {
                Arrow2.SetActive (true);               
            }
        }

        // Selection 3 drives Car3, with the same spawn points and the same camera and arrow
        // handling.
        if (MenuManager.TruckSelection == 3) {
            Car4.GetComponent<RCCCarControllerV2> ().enabled = false;
            Car2.GetComponent<RCCCarControllerV2> ().enabled = false;
            Car3.GetComponent<RCCCarControllerV2> ().enabled = true; 
            Car1.GetComponent<RCCCarControllerV2> ().enabled = false; 

            if (MenuManager.StageSelection == 2) {
                Car3.transform.position = new Vector3 (360, 5.5f, 450);               
            }

            if (MenuManager.StageSelection == 3) {
                Car3.transform.position = new Vector3 (0, 2, 90);
            }

            if (MenuManager.StageSelection == 4) {
                Car3.transform.position = new Vector3 (52, 5, 500);
            }

            if (MenuManager.StageSelection == 5) {
                Car3.transform.position = new Vector3 (280, 3, 388);
            }

            if (MenuManager.StageSelection == 6) {
                Car3.transform.position = new Vector3 (111, 2, 252);
            }

            if (MenuManager.StageSelection == 7) {
                Car3.transform.position = new Vector3 (698, 5, -575);
            }

            if (MenuManager.StageSelection == 8) {
                Car3.transform.position = new Vector3 (-13, 14.3f, 460);
            }

            if (MenuManager.StageSelection == 9) {
                Car3.transform.position = new Vector3 (-181, 5.3f, -1119);
            }

            if (MenuManager.StageSelection == 10) {
                Car3.transform.position = new Vector3 (1062, 2, -426);
            }

            if (MenuManager.StageSelection == 11) {
                Car3.transform.position = new Vector3 (946, 5, -530);
            }

            if (MenuManager.StageSelection == 12) {
                Car3.transform.position = new Vector3 (904, 3, -310);
            }

            if (MenuManager.StageSelection == 13) {
                Car3.transform.position = new Vector3 (770, 0, -126);
            }

            if (MenuManager.StageSelection == 14) {
                Car3.transform.position = new Vector3 (338, 5, 145);
            }

            if (MenuManager.StageSelection == 15) {
                Car3.transform.position = new Vector3 (-86, 11, -633);
            }

            MainCam.playerCar = Car3.transform;

            if (MenuManager.StageSelection != 0) 
            {
                Arrow3.SetActive (true);             
            }
        }

        // Selection 4 drives Car1. This is the only branch that also sets a rotation, for stages 4
        // and 5.
        if (MenuManager.TruckSelection == 4) {
            Car4.GetComponent<RCCCarControllerV2> ().enabled = false;
            Car2.GetComponent<RCCCarControllerV2> ().enabled = false;
            Car3.GetComponent<RCCCarControllerV2> ().enabled = false; 
            Car1.GetComponent<RCCCarControllerV2> ().enabled = true; 

            if (MenuManager.StageSelection == 2) {
                Car1.transform.position = new Vector3 (360, 5.5f, 450);               
            }

            if (MenuManager.StageSelection == 3) {
                Car1.transform.position = new Vector3 (0, 2, 90);
            }

            if (MenuManager.StageSelection == 4) {
                Car1.transform.position = new Vector3 (52, 5, 500);
                // Sets the world yaw to 45 degrees with no pitch or roll; the other cars keep
                // their scene rotation at this spawn point.
                Car1.transform.eulerAngles = new Vector3 (0, 45, 0);
            }

            // Stage 5 gets the same 45 degree yaw; at every other stage Car1 keeps the rotation it
            // was placed with.
            if (MenuManager.StageSelection == 5) {
                Car1.transform.position = new Vector3 (280, 3, 388);
                Car1.transform.eulerAngles = new Vector3 (0, 45, 0);
            }

            if (MenuManager.StageSelection == 6) {
                Car1.transform.position = new Vector3 (111, 2, 252);
            }

            if (MenuManager.StageSelection == 7) {
                Car1.transform.position = new Vector3 (698, 5, -575);
            }

            if (MenuManager.StageSelection == 8) {
                Car1.transform.position = new Vector3 (-13, 14.3f, 460);
            }

            if (MenuManager.StageSelection == 9) {
                Car1.transform.position = new Vector3 (-181, 5.3f, -1119);
            }

            if (MenuManager.StageSelection == 10) {
                Car1.transform.position = new Vector3 (1062, 2, -426);
            }

            if (MenuManager.StageSelection == 11) {
                Car1.transform.position = new Vector3 (946, 5, -530);
            }

            if (MenuManager.StageSelection == 12) {
                Car1.transform.position = new Vector3 (904, 3, -310);
            }

            if (MenuManager.StageSelection == 13) {
                Car1.transform.position = new Vector3 (770, 0, -126);
            }

            if (MenuManager.StageSelection == 14) {
                Car1.transform.position = new Vector3 (338, 5, 145);
            }

            if (MenuManager.StageSelection == 15) {
                Car1.transform.position = new Vector3 (-86, 11, -633);
            }

            // From here on this matches the other branches: set the camera target, then show
            // Arrow1 when a stage is chosen.
            MainCam.playerCar = Car1.transform;

            if (MenuManager.StageSelection != 0) 
            {
                Arrow1.SetActive (true);               
            }            
        }
    }
}
