/*
 * Keeps the camera's x at a fixed offset from the Player while play runs, and turns the game-over
 * signal into UI. When PlayerMove sets VariableStatic.intiateGameOver, the next Update spawns the
 * gameOver prefab at the camera, fills the score and best labels and clears the flag, so this runs
 * once per game over. An interstitial ad is requested at Start and shown on some game overs.
 */
using UnityEngine;

using GoogleMobileAds.Api;
public class CameraTracksPlayer : MonoBehaviour {
	public GameObject gameOver;
	public GameObject txtScoreGameOver;
	public GameObject Warning;
	public GameObject gameOverClone;
	public GameObject ScoreGameOVer;
	public GameObject BestGameOVer;

	private Transform player;
	private float offsetX;

	public static InterstitialAd interstitial;
	/// <summary>
	/// The counter is static, so it survives scene loads. It starts at 3, so the first game over
	/// shows the ad and leaves it at 1, and ads then fall on the 1st, 4th and 7th game overs. An ad
	/// that has not loaded is skipped but still resets the count.
	/// </summary>
	public static int ADIn = 3;
	
	void Start () {
		RequestInterstitial();
		Camera.main.aspect = 5.0f/3.0f;
		GameObject objPlayer = GameObject.FindGameObjectWithTag("Player");
		if(objPlayer == null){
			Debug.LogError("Couldn't find an object with tag 'Player'!");
			return;
		}
		player = objPlayer.transform;
		offsetX = transform.position.x - player.position.x;
		VariableStatic.intiateGameOver = false;

		ScoreGameOVer.GetComponent<UILabel> ().text = string.Empty;
		BestGameOVer.GetComponent<UILabel> ().text = string.Empty;
	}
	void Update () {
		if(player != null )
		{
			if(!VariableStatic.gameOver)
			{
				Vector3 position = transform.position;
				position.x = player.position.x + offsetX;
				transform.position = position;
			}
			
			if(VariableStatic.intiateGameOver){
				Vector3 position = transform.position;
				position.z = 0;
				Instantiate(gameOver,position,Quaternion.identity);
				VariableStatic.intiateGameOver = false;
				ScoreGameOVer.GetComponent<UILabel> ().text = string.Empty + Score.score ;
				BestGameOVer.GetComponent<UILabel> ().text = string.Empty + Score.highScore ;
				if(ADIn >= 3 ){
					ADIn = 0;
					if (interstitial.IsLoaded()) {
						interstitial.Show();
					}
				}
				ADIn ++ ;
			}
		}

		if (Input.GetKeyDown (KeyCode.Escape)){
			if(VariableStatic.gameOver){
				Time.timeScale = 1 ;
				Application.LoadLevel("Menu");
			}
		}
	}

	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);
		// Load an interstitial ad
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}
}
