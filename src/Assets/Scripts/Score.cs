/*
 * Keeps the round's score and best score in statics. Start reloads the best score from
 * PlayerPrefs, and destroying this label at game over runs OnDestroy, which saves it.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	
	public static int score = 0;
	public static int highScore;
	
	public static void AddPoint(){
		if(VariableStatic.gameOver)
		{
			return;
		}
		score ++;
		if(score > highScore){
			highScore = score;
		}
	}
	// Use this for initialization
	void Start () {
		score = 0;
		highScore = PlayerPrefs.GetInt ("highScore", 0);
	}
	
	// Update is called once per frame
	void Update () {
		GetComponent<UILabel> ().text = string.Empty + score;
		if (VariableStatic.gameOver) {
			Destroy (gameObject);
		}
	}
	void OnDestroy(){
		PlayerPrefs.SetInt("highScore" , highScore);
	}
}
