using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for every test, so each test gets a new banner, ADIn set to 3
	/// (the interstitial test's pattern relies on it) and a stored high score of 0.
	/// </summary>
	public GameTests() {
		Levels.Register();
		BtnPlay.bannerView = new BannerView("test", AdSize.Banner, AdPosition.Bottom);
		CameraTracksPlayer.ADIn = 3;
		PlayerPrefs.SetInt("highScore", 0);
	}

	static void Wait(int frames) {
		for (int i = 0; i < frames; i++)
			Engine.Step();
	}

	/// <summary>
	/// Gives the first active object with that name, or null when none is live, which is how tests
	/// check that an object is gone.
	/// </summary>
	static GameObject Named(string name) {
		return Engine.Live().FirstOrDefault(g => g.name == name);
	}

	/// <summary>
	/// Looked up by tag on each use, so it finds the new penguin after a level reloads.
	/// </summary>
	static Transform Penguin { get { return GameObject.FindGameObjectWithTag("Player").transform; } }

	static int Plays(string name) {
		return Named(name).GetComponent<AudioSource>().plays;
	}

	/// <summary>
	/// The 300-frame cap stops a run that never ends from hanging; the two extra frames let what
	/// follows game over run before the assertions.
	/// </summary>
	static void PlayUntilGameOver() {
		for (int i = 0; i < 300 && !VariableStatic.gameOver; i++)
			Engine.Step();
		Wait(2);
	}

	static void LandOnFirstWheel() {
		Engine.Start("GamePlay");
		Wait(100);
		Levels.Tap();
		for (int i = 0; i < 100 && Score.score == 0; i++)
			Engine.Step();
	}

	[Fact]
	public void MenuPulsesPlayPacesPenguinAndPlayLoadsGuide() {
		Engine.Start("Menu");
		Transform play = Named("Play").transform, pengu = Named("Pengu").transform;
		// Each extreme starts on the far side of its expected value, so Min and Max can only move
		// toward about 0.6, 1, -0.5 and 0.5.
		float small = 1, large = 0, left = 0, right = 0;
		for (int i = 0; i < 300; i++) {
			Engine.Step();
			small = Math.Min(small, play.localScale.x);
			large = Math.Max(large, play.localScale.x);
			left = Math.Min(left, pengu.position.x);
			right = Math.Max(right, pengu.position.x);
		}
		Assert.InRange(small, 0.59f, 0.6f);
		Assert.InRange(large, 1f, 1.01f);
		Assert.Equal(-0.5f, left);
		Assert.Equal(0.5f, right);
		Assert.Equal(1.6666666f, Camera.main.aspect);
		Assert.Equal("shown", BtnPlay.bannerView.ToString());
		BtnPlay button = play.GetComponent<BtnPlay>();
		// Presses at the screen point of the button's own position; the engine maps it back to the
		// world and presses the box holding it.
		Engine.Press(Camera.main.WorldToScreenPoint(play.position));
		Assert.Same(button.Down, play.GetComponent<SpriteRenderer>().sprite);
		Engine.Release();
		Assert.Same(button.Up, play.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal("Guide", Engine.level);
	}

	[Fact]
	public void QuitOnClickOrEscapeQuitsAndDestroysTheBanner() {
		Engine.Start("Menu");
		Levels.Click("Quit");
		Assert.True(Engine.quit);
		Assert.Equal("destroyed", BtnPlay.bannerView.ToString());
		Engine.Start("Menu");
		// Key sets the key for one frame and steps a second, because Step clears the key after
		// each frame.
		Engine.Key(KeyCode.Escape);
		Assert.True(Engine.quit);
		Assert.Equal("destroyed", BtnPlay.bannerView.ToString());
	}

	[Fact]
	public void GuideTapHidesTheBannerAndLoadsGamePlay() {
		// Cleared first, so the last assertion shows the Guide tap sets it rather than an earlier
		// test.
		VariableStatic.DestroyAudioBg = false;
		Engine.Start("Menu");
		Levels.Click("Play");
		Levels.Tap();
		Assert.Equal("GamePlay", Engine.level);
		Assert.Equal("hidden", BtnPlay.bannerView.ToString());
		Assert.True(VariableStatic.DestroyAudioBg);
	}

	[Fact]
	public void PenguinRunsRightOnItsWheelWithTheCameraBehind() {
		Engine.Start("GamePlay");
		Wait(49);
		Assert.Equal(1.5f, Penguin.position.x, 3);
		Assert.Equal(1.5f, Named("Wheel").transform.position.x, 3);
		Assert.Equal(5f, Camera.main.transform.position.x - Penguin.position.x, 3);
		Assert.Equal(5f / 3f, Camera.main.aspect);
		Assert.NotEqual(5f, Named("BoxScore").transform.position.x);
		Assert.NotEqual(0f, Named("Rim").transform.rotation.z);
	}

	[Fact]
	public void TapMakesThePenguinFlapOnceAndRollsItsWheelBack() {
		Engine.Start("GamePlay");
		Wait(10);
		Levels.Tap();
		PlayerMove move = Penguin.GetComponent<PlayerMove>();
		GameObject[] wheels = GameObject.FindGameObjectsWithTag("Wheel");
		Assert.Equal(4, wheels.Length);
		Assert.InRange(wheels[3].transform.position.x - Penguin.position.x, 16.9f, 17f);
		Assert.Equal(-1.05f, wheels[3].transform.position.y);
		Assert.Equal(2f, move.velocity.x);
		Assert.True(move.onGravity);
		Assert.False(Named("Wheel").GetComponent<WheelMove>().moveRight);
		Assert.Equal(1, Plays("AudioJump"));
		// A second jump input while airborne must add no wheel and play no second jump sound.
		Engine.Key(KeyCode.Space);
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("Wheel").Length);
		Assert.Equal(1, Plays("AudioJump"));
	}

	[Fact]
	public void JumpSpriteFollowsProgressOverSixteenFrames() {
		Engine.Start("GamePlay");
		Engine.Press(new Vector3(400, 300, 0));
		float start = Penguin.position.x, part = 2f / 16;
		PlayerMove move = Penguin.GetComponent<PlayerMove>();
		for (int i = 0; i < 60; i++) {
			Engine.Step();
			// 2 units of travel are split into 16 parts of 0.125: moving 0.3 gives 2.4, ceiling 3,
			// minus 1, frame 2; before moving, -1 clamps to 0, and past 2 units it clamps to 15.
			int frame = Math.Clamp((int)Math.Ceiling((Penguin.position.x - start) / part) - 1, 0, 15);
			Assert.Same(move.spriterPlayerLead[frame], Named("Look").GetComponent<SpriteRenderer>().sprite);
		}
		Assert.False(move.animator.enabled);
	}

	[Fact]
	public void LandingOnAWheelScoresAndTheWheelCarriesThePenguin() {
		LandOnFirstWheel();
		Assert.Equal(1, Score.score);
		Assert.Equal(1, Score.highScore);
		Assert.Equal(1, Plays("AudioScore"));
		WheelOscillate wheel = Named("BoxScore").transform.GetComponentInParent<WheelOscillate>();
		Assert.False(wheel.Oscillate);
		Assert.False(wheel.GetComponent<Rigidbody2D>().isKinematic);
		Assert.Equal(Named("BoxScore").transform.position.x, Penguin.position.x);
		Assert.Equal(-0.1f, Penguin.position.y);
		Assert.True(VariableStatic.enableClick);
		// An unchanged offset after 20 frames shows the wheel carries the penguin.
		float gap = Penguin.position.x - wheel.transform.position.x;
		Wait(20);
		Assert.Equal(gap, Penguin.position.x - wheel.transform.position.x, 3);
		Levels.Tap();
		Assert.True(wheel.PlayerFly);
	}

	[Theory]
	[InlineData(-1)]
	[InlineData(0)]
	[InlineData(80)]
	public void RunEndsWhenWheelsMeetThePenguinFallsOrItsBodyHits(int tapAfter) {
		// A stored best of 7 must survive a run scoring 0.
		PlayerPrefs.SetInt("highScore", 7);
		Engine.Start("GamePlay");
		if (tapAfter >= 0) {
			Wait(tapAfter);
			Levels.Tap();
		}
		PlayUntilGameOver();
		float x = Penguin.position.x;
		Wait(50);
		Assert.Equal(x, Penguin.position.x);
		// A rotation z of -0.7071 is the quaternion of a -90 degree turn about z.
		Assert.Equal(-0.7071f, Penguin.rotation.z, 3);
		Assert.Equal(1, Plays("AudioDie"));
		Assert.Null(Named("Score"));
		Assert.Equal(7, PlayerPrefs.GetInt("highScore", 0));
		Vector3 panel = Named("GameOver(Clone)").transform.position;
		Assert.Equal(Camera.main.transform.position.x, panel.x);
		Assert.Equal(0f, panel.z);
		Assert.Equal("0", Named("ScoreGameOver").GetComponent<UILabel>().text);
		Assert.Equal("7", Named("BestGameOver").GetComponent<UILabel>().text);
		Assert.False(Named("Bg").GetComponent<BoxCollider2D>().enabled);
		// Only the run tapped at frame 0 ends with the penguin exactly at x = -8.
		Assert.Equal(tapAfter == 0, x == -8f);
	}

	[Fact]
	public void InterstitialShowsOnTheFirstGameOverAndEveryThirdAfter() {
		string[] states = new string[4];
		for (int run = 0; run < 4; run++) {
			Engine.Start("GamePlay");
			PlayUntilGameOver();
			states[run] = CameraTracksPlayer.interstitial.ToString();
		}
		Assert.Equal(new[] { "shown", "loaded", "loaded", "shown" }, states);
	}

	[Fact]
	public void AddPointIsIgnoredOnceTheGameIsOver() {
		Score.score = 3;
		VariableStatic.gameOver = true;
		Score.AddPoint();
		Assert.Equal(3, Score.score);
		VariableStatic.gameOver = false;
		Score.AddPoint();
		Assert.Equal(4, Score.score);
	}

	[Fact]
	public void PauseStopsTimeAndResumeOrTheMenuButtonEndsIt() {
		Engine.Start("GamePlay");
		Wait(5);
		Levels.Click("Pause");
		float x = Penguin.position.x;
		Wait(5);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(x, Penguin.position.x);
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Wheel").Length);
		Assert.Equal(0, Plays("AudioJump"));
		Assert.Equal("shown", BtnPlay.bannerView.ToString());
		Assert.False(Named("Bg").GetComponent<BoxCollider2D>().enabled);
		// Escape while paused resumes; a second Escape pauses again.
		Engine.Key(KeyCode.Escape);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Named("Bg").GetComponent<BoxCollider2D>().enabled);
		Assert.Equal("hidden", BtnPlay.bannerView.ToString());
		Engine.Key(KeyCode.Escape);
		Assert.Equal(0f, Time.timeScale);
		Levels.Click("Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Named("Pause").GetComponent<SpriteRenderer>().enabled);
		Assert.Null(Named("PausePanel(Clone)"));
		Engine.Pause();
		Assert.Equal(0f, Time.timeScale);
		Levels.Click("Menu");
		Assert.Equal("Menu", Engine.level);
		// Loading a level through the engine leaves Time.timeScale alone, since only Engine.Start
		// resets it, so this shows the game restores it.
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ReplayFromPauseHidesTheBannerAndRestartsGamePlay() {
		Engine.Start("GamePlay");
		Wait(50);
		Levels.Click("Pause");
		Levels.Click("Replay");
		Assert.Equal("hidden", BtnPlay.bannerView.ToString());
		Assert.Equal(0.03f, Penguin.position.x, 3);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void AfterGameOverReplayKeepsTheBestAndEscapeGoesToMenu() {
		LandOnFirstWheel();
		PlayUntilGameOver();
		Assert.Equal(1, PlayerPrefs.GetInt("highScore", 0));
		Levels.Click("Replay");
		Assert.Equal(0, Score.score);
		Assert.Equal(1, Score.highScore);
		Assert.False(VariableStatic.gameOver);
		PlayUntilGameOver();
		Engine.Key(KeyCode.Escape);
		Assert.Equal("Menu", Engine.level);
	}

	[Fact]
	public void ShareOpensTheFeedDialogWithEscapedParametersAndTheScore() {
		LandOnFirstWheel();
		PlayUntilGameOver();
		// Engine.Start sets Engine.url to null, so this holds only what the Share click opened,
		// form-encoded, with the score 1 ending the caption.
		Levels.Click("Share");
		Assert.Equal("http://www.facebook.com/dialog/feed?app_id=YOUR_FACEBOOK_APP_ID&link=http%3A%2F%2Fwww.facebook.com%2F"
			+ "&name=I%27m+playing+Game+Brave+Pengu!&caption=My+new+high+score+is+!+1"
			+ "&description=I+challenge+you+to+overcome+my+score&picture=http%3A%2F%2Fi.imgur.com%2FLmUc0Ln.png"
			+ "&redirect_uri=http%3A%2F%2Fwww.facebook.com%2F", Engine.url);
	}
}
