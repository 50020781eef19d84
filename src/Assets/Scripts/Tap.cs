using UnityEngine;

public class Tap : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any tap starts GamePlay unless a warning dialog is pending. The banner is hidden first.
		if(Input.GetMouseButtonDown(0) && !VariableStatic.intiateWarning)
			{
				BtnPlay.bannerView.Hide();
				VariableStatic.DestroyAudioBg = true;
			    Application.LoadLevel("GamePlay");
			}
	}
}
