/*
 * Drives the player's jump with hand-written motion. Input sets a flag; FixedUpdate then adds a
 * fixed boost to the velocity, applies gravity while airborne, moves the transform and spawns a
 * new Wheel ahead. PlayerBoxScore ends a jump by resetting velocity and onGravity. Any collision,
 * or a fall below y -4.5, calls GameOver, which hands the body to Rigidbody2D physics and sets
 * VariableStatic.intiateGameOver for CameraTracksPlayer.
 */
using UnityEngine;

public class PlayerMove : MonoBehaviour {

	public Vector3 velocity;
	public Vector3 gravity;
	private Vector3 velocitylead;
	public bool onGravity;
	private bool didFlap;
	public GameObject Wheel;
	public Animator animator;
	public Sprite[] spriterPlayerLead;
	public float offsetXgameOver;
	private float Xmax;
	private float PosXplayerJump;

	public GameObject objAudioJump;
	public GameObject objAudioDie;
	GameObject BtnPause;
	private Vector3 velocityDelta = new Vector3(0.5f,2f,0);
	// Use this for initialization
	void Start () {
		velocityDelta = new Vector3 (0.5f , 2f , 0);
		// Statics outlive scene loads, so these flags are reset here for each new round.
		velocity = VariableStatic.velocity;
		VariableStatic.enableClick = true;
		VariableStatic.gameOver = false;
		VariableStatic.posYplayer = transform.position.y;
		animator = GetComponentInChildren<Animator>();
		if(animator == null){
			Debug.LogError("Didn't find animator!");
		}
		offsetXgameOver = -transform.position.x;
		velocitylead = velocity + velocityDelta;
		// This is the horizontal range of a jump launched at velocitylead: flight time 2·vy/|g|
		// times vx. Base (1.5, 0, 0) plus delta (0.5, 2, 0) gives a launch of (2, 2); if gravity.y
		// were -8, Xmax = 2·2·2/8 = 1.
		Xmax = Mathf.Abs(2 * velocitylead.x * velocitylead.y / gravity.y);
		BtnPause = GameObject.FindGameObjectWithTag("BtnPause");

		Time.timeScale = 1;
	}
	private float timeAgle=0;
	void Update () {
		if (!VariableStatic.gameOver && Time.timeScale == 1) {
			if (Input.GetKeyDown (KeyCode.Space) || Input.GetMouseButtonDown (0)) {
				Vector3 worldpos = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 0));		
				Vector2 touchpos = new Vector2 (worldpos.x, worldpos.y);
				// Taps on the pause button are ignored. enableClick is cleared on takeoff and set
				// again on landing, which blocks a second jump in mid-air.
				if (!BtnPause.GetComponent<BtnPause> ().PositionInRec (touchpos) && VariableStatic.enableClick) {
					if (VariableStatic.audioGame) {
						objAudioJump.GetComponent<AudioSource> ().Play ();
					}
					didFlap = true;
					onGravity = true;
					VariableStatic.enableClick = false;
					PosXplayerJump = transform.position.x;
				}
			}
			if (onGravity) {
				float posxTemp = transform.position.x - PosXplayerJump;
				AnimationJump (posxTemp, 16);
			}
		}

		if (VariableStatic.gameOver) {
			if (transform.rotation.z != -90) {
				// Lerp clamps at t = 1, so the angle reaches -90 degrees about a third of a second
				// after game over and stays there.
				timeAgle += 3f * Time.deltaTime;
				float d = Mathf.Lerp (0, -90, timeAgle);
				transform.rotation = Quaternion.Euler (0, 0, d);
			}
		}

		if (transform.position.y < -4.5f) {
			Vector3 nv = transform.position;
			nv.y = -4.5f;
			nv.x = -8;
			transform.position = nv;
			GameOver ();
			// Stops the rigidbody's fall after the body is snapped to (-8, -4.5).
			GetComponent<Rigidbody2D>().gravityScale = 0;
		}
	}

	void FixedUpdate () {
		
		if(didFlap){
			// didFlap is consumed here, so the boost is added once per jump.
			velocity = velocity + velocityDelta;
			didFlap = false;
			Vector3 position = transform.position;
			position.x += 17f;
			position.y = -1.05f;
			position.z = 0;
			Instantiate(Wheel,position,Quaternion.identity);
		}
		if(onGravity ){
			velocity += gravity * Time.deltaTime;
		}
		if(!VariableStatic.gameOver){
			transform.position += velocity * Time.deltaTime;
		}
	}

	void OnCollisionEnter2D(Collision2D collision)
	{
		GameOver ();
	}

	void spriterJump(Sprite s){
		gameObject.GetComponentInChildren <SpriteRenderer>().sprite = s;
	}

	/// <summary>
	/// Picks frame floor(pos·16/Xmax), capped at 15; pos ≤ 0 leaves the sprite unchanged. With Xmax
	/// 1, pos 0.3 exceeds 4/16 but not 5/16, so frame 4 shows. The array needs at least 16 sprites.
	/// </summary>
	void AnimationJump(float pos, int numberFrame){
		animator.enabled = false;
		if(pos > (15 * Xmax) / numberFrame){
				spriterJump(spriterPlayerLead[15]);
		}else if(pos > (14 * Xmax) / numberFrame){
					spriterJump(spriterPlayerLead[14]);
		}else if(pos > (13 * Xmax) / numberFrame){
					spriterJump(spriterPlayerLead[13]);
		}else if(pos > (12 * Xmax) / numberFrame){
			spriterJump(spriterPlayerLead[12]);
		}else if(pos > (11 * Xmax) / numberFrame){
			spriterJump(spriterPlayerLead[11]);
		}else if(pos > (10 * Xmax) / numberFrame){
			spriterJump(spriterPlayerLead[10]);
		}else if(pos > (9 * Xmax) / numberFrame){
			spriterJump(spriterPlayerLead[9]);
		}else if(pos > (8 * Xmax) / numberFrame){
			spriterJump(spriterPlayerLead[8]);
		}else if(pos > (7 * Xmax) / numberFrame){
			spriterJump(spriterPlayerLead[7]);
		}else if(pos > (6 * Xmax) / numberFrame){
			spriterJump(spriterPlayerLead[6]);
		}else if(pos > (5 * Xmax) / numberFrame){
			spriterJump(spriterPlayerLead[5]);
		}else if(pos > (4 * Xmax) / numberFrame){
			spriterJump(spriterPlayerLead[4]);
		}else if(pos > (3 * Xmax) / numberFrame){
			spriterJump(spriterPlayerLead[3]);
		}else if(pos > (2 * Xmax) / numberFrame){
			spriterJump(spriterPlayerLead[2]);
		}else if(pos > Xmax / numberFrame){
			spriterJump(spriterPlayerLead[1]);
		}else if(pos > 0){
			spriterJump(spriterPlayerLead[0]);
		}
	}
	void GameOver(){
		// This guard makes game over run only once, even while collisions keep arriving.
		if(!VariableStatic.gameOver){
			VariableStatic.gameOver = true ;
			if(VariableStatic.audioGame){
				objAudioDie.GetComponent <AudioSource>().Play();
			}
			velocity = new Vector3(0,0,0);
			onGravity = false;
			GetComponent <Rigidbody2D>().fixedAngle = false;
			GetComponent <Rigidbody2D>().gravityScale = 3;
			Debug.Log ("Game over = " + VariableStatic.gameOver);
				VariableStatic.intiateGameOver =true;
		}
	}
}
