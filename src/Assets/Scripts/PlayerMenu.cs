using UnityEngine;

public class PlayerMenu : MonoBehaviour {

	private float minY;
	private float maxY;
	int direction = 1;
	float VelocityY = 0.5f;
	Vector3 VelocityMove;
	// Use this for initialization
	void Start () {
		VelocityMove = new Vector3(0.5f,0,0);
		minY = transform.position.x - 0.5f;
		maxY = transform.position.x + 0.5f;
	
	}
	
	// Update is called once per frame
	void Update () {
		VelocityMove.x = direction * VelocityY;
		transform.position += VelocityMove * Time.deltaTime;
		if (transform.position.x < minY) {
			SetpositionMinMax(minY);
		} else if (transform.position.x > maxY) {
			SetpositionMinMax(maxY);
		}
		if(transform.position.x == minY)
		{
			direction = 1;
		}else if(transform.position.x == maxY)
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
