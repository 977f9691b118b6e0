using UnityEngine;

/// <summary>
/// Turns GameComplete on as soon as this component starts.
/// </summary>
public class ShowGameObjects : MonoBehaviour {

    public GameObject GameComplete;

	// Use this for initialization
	void Start () {
	
        GameComplete.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
