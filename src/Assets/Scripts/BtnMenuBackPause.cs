using UnityEngine;

public class BtnMenuBackPause : BtnParent {

	// Use this for initialization
	void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		base.OnMouseDown ();
	}
	void OnMouseUp(){
		base.OnMouseUp ();
		// Time scale persists across scene loads, so it is reset to 1 before leaving a paused
		// game.
		Time.timeScale = 1;
		Application.LoadLevel("Menu");
	}
}
