/*
 * Builds the level-select grid from saved progress when the scene starts. Start turns off the
 * buttons for levels 2 to 20, sums the saved per-level star counts into a stored total, then turns
 * back on each level whose previous level is saved as completed and hides its lock. Last, one
 * status method per level reads that level's saved star count and shows zero to three star
 * objects. All state comes from PlayerPrefs keys built from a prefix plus the level number, so the
 * screen shows whatever was saved before this scene loaded.
 */
using UnityEngine;
using UnityEngine.UI;


//THIS SCRIPT CHECKS HOW MANY STARS HAVE BEEN COLLECTED FOR EACH LEVEL AND WHETHER THE USER HAS UNLOCKED THEM

public class LevelStatus : MonoBehaviour {

	//STARS

	//LEVEL 1
	public GameObject Level1Star1;
	/// <summary>
	/// The three star objects of a level are lit as a prefix: a count of n turns on Star1 through
	/// Star n and turns the rest off, so a count of 2 lights Star1 and Star2 and leaves Star3 off.
	/// </summary>
	public GameObject Level1Star2;
	public GameObject Level1Star3;
	//LEVEL 2
	public GameObject Level2Star1;
	public GameObject Level2Star2;
	public GameObject Level2Star3;
	//LEVEL 3
	public GameObject Level3Star1;
	public GameObject Level3Star2;
	public GameObject Level3Star3;
	//LEVEL 4
	public GameObject Level4Star1;
	public GameObject Level4Star2;
	public GameObject Level4Star3;
	//LEVEL 5
	public GameObject Level5Star1;
	public GameObject Level5Star2;
	public GameObject Level5Star3;
	//LEVEL 6
	public GameObject Level6Star1;
	public GameObject Level6Star2;
	public GameObject Level6Star3;
	//LEVEL 7
	public GameObject Level7Star1;
	public GameObject Level7Star2;
	public GameObject Level7Star3;
	//LEVEL 8
	public GameObject Level8Star1;
	public GameObject Level8Star2;
	public GameObject Level8Star3;
	//LEVEL 9
	public GameObject Level9Star1;
	public GameObject Level9Star2;
	public GameObject Level9Star3;
	//LEVEL 10
	public GameObject Level10Star1;
	public GameObject Level10Star2;
	public GameObject Level10Star3;

	//LEVEL 11
	public GameObject Level11Star1;
	public GameObject Level11Star2;
	public GameObject Level11Star3;
	//LEVEL 12
	public GameObject Level12Star1;
	public GameObject Level12Star2;
	public GameObject Level12Star3;
	//LEVEL 13
	public GameObject Level13Star1;
	public GameObject Level13Star2;
	public GameObject Level13Star3;
	//LEVEL 14
	public GameObject Level14Star1;
	public GameObject Level14Star2;
	public GameObject Level14Star3;
	//LEVEL 15
	public GameObject Level15Star1;
	public GameObject Level15Star2;
	public GameObject Level15Star3;
	//LEVEL 16
	public GameObject Level16Star1;
	public GameObject Level16Star2;
	public GameObject Level16Star3;
	//LEVEL 17
	public GameObject Level17Star1;
	public GameObject Level17Star2;
	public GameObject Level17Star3;
	//LEVEL 18
	public GameObject Level18Star1;
	public GameObject Level18Star2;
	public GameObject Level18Star3;
	//LEVEL 19
	public GameObject Level19Star1;
	public GameObject Level19Star2;
	public GameObject Level19Star3;
	//LEVEL 20
	public GameObject Level20Star1;
	public GameObject Level20Star2;
	public GameObject Level20Star3;




	//LOCK IMAGES

	public GameObject Level1Lock;
	/// <summary>
	/// Lock images are only ever hidden by this script, never shown, so a lock keeps its scene
	/// state unless the previous level is saved as completed; Level1Lock is not touched anywhere
	/// here.
	/// </summary>
	public GameObject Level2Lock;
	public GameObject Level3Lock;
	public GameObject Level4Lock;
	public GameObject Level5Lock;
	public GameObject Level6Lock;
	public GameObject Level7Lock;
	public GameObject Level8Lock;
	public GameObject Level9Lock;
	public GameObject Level10Lock;

