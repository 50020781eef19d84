// Stand-in for the Unity player: starts at the Menu and plays one command a line from standard input.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Registers the levels and starts at Menu. It then turns each line of standard input into a click,
/// tap, key, pause or a run of Engine steps, printing a status line before the first command and
/// after every one.
/// </summary>
static class Program {
	static void Main() {
		Levels.Register();
		Engine.Start("Menu");
		Report();
		string line;
		// Stops at end of input or once Application.Quit has set Engine.quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(' ');
			// The last word is the name, so "click Play" targets Play. An unknown command or a
			// non-numeric wait changes nothing but still prints a report.
			if (words[0] == "click")
				Levels.Click(words.Last());
			else if (words[0] == "tap")
				Levels.Tap();
			else if (line.Trim() == "key space")
				Engine.Key(KeyCode.Space);
			else if (line.Trim() == "key escape")
				Engine.Key(KeyCode.Escape);
			else if (words[0] == "pause")
				Engine.Pause();
			else if (words[0] == "wait" && int.TryParse(words.Last(), out int frames))
				for (int i = 0; i < frames; i++)
					Engine.Step();
			Report();
		}
	}

	static void Report() {
		Console.WriteLine("> level " + Engine.level + " | score " + Score.score + " | best " + Score.highScore + " | timeScale " + Time.timeScale
			+ " | game over " + VariableStatic.gameOver + " | banner " + BtnPlay.bannerView + " | interstitial " + CameraTracksPlayer.interstitial
			+ " | url " + Engine.url + " | click " + string.Join(", ", Levels.Clickable().Select(g => g.name)));
	}
}
