using UnityEngine;

public class BtnOk : BtnParent {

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
		base.OnMouseUp();
		// Releasing the button quits the app. Quit has no effect inside the editor.
		Application.Quit();
	}

}