	public GameObject Level11Lock;
	public GameObject Level12Lock;
	public GameObject Level13Lock;
	public GameObject Level14Lock;
	public GameObject Level15Lock;
	public GameObject Level16Lock;
	public GameObject Level17Lock;
	public GameObject Level18Lock;
	public GameObject Level19Lock;
	public GameObject Level20Lock;





	//PARENT OBJECTS (HOW WE SET UP THE UI FOR EACH LEVEL)
	public GameObject Level1Btn;
	/// <summary>
	/// Level1Btn keeps its scene state, while the buttons for levels 2 to 20 are switched off in
	/// Start and switched back on only by the completion checks, so a level's button appears
	/// exactly when its predecessor is completed.
	/// </summary>
	public GameObject Level2Btn;
	public GameObject Level3Btn;
	public GameObject Level4Btn;
	public GameObject Level5Btn;
	public GameObject Level6Btn;
	public GameObject Level7Btn;
	public GameObject Level8Btn;
	public GameObject Level9Btn;
	public GameObject Level10Btn;

	public GameObject Level11Btn;
	public GameObject Level12Btn;
	public GameObject Level13Btn;
	public GameObject Level14Btn;
	public GameObject Level15Btn;
	public GameObject Level16Btn;
	public GameObject Level17Btn;
	public GameObject Level18Btn;
	public GameObject Level19Btn;
	public GameObject Level20Btn;

	/// <summary>
	/// Starts at 0 and is only added to in Start, so it holds the sum of the saved counts as they
	/// were when this scene loaded.
	/// </summary>
	private int TotalStars;

	private int[] StarStatus = new int[21];
	private string[] LevelCStatus = new string[21];

