/*
 * Moves an obstacle each physics step: while Oscillate is set it sways sideways on a sine wave,
 * otherwise it drifts along the shared static velocity, reversing once PlayerFly is set by a tap
 * or click or by touching another "Wheel" object. It destroys itself below y = -4. Start finds the
 * player and death-sound objects by tag, and the collision handler relies on both.
 */
using UnityEngine;

public class WheelOscillate : MonoBehaviour 
{
	private float BeginPosx;

	public bool PlayerFly;

	GameObject player_go;
	GameObject objAudioDie;

	float Delta = 0.05f;
	public bool Oscillate = true;
	float WheelMax = 0.07f;
	float WheelMin = 0.04f;
	float ranSin = 3f;


	// Use this for initialization
	void Start()
	{
		BeginPosx = transform.position.x;
		// Per-step sway amplitude, chosen once in [0.04, 0.07) so wheels move out of step.
		Delta = Random.Range (WheelMin,WheelMax);
		ranSin = Random.Range (3f,4f);
	
		player_go = GameObject.FindGameObjectWithTag("Player");

		if (player_go == null) 
		{
			Debug.LogError ("Couldn't find an object with tag 'Player'!");
			return;
		}
		
		objAudioDie = GameObject.FindGameObjectWithTag("audioDie");
		
		if (objAudioDie == null) 
		{
			Debug.LogError ("Couldn't find an object with tag 'audioDie'!");
			return;
		}
	
	}
	
	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Space) || Input.GetMouseButtonDown(0))
		{
			// Input only counts while the game is running, unpaused, and this wheel is not
			// oscillating.
			if(!VariableStatic.gameOver)
			if(Time.timeScale == 1)
			if(Oscillate == false)
			if (PlayerFly == false)
			{
				PlayerFly = true;
			}
		}
		
	}

	void FixedUpdate () 
	{
		if (Oscillate == true)
		{
			Vector3 tempPosition = transform.position;
			
			// The offset is added to the current x each step, so sway accumulates rather than
			// centring on BeginPosx.
			tempPosition.x += Mathf.Sin (Time.time * ranSin) * Delta;
			transform.position = tempPosition;
		}
		else
		{
			if (PlayerFly == false)
			{
				transform.position += VariableStatic.velocity * Time.deltaTime;
			}
			else
			{
				transform.position -= VariableStatic.velocity * Time.deltaTime;
			}
		}

		if (transform.position.y < -4) 
		{
			Destroy(this.gameObject);
		}
		
	}
	
	void OnCollisionEnter2D (Collision2D collision) 
	{
		if (collision.collider.tag == "Wheel")
		{
			if (PlayerFly == false)
			{
				PlayerFly = true;
			}
		}

		if (!VariableStatic.gameOver)
		if (collision.collider.tag == "Wheel")
		{
			if (VariableStatic.audioGame)
			{
				objAudioDie.GetComponent<AudioSource>().Play();
			}
			
			// Only oscillating wheels end the game.
			if (Oscillate == true)
			{
				player_go.GetComponent<PlayerMove>().animator.SetTrigger ("Die");					
				player_go.GetComponent<Rigidbody2D>().fixedAngle = false;
				player_go.GetComponent<Rigidbody2D>().gravityScale = 1;
				VariableStatic.gameOver = true;
				VariableStatic.intiateGameOver = true;
			}
		}
	}
}
