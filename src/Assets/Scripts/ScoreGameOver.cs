using UnityEngine;

/// <summary>
/// Has no per-frame work, so attaching it changes nothing.
/// </summary>
public class ScoreGameOver : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
