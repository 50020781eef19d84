/*
 * Closes a popup when its button is released, or when Escape is pressed during a warning. Start
 * disables the colliders on objects tagged Bg and GameOver so only this popup takes clicks, and,
 * if the game is over, fetches the game-over panel held by CameraTracksPlayer. Closing sets time
 * scale back to 1, clears VariableStatic.intiateWarning, destroys the popup root (this object's
 * parent) and reactivates that panel.
 */
using UnityEngine;

public class BtnCancel : BtnParent {

	GameObject[] bg;
	GameObject[] childGameOver;
	GameObject txtGameOver;
	GameObject gameOverClone;
	GameObject MainCamera;
	// Use this for initialization
	void Start () {
		base.Start();
		bg = GameObject.FindGameObjectsWithTag("Bg");
		txtGameOver = GameObject.FindGameObjectWithTag("TxtGameOver");
		if (bg != null) {
			for(int i=0;i<bg.Length;i++)
			{
				bg[i].GetComponent<BoxCollider2D>().enabled = false;
				
			}
		}
		childGameOver = GameObject.FindGameObjectsWithTag("GameOver");
		if(childGameOver != null){
			for(int i=0;i<childGameOver.Length;i++)
			{
				childGameOver[i].GetComponent<BoxCollider2D>().enabled=false;
			}
		}
		if(VariableStatic.gameOver){
			gameOverClone = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraTracksPlayer>().gameOverClone;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			if(VariableStatic.intiateWarning ){
				VariableStatic.intiateWarning = false;
				Time.timeScale = 1;
				VariableStatic.enableClick = false;
				Destroy(transform.parent.gameObject);
				gameOverClone.SetActive(true);
			}
		}
	}
	
	void OnMouseDown()
	{
		base.OnMouseDown();
	}
	void OnMouseUp()
	{
		base.OnMouseUp();
		if(childGameOver != null){
			for(int i=0;i<childGameOver.Length;i++)
			{
				childGameOver[i].GetComponent<BoxCollider2D>().enabled=true;
			}
		}
		// The release path re-enables the game-over buttons and allows clicks again, while the
		// Escape path leaves enableClick false.
		Time.timeScale = 1;
		VariableStatic.enableClick = true;
		VariableStatic.intiateWarning = false;
		Destroy (transform.parent.gameObject);
		if (gameOverClone != null) {
			gameOverClone.SetActive(true);
		}
	}
}
