/*
 * Runs each scripted play session on the Map scene through a Game host, which takes text commands
 * such as pref, load, frames, press, slide, wait, trigger, click, hit and free. After each script,
 * the tests read the results from UI text, active objects, PlayerPrefs, Time.timeScale,
 * AudioListener.volume and RCC_Settings. xUnit builds a new MapTests for each test, so each test
 * gets its own Game. PlayerPrefs values are not reset between Play calls within a test.
 */
using Host;
using UnityEngine;
using Xunit;

public class MapTests
{
	readonly Game game = new Game ();

	void Play (int level)
	{
		// The level is stored as a pref before the Map loads, so the scene sets itself up from it;
		// one frame lets that setup run.
		game.Run ("pref CurrentLevel " + level, "load Map", "frames 1");
	}

	/// <summary>
	/// Holds the drift button while the car slides 30 degrees off its heading for that many
	/// frames, then drives straight and waits until the points are banked and read.
	/// </summary>
	void Drift (int frames)
	{
		// The 2.1 second wait is just past the two seconds without change that banking needs, so
		// the score is banked once this returns.
		game.Run ("press btnDrift", "slide 30", "frames " + frames, "slide 0", "release btnDrift", "wait 2.1");
	}

	[Fact]
	public void ALevelSetsUpFromTheCurrentLevel ()
	{
		game.Run ("load LevelSelect", "frames 1", "click Level1Btn", "frames 1");

		Assert.Equal ("Level 1", game.Text ("txtLevel"));
		Assert.Equal ("Target: 200000", game.Text ("txtTargetScore"));
		Assert.Equal ("100", game.Text ("txtTimer"));
		Transform car = Scenes.Named ("Car").transform;
		Transform start = Scenes.Named ("StartPoint1").transform;
		Assert.Equal (start.position, car.position);
		Assert.Equal (start.rotation, car.rotation);
		// Only the finish gate that matches the current level may be active; Finish2 to Finish20
		// must all stay off.
		Assert.True (game.On ("Finish1"));
		for (int level = 2; level <= 20; level++) {
			Assert.False (game.On ("Finish" + level));
		}
		Assert.False (game.On ("Star1"));
		Assert.False (game.On ("LevelCompletePanel"));
	}

	[Fact]
	public void DriftingScoresPointsThatAreBankedAfterTheDrift ()
	{
		Play (1);
		// Three frames give 150, which is 50 points for each frame of drifting.
		game.Run ("press btnDrift", "slide 30", "frames 3");
		Assert.Equal ("150", game.Text ("ScoreText"));

		game.Run ("slide 0", "frames 10");
		Assert.Equal ("150", game.Text ("ScoreText"));
		game.Run ("wait 2");
		Assert.Equal ("150", game.Text ("txtScore"));
		// Banking moves the pending points into txtScore, resets ScoreText to 0 and saves the
		// total as MainScore.
		Assert.Equal ("0", game.Text ("ScoreText"));
		Assert.Equal (150f, PlayerPrefs.GetFloat ("MainScore"));
	}

	[Fact]
	public void PointsNeedTheDriftButtonAndASlideOfMoreThanFifteenDegrees ()
	{
		Play (1);
		game.Run ("slide 30", "frames 5");
		Assert.Equal ("", game.Text ("ScoreText"));
		game.Run ("press btnDrift", "slide 10", "frames 5");
		Assert.Equal ("", game.Text ("ScoreText"));
		// Holding the button still scores nothing here, so a 180-degree slide does not count
		// either.
		game.Run ("slide 180", "frames 5");
		Assert.Equal ("", game.Text ("ScoreText"));
	}

	[Fact]
	public void TheMultiplierTiersAddTheirBonusOnTheFrameTheyAreReached ()
	{
		Play (1);
		game.Run ("press btnDrift", "slide 30", "frames 9");
		// At 50 a frame, nine frames give 450 with no tier; the tenth frame shows 600 with an x2
		// tier.
		Assert.Equal ("450", game.Text ("ScoreText"));
		game.Run ("frames 1");
		Assert.Equal ("600 x2", game.Text ("ScoreText"));
		game.Run ("frames 16");
		Assert.Equal ("3200 x4", game.Text ("ScoreText"));
	}

	[Fact]
	public void ACollisionClearsTheDriftPointsAndNoneComeWhileTouching ()
	{
		Play (1);
		game.Run ("press btnDrift", "slide 30", "frames 5", "hit");
		// A hit drops the pending 250 to 0, and the five frames that follow add nothing while the
		// car still touches.
		Assert.Equal ("0", game.Text ("ScoreText"));
		game.Run ("frames 5");
		Assert.Equal ("0", game.Text ("ScoreText"));
		// Once the car is freed, one frame of drifting scores 50 again.
		game.Run ("free", "frames 1");
		Assert.Equal ("50", game.Text ("ScoreText"));
	}

	[Fact]
	public void PointsAreBankedOnlyAfterTwoSecondsWithoutChange ()
	{
		Play (1);
		game.Run ("press btnDrift", "slide 30", "frames 5", "slide 0", "wait 1.9");
		Assert.Equal ("", game.Text ("txtScore"));
		// A single extra frame raises the score to 300 and restarts the two-second clock, so 1.9
		// seconds is again too short.
		game.Run ("slide 30", "frames 1", "slide 0", "wait 1.9");
		Assert.Equal ("", game.Text ("txtScore"));
		game.Run ("wait 0.2");
		// The total wait since the last change is now 2.1 seconds, so all 300 points are banked.
		Assert.Equal ("300", game.Text ("txtScore"));
	}

