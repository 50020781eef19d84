using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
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

	static GameObject Named(string name) {
		return Engine.Live().FirstOrDefault(g => g.name == name);
	}

	static Transform Penguin { get { return GameObject.FindGameObjectWithTag("Player").transform; } }

	static int Plays(string name) {
		return Named(name).GetComponent<AudioSource>().plays;
	}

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
		Engine.Press(Camera.main.WorldToScreenPoint(play.position));
		Assert.Same(button.Down, play.GetComponent<SpriteRenderer>().sprite);
		Engine.Release();
		Assert.Same(button.Up, play.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal("Guide", Engine.level);
	}
}
