using UnityEngine;

using GoogleMobileAds.Api;
/// <summary>
/// Menu play button that pulses its scale between about 0.6 and 1 and creates the shared banner.
/// </summary>
public class BtnPlay : BtnParent {

	private float scale = 1;
	private int DivTime = 2;
	private bool changeDirection;

	/// <summary>
	/// Static so Resume, Tap, RePlayPause and QuitGame can reach it after scene loads. It is null
	/// until this Start runs.
	/// </summary>
	public static BannerView bannerView;
	// Use this for initialization
	void Start () {
		base.Start();
		RequestBanner();
		bannerView.Show();

	}

	// Update is called once per frame
	void Update () {
		if (scale > 1)
		{
			changeDirection = true;
		}
		if (scale < 0.6f)
		{
			changeDirection = false;
		}
		if (!changeDirection)
		{
			// With DivTime 2 the scale changes 0.5 per second, so one 0.6 to 1 sweep takes about
			// 0.8 s.
			scale +=Time.deltaTime/DivTime;
		}else{
			scale -=Time.deltaTime/DivTime;
		}
		transform.localScale = new Vector3(scale,scale,1);
	
	}
	void OnMouseDown()
	{	
		base.OnMouseDown();
	}
	void OnMouseUp()
	{
		base.OnMouseUp();
		Application.LoadLevel("Guide");
		
	}

	// Create a 320x50 banner at the bottom of the screen.
	private void RequestBanner() {
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
		bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
		
		AdRequest request = new AdRequest.Builder().Build();
		// Load the banner ad
		bannerView.LoadAd(request);
	}
}