	// Use this for initialization
	void Start () {
		//INITIALLY MAKE EACH LEVEL BUTTON INACTIVE SO AS TO PREVENT ERRORS LATER DUE TO CHANGES FROM THE PLAYERPREFS DATABASE

		Level2Btn.SetActive(false);
		// Level1Btn is deliberately absent from this list, so the first level needs no completed
		// predecessor to stay visible.
		Level3Btn.SetActive(false);
		Level4Btn.SetActive(false);
		Level5Btn.SetActive(false);
		Level6Btn.SetActive(false);
		Level7Btn.SetActive(false);
		Level8Btn.SetActive(false);
		Level9Btn.SetActive(false);
		Level10Btn.SetActive(false);

		Level11Btn.SetActive(false);
		Level12Btn.SetActive(false);
		Level13Btn.SetActive(false);
		Level14Btn.SetActive(false);
		Level15Btn.SetActive(false);
		Level16Btn.SetActive(false);
		Level17Btn.SetActive(false);
		Level18Btn.SetActive(false);
		Level19Btn.SetActive(false);
		Level20Btn.SetActive(false);

		// Runs i from 1 to 20, matching the level keys. PlayerPrefs.GetInt returns 0 for a key
		// that was never saved, so unplayed levels add nothing; for example saved counts of 3, 2
		// and 1 for levels 1 to 3 and nothing else give TotalStars = 6.
		for (int i = 1; i < 21; i++) {
			TotalStars = TotalStars + PlayerPrefs.GetInt ("LevelStars" + i);

			// The stored total is rewritten on every pass and each write replaces the previous
			// one, so after the loop the key holds the sum over all 20 levels. Because the sum is
			// rebuilt from the per-level counts on each load, it tracks those counts instead of
			// growing across visits.
			PlayerPrefs.SetInt ("TotalStars", TotalStars);
		}


		//CHECK THE PLAYERPREFS DATABASE TO SEE IF EACH LEVEL HAS BEEN COMPLETED BEFORE UNLOCKING THE NEXT ONE
		if ((PlayerPrefs.GetString("LevelNumber1")) == "Completed") {
			Level2Lock.SetActive (false);
			Level2Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber2")) == "Completed") {
			Level3Lock.SetActive (false);
			Level3Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber3")) == "Completed") {
			Level4Lock.SetActive (false);
			Level4Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber4")) == "Completed") {
			Level5Lock.SetActive (false);
			Level5Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber5")) == "Completed") {
			Level6Lock.SetActive (false);
			Level6Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber6")) == "Completed") {
			Level7Lock.SetActive (false);
			Level7Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber7")) == "Completed") {
			Level8Lock.SetActive (false);
			Level8Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber8")) == "Completed") {
			Level9Lock.SetActive (false);
			Level9Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber9")) == "Completed") {
			Level10Lock.SetActive (false);
			Level10Btn.SetActive (true);
		}

		// Completing level 10 unlocks level 11; the blank lines below are layout only and the same
		// one-step rule continues.
		if ((PlayerPrefs.GetString("LevelNumber10")) == "Completed") {
			Level11Lock.SetActive (false);
			Level11Btn.SetActive (true);
		}





		// Levels 11 to 19 follow the same pattern as levels 1 to 9, each completion key unlocking
		// the next level's lock and button.
		if ((PlayerPrefs.GetString("LevelNumber11")) == "Completed") {
			Level12Lock.SetActive (false);
			Level12Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber12")) == "Completed") {
			Level13Lock.SetActive (false);
			Level13Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber13")) == "Completed") {
			Level14Lock.SetActive (false);
			Level14Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber14")) == "Completed") {
			Level15Lock.SetActive (false);
			Level15Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber15")) == "Completed") {
			Level16Lock.SetActive (false);
			Level16Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber16")) == "Completed") {
			Level17Lock.SetActive (false);
			Level17Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber17")) == "Completed") {
			Level18Lock.SetActive (false);
			Level18Btn.SetActive (true);
		}

		if ((PlayerPrefs.GetString("LevelNumber18")) == "Completed") {
			Level19Lock.SetActive (false);
			Level19Btn.SetActive (true);
		}

		// This is the last check. LevelNumber20 is never read, so completing the final level
		// changes nothing further on this screen.
		if ((PlayerPrefs.GetString("LevelNumber19")) == "Completed") {
			Level20Lock.SetActive (false);
			Level20Btn.SetActive (true);
		}




		//IF THE USER HAS COMPLETED THE LEVELS, THEN DISPLAY THE AMOUNT OF STARS THEY EARNED
		Level1Status ();
		// These calls run for all 20 levels whatever the lock checks decided; they set only star
		// objects and never touch buttons or locks, so the earlier steps and these calls can be
		// reordered without changing which levels unlock.
		Level2Status ();
		Level3Status ();
		Level4Status ();
		Level5Status ();

		Level6Status ();
		Level7Status ();
		Level8Status ();
		Level9Status ();
		Level10Status ();

		Level11Status ();
		Level12Status ();
		Level13Status ();
		Level14Status ();
		Level15Status ();

		Level16Status ();
		Level17Status ();
		Level18Status ();
		Level19Status ();
		Level20Status ();

	}

	/// <summary>
	/// Turns level 1's saved star count into visible stars. Every branch sets all three objects, so
	/// the result does not depend on their state in the scene.
	/// </summary>
	void Level1Status(){
		// The key is read again in each condition; nothing writes it in between, so all reads see
		// the same value.
		if (PlayerPrefs.GetInt ("LevelStars1") == 1) {
			Level1Star1.SetActive (true);
			Level1Star2.SetActive (false);
			Level1Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars1") == 2) {
			Level1Star1.SetActive (true);
			Level1Star2.SetActive (true);
			Level1Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars1") == 3) {
			Level1Star1.SetActive (true);
			Level1Star2.SetActive (true);
			Level1Star3.SetActive (true);
		} else {
			// Reached for 0, for a key never saved, for negatives and for anything above 3; a
			// saved 4 therefore shows no stars rather than three.
			Level1Star1.SetActive (false);
			Level1Star2.SetActive (false);
			Level1Star3.SetActive (false);
		}
	}

