using UnityEngine;

public class mainCamera : MonoBehaviour 
{
	// Use this for initialization
	void Start() 
	{
		// 1.6666666 is 5:3, forced whatever the screen's real shape.
		Camera.main.aspect = 1.6666666f;
	}
	
	// Update is called once per frame
	void Update() 
	{

	}
}
