using UnityEngine;

public class BtnShare: BtnParent {

	private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
	private const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";
	private const string linkParameter = "http://www.facebook.com/";
	private const string nameParameter ="I'm playing Game Brave Pengu!";
	/// <summary>
	/// This field is not const, so its initializer runs once when the component is created; the
	/// caption therefore holds Score.score as it was then, not at click time.
	/// </summary>
	private string captionParameter = "My new high score is ! " + Score.score;
	private const string descriptionParameter ="I challenge you to overcome my score";
	private const string pictureParameter = "http://i.imgur.com/LmUc0Ln.png";
	private const string redirectParameter = "http://www.facebook.com/";
	// Use this for initialization
	void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{	
		base.OnMouseDown();
	}
	void OnMouseUp()
	{
		base.OnMouseUp();
		ShareToFacebook(linkParameter, nameParameter, captionParameter, descriptionParameter, pictureParameter, redirectParameter);
	}
	void ShareToFacebook(string linkParameter, string nameParameter, string captionParameter, string descriptionParameter, string pictureParameter, string redirectParameter)
	{
		Application.OpenURL(FACEBOOK_URL + "?app_id=" + FACEBOOK_APP_ID + "&link=" + WWW.EscapeURL(linkParameter) + "&name=" + WWW.EscapeURL(nameParameter) + "&caption=" + WWW.EscapeURL(captionParameter) + "&description=" + WWW.EscapeURL(descriptionParameter) + "&picture=" + WWW.EscapeURL(pictureParameter) + "&redirect_uri=" + WWW.EscapeURL(redirectParameter));
	}	

}