	/// <summary>
	/// Same mapping for level 2; a saved count of 2 turns Star1 and Star2 on and Star3 off.
	/// </summary>
	void Level2Status(){
		if (PlayerPrefs.GetInt ("LevelStars2") == 1) {
			Level2Star1.SetActive (true);
			Level2Star2.SetActive (false);
			Level2Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars2") == 2) {
			Level2Star1.SetActive (true);
			Level2Star2.SetActive (true);
			Level2Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars2") == 3) {
			Level2Star1.SetActive (true);
			Level2Star2.SetActive (true);
			Level2Star3.SetActive (true);
		} else {
			Level2Star1.SetActive (false);
			Level2Star2.SetActive (false);
			Level2Star3.SetActive (false);
		}
	}

	/// <summary>
	/// Same mapping for level 3, reading LevelStars3; stars are filled here even when level 3 is
	/// still locked.
	/// </summary>
	void Level3Status(){
		if (PlayerPrefs.GetInt ("LevelStars3") == 1) {
			Level3Star1.SetActive (true);
			Level3Star2.SetActive (false);
			Level3Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars3") == 2) {
			Level3Star1.SetActive (true);
			Level3Star2.SetActive (true);
			Level3Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars3") == 3) {
			Level3Star1.SetActive (true);
			Level3Star2.SetActive (true);
			Level3Star3.SetActive (true);
		} else {
			Level3Star1.SetActive (false);
			Level3Star2.SetActive (false);
			Level3Star3.SetActive (false);
		}
	}

	void Level4Status(){
		if (PlayerPrefs.GetInt ("LevelStars4") == 1) {
			Level4Star1.SetActive (true);
			Level4Star2.SetActive (false);
			Level4Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars4") == 2) {
			Level4Star1.SetActive (true);
			Level4Star2.SetActive (true);
			Level4Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars4") == 3) {
			Level4Star1.SetActive (true);
			Level4Star2.SetActive (true);
			Level4Star3.SetActive (true);
		} else {
			Level4Star1.SetActive (false);
			Level4Star2.SetActive (false);
			Level4Star3.SetActive (false);
		}
	}

	/// <summary>
	/// Same mapping for level 5; a saved count of 1 lights only Star1 and hides the other two.
	/// </summary>
	void Level5Status(){
		if (PlayerPrefs.GetInt ("LevelStars5") == 1) {
			Level5Star1.SetActive (true);
			Level5Star2.SetActive (false);
			Level5Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars5") == 2) {
			Level5Star1.SetActive (true);
			Level5Star2.SetActive (true);
			Level5Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars5") == 3) {
			Level5Star1.SetActive (true);
			Level5Star2.SetActive (true);
			Level5Star3.SetActive (true);
		} else {
			Level5Star1.SetActive (false);
			Level5Star2.SetActive (false);
			Level5Star3.SetActive (false);
		}
	}

	void Level6Status(){
		if (PlayerPrefs.GetInt ("LevelStars6") == 1) {
			Level6Star1.SetActive (true);
			Level6Star2.SetActive (false);
			Level6Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars6") == 2) {
			Level6Star1.SetActive (true);
			Level6Star2.SetActive (true);
			Level6Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars6") == 3) {
			Level6Star1.SetActive (true);
			Level6Star2.SetActive (true);
			Level6Star3.SetActive (true);
		} else {
			Level6Star1.SetActive (false);
			Level6Star2.SetActive (false);
			Level6Star3.SetActive (false);
		}
	}

	void Level7Status(){
		if (PlayerPrefs.GetInt ("LevelStars7") == 1) {
			Level7Star1.SetActive (true);
			Level7Star2.SetActive (false);
			Level7Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars7") == 2) {
			Level7Star1.SetActive (true);
			Level7Star2.SetActive (true);
			Level7Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars7") == 3) {
			Level7Star1.SetActive (true);
			Level7Star2.SetActive (true);
			Level7Star3.SetActive (true);
		} else {
			Level7Star1.SetActive (false);
			Level7Star2.SetActive (false);
			Level7Star3.SetActive (false);
		}
	}

	void Level8Status(){
		if (PlayerPrefs.GetInt ("LevelStars8") == 1) {
			Level8Star1.SetActive (true);
			Level8Star2.SetActive (false);
			Level8Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars8") == 2) {
			Level8Star1.SetActive (true);
			Level8Star2.SetActive (true);
			Level8Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars8") == 3) {
			Level8Star1.SetActive (true);
			Level8Star2.SetActive (true);
			Level8Star3.SetActive (true);
		} else {
			Level8Star1.SetActive (false);
			Level8Star2.SetActive (false);
			Level8Star3.SetActive (false);
		}
	}

