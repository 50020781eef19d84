/*
 * Lands the player on a wheel: entering a trigger tagged BoxScore while the game runs scores a
 * point, releases the wheel to physics and ends the jump.
 */
using UnityEngine;

public class PlayerBoxScore : MonoBehaviour {
	
	public GameObject objAudioScore;
	PlayerMove playerParent;
	// Use this for initialization
	void Start () {
		playerParent = transform.GetComponentInParent<PlayerMove>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D collision){
		if (collision.collider.tag == "Duong") {
			Debug.Log ("Va cham Duong");
		}
			
	}

	void OnTriggerEnter2D(Collider2D collider)
	{
		if (!VariableStatic.gameOver && collider.tag == "BoxScore") {
			if(VariableStatic.audioGame){
				objAudioScore.GetComponent <AudioSource>().Play();
			}
			collider.gameObject.transform.GetComponentInParent<WheelOscillate>().Oscillate = false;
			collider.gameObject.transform.GetComponentInParent<WheelOscillate>().GetComponent<Rigidbody2D>().isKinematic = false;
			Score.AddPoint ();
			// Ending the jump resets speed to the base value and stops gravity, so the next jump
			// again starts from base plus PlayerMove's delta. The player is then snapped to the
			// wheel's x at the starting height.
			playerParent.velocity = VariableStatic.velocity;
			playerParent.onGravity = false;
			VariableStatic.enableClick = true;
			playerParent.animator.enabled = true;
			Vector3 lv = playerParent.transform.position;
			lv.x = collider.transform.position.x;
			lv.y = VariableStatic.posYplayer;
			playerParent.transform.position = lv;
		}
	}
}
