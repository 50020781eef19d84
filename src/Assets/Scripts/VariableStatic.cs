/*
 * Shared static state that many scripts read and write. The values persist across scene loads, and
 * velocity is the base speed for both the player and the wheels.
 */
using UnityEngine;
public class VariableStatic : MonoBehaviour {
	public static Vector3 velocity = new Vector3 (1.5f , 0 , 0);
	public static bool enableClick = true ;
	public static float posYplayer = -0.8f ;
	public static bool gameOver = false;

	public static bool audioGame = true ;
	public static bool intiateGameOver = false;
	public static bool intiateWarning = false;
	public static bool pause = false;
	public static bool DestroyAudioBg = false;
}
