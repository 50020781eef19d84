using UnityEngine;

public class WheelRote : MonoBehaviour 
{
	float angle;
	public float angleVelocity = 1f;

	// Use this for initialization
	void Start() 
	{
	
	}
	
	// Update is called once per frame
	void Update() 
	{
	
	}

	void FixedUpdate () 
	{
		// angleVelocity is in degrees per second; the angle accumulates without wrapping.
		angle += angleVelocity * Time.deltaTime;
		transform.rotation = Quaternion.Euler(0, 0, angle);
	}
}
