using UnityEngine;

public class QuitGame : BtnParent {

	// Use this for initialization
	
	void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown (KeyCode.Escape))
		{
			// Quit returns, so the banner destroy below still runs. It needs the banner created by
			// BtnPlay.
			Application.Quit();
			BtnPlay.bannerView.Destroy();
		}
	}
	
	void OnMouseDown()
	{	
		base.OnMouseDown();
	}
	void OnMouseUp()
	{
		base.OnMouseUp();
		Application.Quit();
		BtnPlay.bannerView.Destroy();
	}
}