	void Level9Status(){
		if (PlayerPrefs.GetInt ("LevelStars9") == 1) {
			Level9Star1.SetActive (true);
			Level9Star2.SetActive (false);
			Level9Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars9") == 2) {
			Level9Star1.SetActive (true);
			Level9Star2.SetActive (true);
			Level9Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars9") == 3) {
			Level9Star1.SetActive (true);
			Level9Star2.SetActive (true);
			Level9Star3.SetActive (true);
		} else {
			Level9Star1.SetActive (false);
			Level9Star2.SetActive (false);
			Level9Star3.SetActive (false);
		}
	}

	/// <summary>
	/// Level 10's count comes from LevelStars10, the same key the total in Start reads for i = 10,
	/// so the stars shown and the total agree.
	/// </summary>
	void Level10Status(){
		if (PlayerPrefs.GetInt ("LevelStars10") == 1) {
			Level10Star1.SetActive (true);
			Level10Star2.SetActive (false);
			Level10Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars10") == 2) {
			Level10Star1.SetActive (true);
			Level10Star2.SetActive (true);
			Level10Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars10") == 3) {
			Level10Star1.SetActive (true);
			Level10Star2.SetActive (true);
			Level10Star3.SetActive (true);
		} else {
			Level10Star1.SetActive (false);
			Level10Star2.SetActive (false);
			Level10Star3.SetActive (false);
		}
	}


	/// <summary>
	/// Same mapping for level 11; each of these methods touches only its own level's three objects,
	/// so their call order in Start does not matter.
	/// </summary>
	void Level11Status(){
		if (PlayerPrefs.GetInt ("LevelStars11") == 1) {
			Level11Star1.SetActive (true);
			Level11Star2.SetActive (false);
			Level11Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars11") == 2) {
			Level11Star1.SetActive (true);
			Level11Star2.SetActive (true);
			Level11Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars11") == 3) {
			Level11Star1.SetActive (true);
			Level11Star2.SetActive (true);
			Level11Star3.SetActive (true);
		} else {
			Level11Star1.SetActive (false);
			Level11Star2.SetActive (false);
			Level11Star3.SetActive (false);
		}
	}

	void Level12Status(){
		if (PlayerPrefs.GetInt ("LevelStars12") == 1) {
			Level12Star1.SetActive (true);
			Level12Star2.SetActive (false);
			Level12Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars12") == 2) {
			Level12Star1.SetActive (true);
			Level12Star2.SetActive (true);
			Level12Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars12") == 3) {
			Level12Star1.SetActive (true);
			Level12Star2.SetActive (true);
			Level12Star3.SetActive (true);
		} else {
			Level12Star1.SetActive (false);
			Level12Star2.SetActive (false);
			Level12Star3.SetActive (false);
		}
	}

	void Level13Status(){
		if (PlayerPrefs.GetInt ("LevelStars13") == 1) {
			Level13Star1.SetActive (true);
			Level13Star2.SetActive (false);
			Level13Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars13") == 2) {
			Level13Star1.SetActive (true);
			Level13Star2.SetActive (true);
			Level13Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars13") == 3) {
			Level13Star1.SetActive (true);
			Level13Star2.SetActive (true);
			Level13Star3.SetActive (true);
		} else {
			Level13Star1.SetActive (false);
			Level13Star2.SetActive (false);
			Level13Star3.SetActive (false);
		}
	}

	void Level14Status(){
		if (PlayerPrefs.GetInt ("LevelStars14") == 1) {
			Level14Star1.SetActive (true);
			Level14Star2.SetActive (false);
			Level14Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars14") == 2) {
			Level14Star1.SetActive (true);
			Level14Star2.SetActive (true);
			Level14Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars14") == 3) {
			Level14Star1.SetActive (true);
			Level14Star2.SetActive (true);
			Level14Star3.SetActive (true);
		} else {
			Level14Star1.SetActive (false);
			Level14Star2.SetActive (false);
			Level14Star3.SetActive (false);
		}
	}

