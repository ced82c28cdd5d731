/*
 * Drives the garage through the command runner and reads back texts, active flags and saved prefs.
 * Each test gets a fresh Game, so prefs start empty and the main menu is loaded. OpenGarage seeds
 * per-level star prefs and spends one frame on LevelSelect before opening Garage. That frame is
 * where TotalStars is written from those prefs, as LevelSelectTests checks, and the garage's star
 * counts depend on it.
 */
using Host;
using UnityEngine;
using Xunit;

public class GarageTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts from the Game constructor's
	/// reset state.
	/// </summary>
	readonly Game game = new Game ();

	/// <summary>
	/// Earns the stars on levels 1, 2, … through the level-select screen, then opens the garage.
	/// </summary>
	void OpenGarage (params int[] stars)
	{
		// Level n gets stars[n - 1]: OpenGarage (3, 3, 3, 3) stores LevelStars1 to LevelStars4 as
		// 3 each, 12 stars in all.
		for (int level = 1; level <= stars.Length; level++) {
			game.Run ("pref LevelStars" + level + " " + stars[level - 1]);
		}
		// Each load is followed by one frame because scripts get Start only on the first frame
		// after their scene is built.
		game.Run ("load LevelSelect", "frames 1", "load Garage", "frames 1");
	}

	void NextCar ()
	{
		// 46 frames, because the first test shows the price still unchanged after 45 frames and
		// changed on the 46th, when the slide ends.
		game.Run ("click btnNext", "frames 46");
	}

	[Fact]
	public void NextAndPreviousSlideTheRowAndChangeTheCarWhenTheSlideEnds ()
	{
		OpenGarage ();
		game.Run ("click btnNext", "frames 45");
		Assert.Equal ("Unlock for 0 Stars", game.Text ("txtPrice"));
		game.Run ("frames 1");
		Assert.Equal ("Unlock for 10 Stars", game.Text ("txtPrice"));
		// One step along the row moves the car 10.81 on z.
		Assert.Equal (10.81f, Scenes.Named ("Car").transform.position.z, 3);

		game.Run ("click btnPrevious", "frames 46");
		Assert.Equal ("Unlock for 0 Stars", game.Text ("txtPrice"));
		Assert.Equal (0f, Scenes.Named ("Car").transform.position.z, 3);

		// A press the other way while the row slides is not taken.
		game.Run ("click btnNext", "frames 46", "click btnNext", "frames 20", "click btnPrevious", "frames 26");
		// The second Next was taken and the Previous 20 frames into its slide was not, so the row
		// ends two steps on: 2 × 10.81 = 21.62, and the price is 15.
		Assert.Equal ("Unlock for 15 Stars", game.Text ("txtPrice"));
		Assert.Equal (21.62f, Scenes.Named ("Car").transform.position.z, 3);
		// The mirror case: Previous from car 3 is taken, and the Next during its slide is dropped.
		game.Run ("click btnPrevious", "frames 20", "click btnNext", "frames 26");
		Assert.Equal ("Unlock for 10 Stars", game.Text ("txtPrice"));
		Assert.Equal (10.81f, Scenes.Named ("Car").transform.position.z, 3);
	}

	[Fact]
	public void TheCarInViewShowsItsLockPriceAndTheStarsLeft ()
	{
		OpenGarage (3, 3, 3, 3);
		// 4 levels × 3 stars = 12, with none spent yet.
		Assert.Equal ("Remaining Stars: 12", game.Text ("txtRemainingStars"));
		Assert.False (game.On ("LockImage"));
		Assert.True (game.Button ("btnSelect").enabled);
		Assert.False (game.On ("btnUnlock"));

		NextCar ();
		Assert.True (game.On ("LockImage"));
		Assert.False (game.Button ("btnSelect").enabled);
		Assert.True (game.On ("btnUnlock"));
		Assert.True (game.On ("txtPrice"));
		Assert.Equal ("Unlock for 10 Stars", game.Text ("txtPrice"));
	}

	[Fact]
	public void UnlockSpendsStarsOnTheCarInView ()
	{
		OpenGarage (3, 3, 3, 3);
		NextCar ();
		// Car 2 costs 10, so 12 − 10 leaves 2 stars, and the UsedStars and RemainingStars prefs
		// are saved.
		game.Run ("click btnUnlock", "frames 1");

		Assert.Equal ("Unlocked", PlayerPrefs.GetString ("Car2"));
		Assert.Equal (10, PlayerPrefs.GetInt ("UsedStars"));
		Assert.Equal (2, PlayerPrefs.GetInt ("RemainingStars"));
		Assert.Equal ("Remaining Stars: 2", game.Text ("txtRemainingStars"));
		Assert.False (game.On ("LockImage"));
		Assert.True (game.Button ("btnSelect").enabled);
	}

	[Fact]
	public void SelectSavesTheCarAndGoesBackToTheMainMenu ()
	{
		// Marking Car2 unlocked beforehand is what enables btnSelect for the second car.
		game.Run ("pref Car2 Unlocked");
		OpenGarage ();
		NextCar ();
		game.Run ("click btnSelect");

		Assert.Equal (2, PlayerPrefs.GetInt ("PlayerCar"));
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeGoesBackToTheMainMenu ()
	{
		OpenGarage ();
		game.Run ("key Escape", "frames 1");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void EachCarCostsFiveStarsMoreAndTheRowStopsAtTheFirstAndLastCar ()
	{
		OpenGarage ();
		// Previous at the first car leaves the row at z = 0.
		game.Run ("click btnPrevious", "frames 46");
		Assert.Equal (0f, Scenes.Named ("Car").transform.position.z);

		// Car n is priced n × 5, from 10 for car 2 up to 50 for car 10; an eleventh Next neither
		// moves the row nor changes the price.
		for (int car = 2; car <= 10; car++) {
			NextCar ();
			Assert.Equal ("Unlock for " + (car * 5) + " Stars", game.Text ("txtPrice"));
		}
		float last = Scenes.Named ("Car").transform.position.z;
		NextCar ();
		Assert.Equal (last, Scenes.Named ("Car").transform.position.z);
		Assert.Equal ("Unlock for 50 Stars", game.Text ("txtPrice"));
	}

	[Fact]
	public void ALockedCarCannotBeSelected ()
	{
		OpenGarage ();
		NextCar ();
		// The handler never runs: Clickable refuses the disabled button and prints the message
		// checked below.
		string said = game.Run ("click btnSelect");

		Assert.Contains ("btnSelect is not clickable", said);
		Assert.Equal (0, PlayerPrefs.GetInt ("PlayerCar"));
		Assert.Equal ("Garage", Application.loadedLevelName);
	}

	[Fact]
	public void APurchaseNeedsAtLeastThePrice ()
	{
		// 9 stars are short of the 10 that car 2 costs, so nothing is spent.
		OpenGarage (3, 3, 3);
		NextCar ();
		game.Run ("click btnUnlock", "frames 1");
		Assert.Equal ("", PlayerPrefs.GetString ("Car2"));
		Assert.Equal (0, PlayerPrefs.GetInt ("UsedStars"));
		Assert.Equal ("Remaining Stars: 9", game.Text ("txtRemainingStars"));

		// Prefs from the first call persist; this call rewrites levels 1 to 3 and adds level 4,
		// giving 3 + 3 + 3 + 1 = 10, exactly the price, which leaves 0.
		OpenGarage (3, 3, 3, 1);
		NextCar ();
		game.Run ("click btnUnlock", "frames 1");
		Assert.Equal ("Unlocked", PlayerPrefs.GetString ("Car2"));
		Assert.Equal ("Remaining Stars: 0", game.Text ("txtRemainingStars"));
	}
}
