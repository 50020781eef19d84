/*
 * Moves a wheel right at the base speed until it is reversed, either by a tap off the pause button
 * while time runs or by a hit on another Wheel. The wheel is destroyed once it falls below y -4.
 */
using UnityEngine;

public class WheelMove : MonoBehaviour {

	GameObject BtnPause;
	public Vector3 velocity = new Vector3(1.5f,0,0); 
	public bool moveRight = true;
	// Use this for initialization
	void Start () {
		velocity = VariableStatic.velocity;
		BtnPause = GameObject.FindGameObjectWithTag("BtnPause");
	}
	
	// Update is called once per frame
	void Update () {
		// Each wheel runs this check in its own Update, so one tap reverses every wheel in the
		// scene.
		if(Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0)){
			Vector3 worldpos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,0));		
			Vector2 touchpos = new Vector2(worldpos.x, worldpos.y);
			
			if(!BtnPause.GetComponent<BtnPause>().PositionInRec(touchpos))
			{
				if(Time.timeScale == 1)
					moveRight = false;
			}
		}
	}
	void FixedUpdate () {
		if(moveRight){
			transform.position += velocity * Time.deltaTime;
		}else{
			transform.position -= velocity * Time.deltaTime;
		}
		
		if(transform.position.y < -4){
			Destroy(this.gameObject);
		}
	}
	
	void OnCollisionEnter2D(Collision2D collision){
		if (collision.collider.tag == "Wheel") {
			moveRight = false;
		}
	}
}
