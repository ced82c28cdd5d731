/*
 * Runs one timed drift level in the Map scene, along with the buttons around it. Start reads the
 * level from the PlayerPrefs key CurrentLevel, clears the score and completion flags, and calls
 * the matching LoadLevelN. That method sets the time limit and star thresholds, places the car,
 * leaves one finish object active and fills the HUD texts. Update then counts the timer down,
 * lights stars as the score read from MainScore passes each threshold, and freezes time on timeout
 * or once LevelComplete reads "True", saving completion and the best star count. PlayerPrefs is
 * the only channel this class uses to share state with other components.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start and every LoadLevelN dereference the panel, star and all twenty Finish fields with no null
/// check, so all of them must be assigned in the Inspector. Of the StartPoint fields, only the one
/// for the current level is ever read.
/// </summary>
public class Functions : MonoBehaviour
{

	/// <summary>
	/// NextLevel shows this just before it loads a scene. RestartLevel and btnHome load scenes
	/// without showing it.
	/// </summary>
	public GameObject LoadScreen;
	/// <summary>
	/// These three HUD objects are looked up by name in Start rather than assigned in the
	/// Inspector. Each needs a Text component, because LoadLevelN and Update call
	/// GetComponent&lt;Text&gt;() on them every time.
	/// </summary>
	GameObject TimerText;
	GameObject LevelNumberText;
	GameObject TargetScoreText;
	/// <summary>
	/// LoadLevelN moves and rotates this root object onto the chosen start point, so everything
	/// under it moves together.
	/// </summary>
	public GameObject Cars;

	/// <summary>
	/// These stars show during play. Start hides them and Update turns each on once its threshold
	/// is met. Nothing turns them off again within a run, so a star that has been earned stays
	/// earned.
	/// </summary>
	public GameObject Star1;
	public GameObject Star2;
	public GameObject Star3;
	/// <summary>
	/// These stars sit on the level-complete panel. Update activates each one whose in-play
	/// counterpart is active. This class never sets their starting state.
	/// </summary>
	public GameObject StarL1;
	public GameObject StarL2;
	public GameObject StarL3;

	/// <summary>
	/// Start hides all three panels, and every scene-changing button except btnHome hides them
	/// again before loading.
	/// </summary>
	public GameObject LevelCompletePanel;
	public GameObject GameOverPanel;
	public GameObject PausePanel;

	/// <summary>
	/// There is one start pose per level. LoadLevelN copies both position and rotation of
	/// StartPointN onto Cars, so the car also faces the way the start point faces.
	/// </summary>
	public GameObject StartPoint1;
	public GameObject StartPoint2;
	public GameObject StartPoint3;
	public GameObject StartPoint4;
	public GameObject StartPoint5;
	public GameObject StartPoint6;
	public GameObject StartPoint7;
	public GameObject StartPoint8;
	public GameObject StartPoint9;
	public GameObject StartPoint10;
	public GameObject StartPoint11;
	public GameObject StartPoint12;
	public GameObject StartPoint13;
	public GameObject StartPoint14;
	public GameObject StartPoint15;
	public GameObject StartPoint16;
	public GameObject StartPoint17;
	public GameObject StartPoint18;
	public GameObject StartPoint19;
	public GameObject StartPoint20;

	/// <summary>
	/// There is one finish object per level. Each LoadLevelN activates its own and deactivates the
	/// other nineteen, so exactly one is live after any level loads.
	/// </summary>
	public GameObject Finish1;
	public GameObject Finish2;
	public GameObject Finish3;
	public GameObject Finish4;
	public GameObject Finish5;
	public GameObject Finish6;
	public GameObject Finish7;
	public GameObject Finish8;
	public GameObject Finish9;
	public GameObject Finish10;
	public GameObject Finish11;
	public GameObject Finish12;
	public GameObject Finish13;
	public GameObject Finish14;
	public GameObject Finish15;
	public GameObject Finish16;
	public GameObject Finish17;
	public GameObject Finish18;
	public GameObject Finish19;
	public GameObject Finish20;

	/// <summary>
	/// Holds the display name, such as "Level 3". Update declares a local with the same name, which
	/// hides this field inside that method.
	/// </summary>
	string LevelNumber;
	/// <summary>
	/// This value is shown on the HUD and written to PlayerPrefs. Update never compares the score
	/// with it; stars depend only on the three megadrift thresholds.
	/// </summary>
	float TargetScore;
	/// <summary>
	/// Seconds remaining. LoadLevelN sets it and Update lowers it every frame.
	/// </summary>
	float Timer;
	/// <summary>
	/// Copy of the PlayerPrefs key MainScore, refreshed at the start of every Update.
	/// </summary>
	float Score;

	/// <summary>
	/// Score thresholds for the first, second and third star, rising within every level. They stay
	/// 0 if no LoadLevelN runs, and then a score of 0 already meets all three.
	/// </summary>
	float megadrift1;
	float megadrift2;
	float megadrift3;

	/// <summary>
	/// Unity calls this once, before the first Update. The order matters: flags and panels are
	/// reset and the text objects found before the level method writes to them.
	/// </summary>
	void Start ()
	{

		// Clearing the flag first matters: a "True" left from the previous run would make the
		// first Update treat the new level as already finished.
		PlayerPrefs.SetString ("LevelComplete", "False");

		// Time.timeScale is global and keeps its value across scene loads. Pause, game over and
		// completion all leave it at 0, so without this a reloaded Map would start frozen.
		Time.timeScale = 1;

		LevelCompletePanel.SetActive (false);
		GameOverPanel.SetActive (false);
		PausePanel.SetActive (false);

		// These lookups must run before any LoadLevelN, because those methods write to these
		// texts. GameObject.Find returns only active objects, so the three HUD texts must be
		// active when the scene starts.
		TimerText = GameObject.Find ("txtTimer");
		LevelNumberText = GameObject.Find ("txtLevel");
		TargetScoreText = GameObject.Find ("txtTargetScore");

		// Zeroing MainScore stops the first Update from lighting stars with a score left over from
		// an earlier run.
		PlayerPrefs.SetFloat ("MainScore", 0);
		Score = 0;

		// Stars start hidden here and Update switches them on as the score rises.
		Star1.SetActive (false);
		Star2.SetActive (false);
		Star3.SetActive (false);

		//LVL 1

		if (PlayerPrefs.GetInt ("CurrentLevel") == 1) {

			// Each block reads CurrentLevel again, and at most one matches a value from 1 to 20.
			// Any other value, including 0 when the key was never set, loads nothing. Timer then
			// stays 0, so the first Update shows the game-over panel at once.
			LoadLevel1 ();
		}

		//LVL 2

		if (PlayerPrefs.GetInt ("CurrentLevel") == 2) {
			
			LoadLevel2 ();
		}//LVL 2

		//LVL 3

		if (PlayerPrefs.GetInt ("CurrentLevel") == 3) {

			LoadLevel3 ();
		}//LVL 3

		//LVL 4

		if (PlayerPrefs.GetInt ("CurrentLevel") == 4) {

			LoadLevel4 ();
		}//LVL 4

		//LVL 5

		if (PlayerPrefs.GetInt ("CurrentLevel") == 5) {

			LoadLevel5 ();
		}//LVL 5

		//LVL 6

		if (PlayerPrefs.GetInt ("CurrentLevel") == 6) {

			LoadLevel6 ();
		}//LVL 6

		//LVL 7

		if (PlayerPrefs.GetInt ("CurrentLevel") == 7) {

			LoadLevel7 ();
		}//LVL 7

		//LVL 8

		if (PlayerPrefs.GetInt ("CurrentLevel") == 8) {

			LoadLevel8 ();
		}//LVL 8

		//LVL 9

		if (PlayerPrefs.GetInt ("CurrentLevel") == 9) {

			LoadLevel9 ();
		}//LVL 9

		//LVL 10

		if (PlayerPrefs.GetInt ("CurrentLevel") == 10) {

			LoadLevel10 ();
		}//LVL 10

		//LVL 11

		if (PlayerPrefs.GetInt ("CurrentLevel") == 11) {

			LoadLevel11 ();
		}//LVL 11

		//LVL 12

		if (PlayerPrefs.GetInt ("CurrentLevel") == 12) {

			LoadLevel12 ();
		}//LVL 12

		//LVL 13

		if (PlayerPrefs.GetInt ("CurrentLevel") == 13) {

			LoadLevel13 ();
		}//LVL 13

		//LVL 14

		if (PlayerPrefs.GetInt ("CurrentLevel") == 14) {

			LoadLevel14 ();
		}//LVL 14

		//LVL 15

		if (PlayerPrefs.GetInt ("CurrentLevel") == 15) {

			LoadLevel15 ();
		}//LVL 15

		//LVL 16

		if (PlayerPrefs.GetInt ("CurrentLevel") == 16) {

			LoadLevel16 ();
		}//LVL 16

		//LVL 17

		if (PlayerPrefs.GetInt ("CurrentLevel") == 17) {

			LoadLevel17 ();
		}//LVL 17

		//LVL 18

		if (PlayerPrefs.GetInt ("CurrentLevel") == 18) {

			LoadLevel18 ();
		}//LVL 18

		//LVL 19

		if (PlayerPrefs.GetInt ("CurrentLevel") == 19) {

			LoadLevel19 ();
		}//LVL 19

		//LVL 20

		if (PlayerPrefs.GetInt ("CurrentLevel") == 20) {

			// Level 20 is the last one. NextLevel sends it to MainMenu instead of advancing.
			LoadLevel20 ();
		}//LVL 20
	}

	/// <summary>
	/// Runs every frame, including while timeScale is 0. That is why the timeout and completion
	/// checks keep firing after the game freezes.
	/// </summary>
	void Update ()
	{

		// Time.deltaTime is scaled by timeScale, so the countdown stops once time is frozen. For
		// example, at 60 frames per second the timer drops by about 0.0167 a frame, and 99.4
		// displays as "99" because "f0" rounds to whole seconds.
		Timer -= 1f*Time.deltaTime;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");

		// The score comes only from MainScore, which Start zeroed. Whatever writes that key drives
		// the stars.
		Score = PlayerPrefs.GetFloat ("MainScore");

		// The comparison uses >=, so a score equal to a threshold counts. In level 1, a score of
		// 150000 lights Star1 (100000) and Star2 (150000) but not Star3 (200000).
		if (Score >= megadrift1) {
			
			Star1.SetActive (true);
		}

		if (Score >= megadrift2) {
			
			Star2.SetActive (true);
		}

		if (Score >= megadrift3) {
			
			Star3.SetActive (true);
		}

		// Timer may overshoot below 0 by one frame's delta. After that, time is frozen and this
		// block runs again every frame, keeping the game-over panel active.
		if (Timer <= 0) {

			Time.timeScale = 0;
			GameOverPanel.SetActive (true);
		}

		// Nothing in this class sets LevelComplete to "True" or back to "False" after Start. Once
		// it reads "True", this block therefore repeats on every later frame.
		if (PlayerPrefs.GetString ("LevelComplete") == "True") {
			
			// Freezing time also stops the timer, so it cannot hit zero afterwards.
			Time.timeScale = 0;
			int CurrentLevel = PlayerPrefs.GetInt ("CurrentLevel");
			// Per-level keys are built from the level number; level 7 gives "LevelNumber7" and
			// "LevelStars7". This local LevelNumber hides the field of the same name.
			string LevelNumber = "LevelNumber" + CurrentLevel;
			string LevelStars = "LevelStars" + CurrentLevel;

			// StarsWon ends as the highest-numbered active star. Every level's thresholds rise, so
			// stars light in order and this number equals the count earned.
			int StarsWon = 0;

			if (Star1.active) {
				StarL1.SetActive (true);
				StarsWon = 1;
			}

			if (Star2.active) {
				StarL2.SetActive (true);
				StarsWon = 2;
			}

			if (Star3.active) {
				StarL3.SetActive (true);
				StarsWon = 3;
			}

			// GetInt returns 0 for a missing key. On a first completion with two stars, 0 < 2
			// holds, so 2 is saved and the panel is not shown that frame. On the next frame 2 < 2
			// fails, so the else branch shows the panel. With no stars, 0 < 0 fails and the panel
			// shows at once. A worse result never overwrites the saved best.
			if (PlayerPrefs.GetInt (LevelStars) < StarsWon) {
				
				// Completed is written in both branches, and again on every frame this block runs.
				PlayerPrefs.SetString (LevelNumber, "Completed");
				PlayerPrefs.SetInt (LevelStars, StarsWon);
			} else {
				PlayerPrefs.SetString (LevelNumber, "Completed");

				// The panel appears only through this branch, which is why a new best shows it one
				// frame later.
				LevelCompletePanel.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Every LoadLevelN follows the same sequence with its own numbers: set the fields, place the
	/// car, leave one finish active, publish to PlayerPrefs and fill the HUD. Level 1 gives 100
	/// seconds, with stars at 100000, 150000 and 200000; the last equals the target.
	/// </summary>
	void LoadLevel1 ()
	{

		LevelNumber = "Level 1";
		TargetScore = 200000;
		Timer = 100f;

		megadrift1 = 100000;
		megadrift2 = 150000;
		megadrift3 = 200000;

		Cars.transform.position = StartPoint1.transform.position;
		Cars.transform.rotation = StartPoint1.transform.rotation;

		// Only this level's finish is left on, so reaching another level's finish is impossible in
		// this run.
		Finish1.SetActive (true);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		// These keys publish the level name, target and starting time. "Timer" keeps the starting
		// value only, because Update never writes the countdown back.
		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		// Concatenating a float gives its default text form, so 200000 displays as "Target:
		// 200000".
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		// Setting the timer text here shows the full time before the first Update overwrites it.
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 2 gives 70 seconds, with stars at 80000, 100000 and 150000, and uses StartPoint2 and
	/// Finish2.
	/// </summary>
	void LoadLevel2 ()
	{

		LevelNumber = "Level 2";
		TargetScore = 150000;
		Timer = 70f;

		megadrift1 = 80000;
		megadrift2 = 100000;
		megadrift3 = 150000;

		Cars.transform.position = StartPoint2.transform.position;
		Cars.transform.rotation = StartPoint2.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (true);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 3 gives 60 seconds, with stars at 150000, 200000 and 250000; the third equals the
	/// target.
	/// </summary>
	void LoadLevel3 ()
	{

		LevelNumber = "Level 3";
		TargetScore = 250000;
		Timer = 60f;

		megadrift1 = 150000;
		megadrift2 = 200000;
		megadrift3 = 250000;

		Cars.transform.position = StartPoint3.transform.position;
		Cars.transform.rotation = StartPoint3.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (true);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 4 gives 120 seconds, with a 500000 target. The first star comes at 50000, a tenth of
	/// the target, and the second at 200000.
	/// </summary>
	void LoadLevel4 ()
	{

		LevelNumber = "Level 4";
		TargetScore = 500000;
		Timer = 120f;

		megadrift1 = 50000;
		megadrift2 = 200000;
		megadrift3 = 500000;

		Cars.transform.position = StartPoint4.transform.position;
		Cars.transform.rotation = StartPoint4.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (true);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 5 gives 150 seconds, with stars at 150000, 300000 and 500000.
	/// </summary>
	void LoadLevel5 ()
	{

		LevelNumber = "Level 5";
		TargetScore = 500000;
		Timer = 150f;

		megadrift1 = 150000;
		megadrift2 = 300000;
		megadrift3 = 500000;

		Cars.transform.position = StartPoint5.transform.position;
		Cars.transform.rotation = StartPoint5.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (true);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 6 gives 70 seconds, with stars at 90000, 130000 and 180000.
	/// </summary>
	void LoadLevel6 ()
	{

		LevelNumber = "Level 6";
		TargetScore = 180000;
		Timer = 70f;

		megadrift1 = 90000;
		megadrift2 = 130000;
		megadrift3 = 180000;

		Cars.transform.position = StartPoint6.transform.position;
		Cars.transform.rotation = StartPoint6.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (true);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 7 uses the same thresholds as level 3 but allows 70 seconds instead of 60.
	/// </summary>
	void LoadLevel7 ()
	{

		LevelNumber = "Level 7";
		TargetScore = 250000;
		Timer = 70f;

		megadrift1 = 150000;
		megadrift2 = 200000;
		megadrift3 = 250000;

		Cars.transform.position = StartPoint7.transform.position;
		Cars.transform.rotation = StartPoint7.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (true);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 8 gives 60 seconds, with stars at 100000, 190000 and 230000.
	/// </summary>
	void LoadLevel8 ()
	{

		LevelNumber = "Level 8";
		TargetScore = 230000;
		Timer = 60f;

		megadrift1 = 100000;
		megadrift2 = 190000;
		megadrift3 = 230000;

		Cars.transform.position = StartPoint8.transform.position;
		Cars.transform.rotation = StartPoint8.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (true);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 9 gives 60 seconds, with stars at 100000, 150000 and 210000.
	/// </summary>
	void LoadLevel9 ()
	{

		LevelNumber = "Level 9";
		TargetScore = 210000;
		Timer = 60f;

		megadrift1 = 100000;
		megadrift2 = 150000;
		megadrift3 = 210000;

		Cars.transform.position = StartPoint9.transform.position;
		Cars.transform.rotation = StartPoint9.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (true);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 10 gives 100 seconds, with stars at 100000, 300000 and 500000.
	/// </summary>
	void LoadLevel10 ()
	{

		LevelNumber = "Level 10";
		TargetScore = 500000;
		Timer = 100f;

		megadrift1 = 100000;
		megadrift2 = 300000;
		megadrift3 = 500000;

		Cars.transform.position = StartPoint10.transform.position;
		Cars.transform.rotation = StartPoint10.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (true);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 11 gives 70 seconds, with stars at 120000, 220000 and 280000.
	/// </summary>
	void LoadLevel11 ()
	{

		LevelNumber = "Level 11";
		TargetScore = 280000;
		Timer = 70f;

		megadrift1 = 120000;
		megadrift2 = 220000;
		megadrift3 = 280000;

		Cars.transform.position = StartPoint11.transform.position;
		Cars.transform.rotation = StartPoint11.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (true);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 12 gives 60 seconds, with stars at 50000, 100000 and 150000.
	/// </summary>
	void LoadLevel12 ()
	{
		LevelNumber = "Level 12";
		TargetScore = 150000;
		Timer = 60f;

		megadrift1 = 50000;
		megadrift2 = 100000;
		megadrift3 = 150000;

		Cars.transform.position = StartPoint12.transform.position;
		Cars.transform.rotation = StartPoint12.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (true);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 13 gives 60 seconds, with stars at 100000, 150000 and 240000.
	/// </summary>
	void LoadLevel13 ()
	{
		LevelNumber = "Level 13";
		TargetScore = 240000;
		Timer = 60f;

		megadrift1 = 100000;
		megadrift2 = 150000;
		megadrift3 = 240000;

		Cars.transform.position = StartPoint13.transform.position;
		Cars.transform.rotation = StartPoint13.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (true);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 14 gives 120 seconds, with stars at 100000, 300000 and 450000.
	/// </summary>
	void LoadLevel14 ()
	{
		LevelNumber = "Level 14";
		TargetScore = 450000;
		Timer = 120f;

		megadrift1 = 100000;
		megadrift2 = 300000;
		megadrift3 = 450000;

		Cars.transform.position = StartPoint14.transform.position;
		Cars.transform.rotation = StartPoint14.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (true);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 15 gives 150 seconds, with the same thresholds as level 10.
	/// </summary>
	void LoadLevel15 ()
	{
		LevelNumber = "Level 15";
		TargetScore = 500000;
		Timer = 150f;

		megadrift1 = 100000;
		megadrift2 = 300000;
		megadrift3 = 500000;

		Cars.transform.position = StartPoint15.transform.position;
		Cars.transform.rotation = StartPoint15.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (true);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 16 gives 70 seconds, with stars at 50000, 100000 and 200000.
	/// </summary>
	void LoadLevel16 ()
	{
		LevelNumber = "Level 16";
		TargetScore = 200000;
		Timer = 70f;

		megadrift1 = 50000;
		megadrift2 = 100000;
		megadrift3 = 200000;

		Cars.transform.position = StartPoint16.transform.position;
		Cars.transform.rotation = StartPoint16.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (true);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 17 allows 200 seconds, the longest limit here, with stars at 100000, 150000 and
	/// 230000.
	/// </summary>
	void LoadLevel17 ()
	{
		LevelNumber = "Level 17";
		TargetScore = 230000;
		Timer = 200f;

		megadrift1 = 100000;
		megadrift2 = 150000;
		megadrift3 = 230000;

		Cars.transform.position = StartPoint17.transform.position;
		Cars.transform.rotation = StartPoint17.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (true);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 18 gives 70 seconds and shows a target of 180000. Its star thresholds are 100000,
	/// 200000 and 280000, so the third star needs more than the displayed target.
	/// </summary>
	void LoadLevel18 ()
	{
		LevelNumber = "Level 18";
		TargetScore = 180000;
		Timer = 70f;

		megadrift1 = 100000;
		megadrift2 = 200000;
		megadrift3 = 280000;

		Cars.transform.position = StartPoint18.transform.position;
		Cars.transform.rotation = StartPoint18.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (true);
		Finish19.SetActive (false);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 19 gives 60 seconds, with stars at 100000, 200000 and 250000.
	/// </summary>
	void LoadLevel19 ()
	{
		LevelNumber = "Level 19";
		TargetScore = 250000;
		Timer = 60f;

		megadrift1 = 100000;
		megadrift2 = 200000;
		megadrift3 = 250000;

		Cars.transform.position = StartPoint19.transform.position;
		Cars.transform.rotation = StartPoint19.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (true);
		Finish20.SetActive (false);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Level 20 gives 100 seconds, with the same thresholds as levels 10 and 15.
	/// </summary>
	void LoadLevel20 ()
	{
		LevelNumber = "Level 20";
		TargetScore = 500000;
		Timer = 100f;

		megadrift1 = 100000;
		megadrift2 = 300000;
		megadrift3 = 500000;

		Cars.transform.position = StartPoint20.transform.position;
		Cars.transform.rotation = StartPoint20.transform.rotation;

		Finish1.SetActive (false);
		Finish2.SetActive (false);
		Finish3.SetActive (false);
		Finish4.SetActive (false);
		Finish5.SetActive (false);
		Finish6.SetActive (false);
		Finish7.SetActive (false);
		Finish8.SetActive (false);
		Finish9.SetActive (false);
		Finish10.SetActive (false);
		Finish11.SetActive (false);
		Finish12.SetActive (false);
		Finish13.SetActive (false);
		Finish14.SetActive (false);
		Finish15.SetActive (false);
		Finish16.SetActive (false);
		Finish17.SetActive (false);
		Finish18.SetActive (false);
		Finish19.SetActive (false);
		Finish20.SetActive (true);

		PlayerPrefs.SetString ("LevelNumber", LevelNumber);
		PlayerPrefs.SetFloat ("TargetScore", TargetScore);
		PlayerPrefs.SetFloat ("Timer", Timer);

		LevelNumberText.GetComponent<Text> ().text = LevelNumber;
		TargetScoreText.GetComponent<Text> ().text = "Target: " + TargetScore;
		TimerText.GetComponent<Text> ().text = Timer.ToString ("f0");
	}

	/// <summary>
	/// Sets the PlayerPrefs key "Drift" to the string "True". Nothing in this class reads that key.
	/// </summary>
	public void btnPress ()
	{
		PlayerPrefs.SetString ("Drift", "True");
	}

	/// <summary>
	/// Sets "Drift" back to "False", the counterpart of btnPress.
	/// </summary>
	public void btnNotPress ()
	{
		PlayerPrefs.SetString ("Drift", "False");
	}

	/// <summary>
	/// Advances CurrentLevel by one and reloads Map. The new scene's Start then reads the new value
	/// and calls the next LoadLevelN.
	/// </summary>
	public void NextLevel ()
	{
		if (PlayerPrefs.GetInt ("CurrentLevel") == 1) {
			
			// For example, from level 1 this stores 2, so the reloaded scene runs LoadLevel2.
			PlayerPrefs.SetInt ("CurrentLevel", 2);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			// The return is essential. Without it, the block for level 2 would now match the value
			// just written, and each later block would advance again, chaining straight to 20 and
			// MainMenu.
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 2) {

			PlayerPrefs.SetInt ("CurrentLevel", 3);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 3) {

			PlayerPrefs.SetInt ("CurrentLevel", 4);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 4) {

			PlayerPrefs.SetInt ("CurrentLevel", 5);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 5) {

			PlayerPrefs.SetInt ("CurrentLevel", 6);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 6) {

			PlayerPrefs.SetInt ("CurrentLevel", 7);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 7) {

			PlayerPrefs.SetInt ("CurrentLevel", 8);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 8) {

			PlayerPrefs.SetInt ("CurrentLevel", 9);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 9) {

			PlayerPrefs.SetInt ("CurrentLevel", 10);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 10) {

			PlayerPrefs.SetInt ("CurrentLevel", 11);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 11) {

			PlayerPrefs.SetInt ("CurrentLevel", 12);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 12) {

			PlayerPrefs.SetInt ("CurrentLevel", 13);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 13) {

			PlayerPrefs.SetInt ("CurrentLevel", 14);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 14) {

			PlayerPrefs.SetInt ("CurrentLevel", 15);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 15) {

			PlayerPrefs.SetInt ("CurrentLevel", 16);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 16) {

			PlayerPrefs.SetInt ("CurrentLevel", 17);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 17) {

			PlayerPrefs.SetInt ("CurrentLevel", 18);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 18) {

			PlayerPrefs.SetInt ("CurrentLevel", 19);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		if (PlayerPrefs.GetInt ("CurrentLevel") == 19) {

			PlayerPrefs.SetInt ("CurrentLevel", 20);
			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("Map");
			return;
		}

		// CurrentLevel stays 20 here, and the call loads MainMenu instead of Map. Any value
		// outside 1 to 20 matches no block, so the call does nothing.
		if (PlayerPrefs.GetInt ("CurrentLevel") == 20) {

			LevelCompletePanel.SetActive (false);
			GameOverPanel.SetActive (false);
			PausePanel.SetActive (false);
			LoadScreen.SetActive (true);
			Application.LoadLevel ("MainMenu");
			return;
		}
	}

	/// <summary>
	/// Reloads Map without touching CurrentLevel. The new scene's Start resets timer, score, stars,
	/// flags and timeScale for the same level.
	/// </summary>
	public void RestartLevel ()
	{
		LevelCompletePanel.SetActive (false);
		GameOverPanel.SetActive (false);
		PausePanel.SetActive (false);
		Application.LoadLevel ("Map");
	}

	/// <summary>
	/// Time.timeScale is not reset here, so a 0 left by pause, timeout or completion carries over
	/// into MainMenu.
	/// </summary>
	public void btnHome ()
	{
		Application.LoadLevel ("MainMenu");
	}

	/// <summary>
	/// Only a timeScale of exactly 1 counts as running. A 0 set by game over or completion also
	/// counts as paused, so pressing sets 1 and hides the pause panel. Update sets it back to 0 on
	/// the next frame while the timeout or completion condition still holds.
	/// </summary>
	public void btnPause ()
	{
		if (Time.timeScale == 1) {
			
			Time.timeScale = 0;
			PausePanel.SetActive (true);
		} else {

			Time.timeScale = 1;
			PausePanel.SetActive (false);
		}
	}

	public void btnSound ()
	{
		
		// A volume of exactly 0 is treated as muted. Muting saves the volume under "AudioVolume",
		// and unmuting restores it from PlayerPrefs.
		if (AudioListener.volume == 0) {
			
			// GetFloat returns 0 for a missing key. If the volume reached 0 without passing
			// through the mute branch, unmuting therefore leaves it at 0.
			AudioListener.volume = PlayerPrefs.GetFloat ("AudioVolume");

			// The button is found by name on every press, so it must be active and have a Button
			// component. White marks sound on; gray marks sound muted.
			GameObject.Find ("btnSound").GetComponent<Button> ().image.color = Color.white;
		} else {
			
			// The current volume must be saved before it is zeroed. Otherwise the unmute branch
			// would have nothing to restore but 0.
			PlayerPrefs.SetFloat ("AudioVolume", AudioListener.volume);
			AudioListener.volume = 0;

			GameObject.Find ("btnSound").GetComponent<Button> ().image.color = Color.gray;
		}
	}
}
