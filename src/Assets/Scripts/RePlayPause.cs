using UnityEngine;

public class RePlayPause : BtnParent {

	// Use this for initialization
	void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{	
		base.OnMouseDown();
	}
	void OnMouseUp()
	{
		// Hides the shared banner before reloading. Needs BtnPlay to have created it.
		BtnPlay.bannerView.Hide();
		base.OnMouseUp();
		Application.LoadLevel("GamePlay");
	}
}
