/*
 * Closes the pause menu on release, or on Escape while paused and not over. It restores time scale
 * 1, re-enables the Bg colliders it disabled in Start, shows the pause button that BtnPause hid,
 * hides the banner ad and destroys the menu root.
 */
using UnityEngine;

public class Resume : BtnParent {

	GameObject[] bg ;
	GameObject btnPause;
	// Use this for initialization
	void Start () {
		base.Start();
		bg = GameObject.FindGameObjectsWithTag("Bg");
		for(int i=0;i<bg.Length;i++)
		{
			bg[i].GetComponent<BoxCollider2D>().enabled = false;
		}
		btnPause = GameObject.FindGameObjectWithTag("BtnPause");
		BtnPlay.bannerView.Show();

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape))
		{
		if(!VariableStatic.gameOver && Time.timeScale == 0){
				Time.timeScale = 1;
				for(int i=0;i<bg.Length;i++)
				{
					bg[i].GetComponent<BoxCollider2D>().enabled = true;
				}
				btnPause.GetComponent <SpriteRenderer>().enabled = true;
				BtnPlay.bannerView.Hide();
				Destroy(transform.parent.gameObject);
			}
		}
	}
	void OnMouseDown()
	{	
		base.OnMouseDown();
	}
	/// <summary>
	/// Unlike the Escape path, release does not check the pause state first.
	/// </summary>
	void OnMouseUp()
	{
		base.OnMouseUp();
		BtnPlay.bannerView.Hide();
		Time.timeScale = 1;
		for(int i=0;i<bg.Length;i++)
		{
			bg[i].GetComponent<BoxCollider2D>().enabled = true;
		}
		btnPause.GetComponent <SpriteRenderer>().enabled = true;
		Destroy (transform.parent.gameObject);
	}
}