	[Fact]
	public void OnlyAFinishGateBanksTheScoreAndCompletesTheLevel ()
	{
		Play (1);
		game.Run ("press btnDrift", "slide 30", "frames 5", "trigger StartPoint1");
		Assert.Equal ("", game.Text ("txtScore"));
		Assert.Equal ("False", PlayerPrefs.GetString ("LevelComplete"));

		// The finish gate banks the pending 250 at once, with no two-second wait, and marks the
		// level complete.
		game.Run ("trigger Finish1");
		Assert.Equal ("250", game.Text ("txtScore"));
		Assert.Equal ("True", PlayerPrefs.GetString ("LevelComplete"));
	}

	[Fact]
	public void StarsLightAsTheScorePassesTheThresholdsAndTheTimerRunsOut ()
	{
		Play (1);
		game.Run ("wait 10");
		// The level 1 timer starts at 100 and counts down one for each second.
		Assert.Equal ("90", game.Text ("txtTimer"));

		Drift (150);
		Assert.True (game.On ("Star1"));
		Assert.True (game.On ("Star2"));
		Assert.False (game.On ("Star3"));

		// The drift has already used part of the remaining 90 seconds, so this wait runs the timer
		// out.
		game.Run ("wait 90");
		Assert.True (game.On ("GameOverPanel"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void TheFinishGateCompletesTheLevelWithItsStars ()
	{
		game.Run ("load LevelSelect", "frames 1", "click Level1Btn", "frames 1");
		// Drift(175) earns three stars here, while Drift(150) earns two in the other tests.
		Drift (175);
		game.Run ("trigger Finish1", "frames 2");

		Assert.Equal ("Completed", PlayerPrefs.GetString ("LevelNumber1"));
		Assert.Equal (3, PlayerPrefs.GetInt ("LevelStars1"));
		Assert.True (game.On ("LevelCompletePanel"));
		Assert.True (game.On ("StarL3"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void TheBestStarsAreKeptAndNeverLowered ()
	{
		Play (1);
		Drift (150);
		game.Run ("trigger Finish1", "frames 1");
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelStars1"));
		// The stars are saved on the first frame after the gate, but the panel only shows on the
		// next frame.
		Assert.False (game.On ("LevelCompletePanel"));
		game.Run ("frames 1");
		Assert.True (game.On ("LevelCompletePanel"));
		Assert.True (game.On ("StarL2"));
		Assert.False (game.On ("StarL3"));

		// A restart with no drift finishes with fewer stars, yet the saved count stays at 2.
		game.Run ("click btnRestart", "frames 1", "trigger Finish1", "frames 1");
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelStars1"));
		Assert.True (game.On ("LevelCompletePanel"));
	}

	[Fact]
	public void NextLevelRestartAndHomeLeaveTheLevel ()
	{
		Play (1);
		game.Run ("trigger Finish1", "frames 2");
		// The LoadScreen object is fetched before the click and checked for being active after it.
		GameObject loadScreen = Scenes.Named ("LoadScreen");
		game.Run ("click btnNextLevel", "frames 1");
		Assert.True (loadScreen.active);
		Assert.Equal ("Level 2", game.Text ("txtLevel"));
		Assert.Equal ("", PlayerPrefs.GetString ("LevelNumber2"));

		game.Run ("wait 10", "click btnRestart", "frames 1");
		Assert.Equal ("Level 2", game.Text ("txtLevel"));
		// Restart puts level 2 back to its starting time of 70 and sets the time scale back to 1.
		Assert.Equal ("70", game.Text ("txtTimer"));
		Assert.Equal (1, Time.timeScale);

		game.Run ("click btnHome");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void NextLevelOnTheLastLevelGoesToTheMainMenu ()
	{
		Play (20);
		game.Run ("click btnNextLevel");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		// Choosing next level on level 20 loads the main menu and does not move CurrentLevel past
		// 20.
		Assert.Equal (20, PlayerPrefs.GetInt ("CurrentLevel"));
	}

	[Fact]
	public void PauseTogglesAndStopsTheTimer ()
	{
		Play (1);
		game.Run ("click btnPause", "wait 10");
		Assert.True (game.On ("PausePanel"));
		Assert.Equal (0, Time.timeScale);
		// A time scale of 0 stops the countdown, so the ten seconds of waiting leave the timer at
		// 100.
		Assert.Equal ("100", game.Text ("txtTimer"));

		game.Run ("click btnPause", "wait 10");
		Assert.False (game.On ("PausePanel"));
		Assert.Equal ("90", game.Text ("txtTimer"));
	}

	[Fact]
	public void SoundMutesAndComesBack ()
	{
		Play (1);
		game.Run ("click btnSound");
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (Color.gray, game.Button ("btnSound").image.color);

		game.Run ("click btnSound");
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (Color.white, game.Button ("btnSound").image.color);
	}

	[Fact]
	public void TheSavedControlChoiceSetsTheCarControllerAndTheButtons ()
	{
		// Each control pref turns on one mode; the earlier pref is set back to 0 before the next
		// one, because prefs persist across Play calls.
		game.Run ("pref SteeringControl 1");
		Play (1);
		Assert.True (RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.False (RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.False (game.On ("buttonsBG"));

		game.Run ("pref SteeringControl 0", "pref TiltControl 1");
		Play (1);
		Assert.False (RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.True (RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.False (game.On ("buttonsBG"));

		game.Run ("pref TiltControl 0", "pref ButtonController 1");
		Play (1);
		Assert.False (RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.False (RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.True (game.On ("buttonsBG"));
	}
}
