/*
 * Pauses play by setting Time.timeScale to 0, hiding this button's sprite and spawning the
 * pauseParent prefab at the parent's position with z set to 0. A left click inside the button,
 * Escape and the application pausing all run that sequence. Each runs only while the game is not
 * over and time is running, so pause menus never stack.
 */
using UnityEngine;

public class BtnPause : MonoBehaviour {
	
	public GameObject pauseParent;
	private Bounds bound;
	// Use this for initialization
	void Start () {
		bound = gameObject.GetComponent<SpriteRenderer>().sprite.bounds;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0) && !VariableStatic.gameOver) {
			Vector3 worldpos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,0));		
			Vector2 touchpos = new Vector2(worldpos.x, worldpos.y);
			if(PositionInRec(touchpos)){
				if(Time.timeScale == 1){
					Time.timeScale = 0;
					gameObject.GetComponent <SpriteRenderer>().enabled = false;
					Vector3 p = transform.parent.position;
					p.z = 0;
					Instantiate(pauseParent,p,Quaternion.identity);
				}
				
			}
		}
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			if(!VariableStatic.gameOver && Time.timeScale == 1){
						Time.timeScale = 0;
						gameObject.GetComponent <SpriteRenderer>().enabled = false;
						Vector3 p = transform.parent.position;
						p.z = 0;
						Instantiate(pauseParent,p,Quaternion.identity);
			}
		}
	}
	/// <summary>
	/// Runs on pause and on resume alike, because the argument is never read.
	/// </summary>
	void OnApplicationPause (bool pause) {
		if( !VariableStatic.gameOver && Time.timeScale == 1){
			Time.timeScale = 0;
			gameObject.GetComponent <SpriteRenderer>().enabled = false;
			Vector3 p = transform.parent.position;
			p.z = 0;
			Instantiate(pauseParent,p,Quaternion.identity);
		}
	}
	/// <summary>
	/// Strict-edge test against the sprite's bounds centred on this transform. For position (2, 3)
	/// and size (1, 0.5) it accepts x in (1.5, 2.5) and y in (2.75, 3.25), and points exactly on an
	/// edge return false.
	/// </summary>
	public bool PositionInRec(Vector2 pos)
	{
		float xleft = transform.position.x - (bound.size.x/2);
		float xright = transform.position.x + (bound.size.x/2);
		float ybot = transform.position.y - (bound.size.y/2);
		float ytop = transform.position.y + (bound.size.y/2);
		if(xleft < pos.x && pos.x < xright && ybot < pos.y && pos.y < ytop)
			return true;
		return false;
	}
}
