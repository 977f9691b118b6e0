/*
 * Keeps a running score, shows it in a UI Text, and writes it to PlayerPrefs under HightScore.
 * Start reloads that value, so the score carries over between sessions. Instance lazily finds the
 * scene's ScoreManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

	public int score = 0;
	public Text scoreText;
	private static ScoreManager _Instance;

	public static ScoreManager Instance{

		get{

			if(_Instance == null){
				_Instance = FindObjectOfType<ScoreManager>();
			}

			return _Instance;
		}

	}

	void Start () {
		// GetInt returns 0 when the key has never been saved.
		score = PlayerPrefs.GetInt ("HightScore");
	}


	void Update () {
		UpdateScore ();
	}

	public void AddScore(int newScoreValue){
		score += newScoreValue;
		UpdateScore ();
	}
	public void MinusScore(int newvalue){
		score -= newvalue;
		UpdateScore ();
	}

	void UpdateScore(){
		scoreText.text = string.Empty + score;
		PlayerPrefs.SetInt ("HightScore", score);
		PlayerPrefs.Save ();
	}
}
