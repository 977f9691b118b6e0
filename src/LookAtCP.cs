/*
 * Turns this object each frame to face the current checkpoint of the stage being played. It reads
 * two statics owned by other scripts, MenuManager.StageSelection and CarCollision.CheckPointIndex,
 * and calls LookAt only when the index falls inside the selected stage's range. When it does not,
 * the object keeps its last rotation. The sixty public Transforms CP0 to CP59 are assigned in the
 * Inspector and must follow the same numbering as CheckPointIndex.
 */
using UnityEngine;

public class LookAtCP : MonoBehaviour {
	/// <summary>
	/// Field CPn pairs with CheckPointIndex n, and the number in the name, not the order of
	/// declaration, is what the checks in Update rely on.
	/// </summary>
	public Transform CP0,CP1,CP2,CP3,CP4,CP5,CP6,CP7,CP8,CP9,CP10,CP11,CP12,CP13,CP14,CP15,CP16,CP17,CP18,CP19,CP20,CP21,CP22,CP23,CP24,CP25,CP26,CP27,CP28,CP29,CP30,CP31,CP32,CP33,CP34,CP35,CP36,CP37,CP38,CP39,CP40,CP41,CP42,CP43,CP44,CP45,CP46,CP47,CP48,CP49,CP50,CP51,CP52,CP53,CP54,CP55,CP56,CP57,CP58,CP59;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// CarCollision.CheckPointIndex is a single index across all stages, and each stage owns a consecutive
		// range: stages 1 to 5 have three checkpoints (0-2 up to 12-14), stages 6 to 10 four
		// (15-18 up to 31-34), stages 11 to 15 five (35-39 up to 55-59). Adding a checkpoint to
		// one stage shifts the index of every later stage.
		if (MenuManager.StageSelection == 1) {
			// Worked example: with StageSelection 1 and CheckPointIndex 2, only this check matches
			// and the object faces CP2. Once the index moves to 3, no check for stage 1 matches
			// and the rotation stays fixed.
			if (CarCollision.CheckPointIndex == 0)
				transform.LookAt (CP0);
			if (CarCollision.CheckPointIndex == 1)
				transform.LookAt (CP1);
			if (CarCollision.CheckPointIndex == 2)
				transform.LookAt (CP2);
	}
		// Stage 2 starts at index 3, so the object turns only if CheckPointIndex is already 3 or
		// more here. An index of 0 in this stage matches nothing.
		if (MenuManager.StageSelection == 2) {
			if (CarCollision.CheckPointIndex == 3)
				transform.LookAt (CP3);
			if (CarCollision.CheckPointIndex == 4)
				transform.LookAt (CP4);
			if (CarCollision.CheckPointIndex == 5)
				transform.LookAt (CP5);
		}
		if (MenuManager.StageSelection == 3) {
			if (CarCollision.CheckPointIndex == 6)
				transform.LookAt (CP6);
			if (CarCollision.CheckPointIndex == 7)
				transform.LookAt (CP7);
			if (CarCollision.CheckPointIndex == 8)
				transform.LookAt (CP8);
		}
		if (MenuManager.StageSelection == 4) {
			if (CarCollision.CheckPointIndex == 9)
				transform.LookAt (CP9);
			if (CarCollision.CheckPointIndex == 10)
				transform.LookAt (CP10);
			if (CarCollision.CheckPointIndex == 11)
				transform.LookAt (CP11);
		}
		if (MenuManager.StageSelection == 5) {
			if (CarCollision.CheckPointIndex == 12)
				transform.LookAt (CP12);
			if (CarCollision.CheckPointIndex == 13)
				transform.LookAt (CP13);
			if (CarCollision.CheckPointIndex == 14)
				transform.LookAt (CP14);
		}
		// From stage 6 each block has four checks. A stage 6 run at index 17 turns toward CP17.
		if (MenuManager.StageSelection == 6) {
			if (CarCollision.CheckPointIndex == 15)
				transform.LookAt (CP15);
			if (CarCollision.CheckPointIndex == 16)
				transform.LookAt (CP16);
			if (CarCollision.CheckPointIndex == 17)
				transform.LookAt (CP17);
			if (CarCollision.CheckPointIndex == 18)
				transform.LookAt (CP18);
		}
		if (MenuManager.StageSelection == 7) {
			if (CarCollision.CheckPointIndex == 19)
				transform.LookAt (CP19);
			if (CarCollision.CheckPointIndex == 20)
				transform.LookAt (CP20);
			if (CarCollision.CheckPointIndex == 21)
				transform.LookAt (CP21);
			if (CarCollision.CheckPointIndex == 22)
				transform.LookAt (CP22);
		}
		if (MenuManager.StageSelection == 8) {
			if (CarCollision.CheckPointIndex == 23)
				transform.LookAt (CP23);
			if (CarCollision.CheckPointIndex == 24)
				transform.LookAt (CP24);
			if (CarCollision.CheckPointIndex == 25)
				transform.LookAt (CP25);
			if (CarCollision.CheckPointIndex == 26)
				transform.LookAt (CP26);
		}
		if (MenuManager.StageSelection == 9) {
			if (CarCollision.CheckPointIndex == 27)
				transform.LookAt (CP27);
			if (CarCollision.CheckPointIndex == 28)
				transform.LookAt (CP28);
			if (CarCollision.CheckPointIndex == 29)
				transform.LookAt (CP29);
			if (CarCollision.CheckPointIndex == 30)
				transform.LookAt (CP30);
		}
		if (MenuManager.StageSelection == 10) {
			if (CarCollision.CheckPointIndex == 31)
				transform.LookAt (CP31);
			if (CarCollision.CheckPointIndex == 32)
				transform.LookAt (CP32);
			if (CarCollision.CheckPointIndex == 33)
				transform.LookAt (CP33);
			if (CarCollision.CheckPointIndex == 34)
				transform.LookAt (CP34);
		}
		// The checks are separate ifs, but only one can equal the index, so at most one LookAt
		// runs per frame. It runs again every frame, so a moving checkpoint is followed.
		if (MenuManager.StageSelection == 11) {
			if (CarCollision.CheckPointIndex == 35)
				transform.LookAt (CP35);
			if (CarCollision.CheckPointIndex == 36)
				transform.LookAt (CP36);
			if (CarCollision.CheckPointIndex == 37)
				transform.LookAt (CP37);
			if (CarCollision.CheckPointIndex == 38)
				transform.LookAt (CP38);
			if (CarCollision.CheckPointIndex == 39)
				transform.LookAt (CP39);
		}
		if (MenuManager.StageSelection == 12) {
			if (CarCollision.CheckPointIndex == 40)
				transform.LookAt (CP40);
			if (CarCollision.CheckPointIndex == 41)
				transform.LookAt (CP41);
			if (CarCollision.CheckPointIndex == 42)
				transform.LookAt (CP42);
			if (CarCollision.CheckPointIndex == 43)
				transform.LookAt (CP43);
			if (CarCollision.CheckPointIndex == 44)
				transform.LookAt (CP44);
		}
		if (MenuManager.StageSelection == 13) {
			if (CarCollision.CheckPointIndex == 45)
				transform.LookAt (CP45);
			if (CarCollision.CheckPointIndex == 46)
				transform.LookAt (CP46);
			if (CarCollision.CheckPointIndex == 47)
				transform.LookAt (CP47);
			if (CarCollision.CheckPointIndex == 48)
				transform.LookAt (CP48);
			if (CarCollision.CheckPointIndex == 49)
				transform.LookAt (CP49);
		}
		if (MenuManager.StageSelection == 14) {
			if (CarCollision.CheckPointIndex == 50)
				transform.LookAt (CP50);
			if (CarCollision.CheckPointIndex == 51)
				transform.LookAt (CP51);
			if (CarCollision.CheckPointIndex == 52)
				transform.LookAt (CP52);
			if (CarCollision.CheckPointIndex == 53)
				transform.LookAt (CP53);
			if (CarCollision.CheckPointIndex == 54)
				transform.LookAt (CP54);
	}
		// Stage 15 ends at CP59, the last field. A sixteenth stage would need new fields and a new
		// block, because there is no loop or array lookup.
		if (MenuManager.StageSelection == 15) {
			if (CarCollision.CheckPointIndex == 55)
				transform.LookAt (CP55);
			if (CarCollision.CheckPointIndex == 56)
				transform.LookAt (CP56);
			if (CarCollision.CheckPointIndex == 57)
				transform.LookAt (CP57);
			if (CarCollision.CheckPointIndex == 58)
				transform.LookAt (CP58);
			if (CarCollision.CheckPointIndex == 59)
				transform.LookAt (CP59);
		}
	}
}
