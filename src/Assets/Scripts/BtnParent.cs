using UnityEngine;

/// <summary>
/// Base class for sprite buttons: shows Up at start and on release, Down while pressed. Subclasses
/// that declare their own handlers call these explicitly to keep the sprite swap.
/// </summary>
public class BtnParent : MonoBehaviour {
	public Sprite Down;
	public Sprite Up;
	// Use this for initialization
	protected void Start () {
		gameObject.GetComponent<SpriteRenderer>().sprite = Up;
	}
	
	// Update is called once per frame
	protected void Update () {
	
	}
	protected void OnMouseDown()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = Down;
	}
	protected void OnMouseUp()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = Up;
	}
}