	void Level15Status(){
		if (PlayerPrefs.GetInt ("LevelStars15") == 1) {
			Level15Star1.SetActive (true);
			Level15Star2.SetActive (false);
			Level15Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars15") == 2) {
			Level15Star1.SetActive (true);
			Level15Star2.SetActive (true);
			Level15Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars15") == 3) {
			Level15Star1.SetActive (true);
			Level15Star2.SetActive (true);
			Level15Star3.SetActive (true);
		} else {
			Level15Star1.SetActive (false);
			Level15Star2.SetActive (false);
			Level15Star3.SetActive (false);
		}
	}

	/// <summary>
	/// Same mapping for level 16; a saved 3 lights all three stars.
	/// </summary>
	void Level16Status(){
		if (PlayerPrefs.GetInt ("LevelStars16") == 1) {
			Level16Star1.SetActive (true);
			Level16Star2.SetActive (false);
			Level16Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars16") == 2) {
			Level16Star1.SetActive (true);
			Level16Star2.SetActive (true);
			Level16Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars16") == 3) {
			Level16Star1.SetActive (true);
			Level16Star2.SetActive (true);
			Level16Star3.SetActive (true);
		} else {
			Level16Star1.SetActive (false);
			Level16Star2.SetActive (false);
			Level16Star3.SetActive (false);
		}
	}

	void Level17Status(){
		if (PlayerPrefs.GetInt ("LevelStars17") == 1) {
			Level17Star1.SetActive (true);
			Level17Star2.SetActive (false);
			Level17Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars17") == 2) {
			Level17Star1.SetActive (true);
			Level17Star2.SetActive (true);
			Level17Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars17") == 3) {
			Level17Star1.SetActive (true);
			Level17Star2.SetActive (true);
			Level17Star3.SetActive (true);
		} else {
			Level17Star1.SetActive (false);
			Level17Star2.SetActive (false);
			Level17Star3.SetActive (false);
		}
	}

	void Level18Status(){
		if (PlayerPrefs.GetInt ("LevelStars18") == 1) {
			Level18Star1.SetActive (true);
			Level18Star2.SetActive (false);
			Level18Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars18") == 2) {
			Level18Star1.SetActive (true);
			Level18Star2.SetActive (true);
			Level18Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars18") == 3) {
			Level18Star1.SetActive (true);
			Level18Star2.SetActive (true);
			Level18Star3.SetActive (true);
		} else {
			Level18Star1.SetActive (false);
			Level18Star2.SetActive (false);
			Level18Star3.SetActive (false);
		}
	}

	void Level19Status(){
		if (PlayerPrefs.GetInt ("LevelStars19") == 1) {
			Level19Star1.SetActive (true);
			Level19Star2.SetActive (false);
			Level19Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars19") == 2) {
			Level19Star1.SetActive (true);
			Level19Star2.SetActive (true);
			Level19Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars19") == 3) {
			Level19Star1.SetActive (true);
			Level19Star2.SetActive (true);
			Level19Star3.SetActive (true);
		} else {
			Level19Star1.SetActive (false);
			Level19Star2.SetActive (false);
			Level19Star3.SetActive (false);
		}
	}

	/// <summary>
	/// Level 20 is the last level handled; its stars follow the same 1, 2 or 3 mapping even though
	/// its completion is never checked in Start.
	/// </summary>
	void Level20Status(){
		if (PlayerPrefs.GetInt ("LevelStars20") == 1) {
			Level20Star1.SetActive (true);
			Level20Star2.SetActive (false);
			Level20Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars20") == 2) {
			Level20Star1.SetActive (true);
			Level20Star2.SetActive (true);
			Level20Star3.SetActive (false);
		} else if (PlayerPrefs.GetInt ("LevelStars20") == 3) {
			Level20Star1.SetActive (true);
			Level20Star2.SetActive (true);
			Level20Star3.SetActive (true);
		} else {
			// Any value other than 1, 2 or 3 clears all three level 20 stars, as with every other
			// level.
			Level20Star1.SetActive (false);
			Level20Star2.SetActive (false);
			Level20Star3.SetActive (false);
		}
	}

}
