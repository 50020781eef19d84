/*
 * Moves the menu player back and forth at 0.5 units per second within 0.5 units either side of its
 * start x, so one full sweep takes 2 seconds.
 */
using UnityEngine;

public class PlayerMenu : MonoBehaviour {

	private float minX;
	private float maxX;
	int direction = 1;
	float VelocityX = 0.5f;
	Vector3 VelocityMove;
	// Use this for initialization
	void Start () {
		VelocityMove = new Vector3(0.5f,0,0);
		minX = transform.position.x - 0.5f;
		maxX = transform.position.x + 0.5f;
	
	}
	
	// Update is called once per frame
	void Update () {
		VelocityMove.x = direction * VelocityX;
		transform.position += VelocityMove * Time.deltaTime;
		// Overshoot is clamped to the exact limit, which is what lets the equality checks below
		// flip the direction.
		if (transform.position.x < minX) {
			SetpositionMinMax(minX);
		} else if (transform.position.x > maxX) {
			SetpositionMinMax(maxX);
		}
		if(transform.position.x == minX)
		{
			direction = 1;
		}else if(transform.position.x == maxX)
		{
			direction = -1;
		}
	}

	void SetpositionMinMax(float M)
	{
		Vector3 v = transform.position;
		v.x = M;
		transform.position = v;
	}
	
}
