using UnityEngine;

/// <summary>
/// Holds a Wheel prefab reference and does nothing at runtime.
/// </summary>
public class InstantiateWheel : MonoBehaviour {

	public GameObject Wheel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
