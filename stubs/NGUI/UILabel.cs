// Stand-in for NGUI's label: a behaviour that holds the text it shows.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}
