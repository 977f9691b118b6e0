/*
 * Animates a checkpoint marker: Update spins it about its local z axis at 100 degrees per second,
 * and a coroutine started in Start bobs it up and down in small steps for as long as it runs.
 */
using UnityEngine;
using System.Collections;

public class CheckPointAnimate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	  StartCoroutine (AnimateFunction ());
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (0, 0, 100 * Time.deltaTime);
	}
	
	IEnumerator AnimateFunction()
	{
		while (true) 
		{
			// Seven up steps are followed by seven down steps, each 2 * deltaTime units along
			// local y. WaitForSeconds(0.01f) resumes no sooner than the next frame, so at typical
			// frame rates each step takes one frame.
			transform.Translate (0, 2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);
			transform.Translate (0, 2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);
			transform.Translate (0, 2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);
			transform.Translate (0, 2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);

			transform.Translate (0, 2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);
			transform.Translate (0, 2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);
			transform.Translate (0, 2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);

			// Each down step uses its own frame's deltaTime, so it cancels the matching up step
			// exactly only when those frame times are equal.
			transform.Translate (0, -2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);
			transform.Translate (0, -2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);
			transform.Translate (0, -2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);
			transform.Translate (0, -2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);

			transform.Translate (0, -2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);
			transform.Translate (0, -2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);
			transform.Translate (0, -2 * Time.deltaTime, 0);
			yield return new WaitForSeconds (0.01f);
		}
	}
}
