/*
 * Checks the level-select screen through commands: paging the panels, which levels are locked, the
 * stars shown for each level, the level buttons and Escape. Each test sets prefs first, then loads
 * LevelSelect and runs one frame, so Start lays out panels, locks and stars from those prefs. The
 * page numbers are read from what the clicks print.
 */
using Host;
using UnityEngine;
using Xunit;

public class LevelSelectTests
{
	readonly Game game = new Game ();

	[Fact]
	public void LeftAndRightPageThroughThePanelsAndLogThePage ()
	{
		game.Run ("load LevelSelect", "frames 1");
		Assert.True (game.On ("Panel1"));

		// Run returns the captured console output, so the trimmed text is the page number the menu
		// logs.
		Assert.Equal ("2", game.Run ("click btnRight", "frames 1").Trim ());
		Assert.False (game.On ("Panel1"));
		Assert.True (game.On ("Panel2"));

		Assert.Equal ("1", game.Run ("click btnLeft", "frames 1").Trim ());
		Assert.True (game.On ("Panel1"));
		Assert.False (game.On ("Panel2"));
	}

	[Fact]
	public void ALevelButtonShowsTheLoadScreenAndOpensThatLevel ()
	{
		// A completed level 1 is what makes Level2Btn active and clickable.
		game.Run ("pref LevelNumber1 Completed", "load LevelSelect", "frames 1");
		GameObject loadScreen = Scenes.Named ("LoadScreen");
		Assert.False (loadScreen.active);

		// No frame is run here: Commands.Run loads the pending scene right after the click, so the
		// scene is already Map. The LoadScreen reference still points at the old scene's object.
		game.Run ("click Level2Btn");
		Assert.True (loadScreen.active);
		Assert.Equal (2, PlayerPrefs.GetInt ("CurrentLevel"));
		Assert.Equal ("Map", Application.loadedLevelName);
		game.Run ("frames 1");
		// txtLevel is filled on the Map scene's first frame.
		Assert.Equal ("Level 2", game.Text ("txtLevel"));
	}

	[Fact]
	public void ALevelUnlocksWhenTheOneBeforeIsCompletedAndShowsItsStars ()
	{
		game.Run ("pref LevelNumber1 Completed", "pref LevelStars1 2", "pref LevelStars2 3", "load LevelSelect", "frames 1");

		Assert.False (game.On ("Level1Lock"));
		Assert.False (game.On ("Level2Lock"));
		Assert.True (game.On ("Level2Btn"));
		Assert.True (game.On ("Level3Lock"));
		Assert.False (game.On ("Level3Btn"));
		Assert.True (game.On ("Level1Star1"));
		Assert.True (game.On ("Level1Star2"));
		Assert.False (game.On ("Level1Star3"));
		Assert.True (game.On ("Level2Star3"));
		// 2 stars on level 1 plus 3 on level 2 give TotalStars 5.
		Assert.Equal (5, PlayerPrefs.GetInt ("TotalStars"));
	}

	[Fact]
	public void EscapeGoesBackToTheMainMenu ()
	{
		game.Run ("load LevelSelect", "frames 1", "key Escape", "frames 1");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PagingStopsAtTheFirstAndLastPanel ()
	{
		game.Run ("load LevelSelect", "frames 1");
		// Left on the first panel stays there and prints 1 again.
		Assert.Equal ("1", game.Run ("click btnLeft").Trim ());

		string pages = game.Run ("click btnRight", "click btnRight", "click btnRight", "click btnRight", "click btnRight", "frames 1");
		// Starting from page 1, five Right clicks print 2, 3, 4 and 5, then 5 again at the last
		// panel.
		Assert.Equal ("2 3 4 5 5", string.Join (" ", pages.Split ('\n', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries)));
		Assert.True (game.On ("Panel5"));
		Assert.False (game.On ("Panel4"));
	}

	[Fact]
	public void ALockedLevelCannotBeStarted ()
	{
		game.Run ("load LevelSelect", "frames 1");
		string said = game.Run ("click Level2Btn");

		Assert.Contains ("Level2Btn is not clickable", said);
		Assert.Equal ("LevelSelect", Application.loadedLevelName);
		Assert.Equal (0, PlayerPrefs.GetInt ("CurrentLevel"));
	}

	[Fact]
	public void AStarCountOutsideOneToThreeShowsNoStars ()
	{
		// Both values parse as ints, so they are stored with SetInt and read back by GetInt.
		game.Run ("pref LevelStars1 4", "pref LevelStars2 -1", "load LevelSelect", "frames 1");
		for (int star = 1; star <= 3; star++) {
			Assert.False (game.On ("Level1Star" + star));
			Assert.False (game.On ("Level2Star" + star));
		}
	}
}
