using UnityEngine;

public class GameOver : MonoBehaviour {

	GameObject[] bg;
	// Use this for initialization
	void Start () {
		// On start, disables every Bg collider so clicks do not reach the background behind the
		// panel.
		bg = GameObject.FindGameObjectsWithTag("Bg");
		for(int i=0;i<bg.Length;i++)
		{
			bg[i].GetComponent<BoxCollider2D>().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
