/*
 * Scores drifts for a car by comparing its heading and velocity each frame. While the angle is
 * wide enough and nothing is touching the car, a pending Score climbs in growing tiers. That Score
 * is banked into MainScore either two seconds after it stops growing or when a finish trigger is
 * entered, and any collision throws it away. Start sets the control mode and the level-complete
 * flag.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Drift : MonoBehaviour
{
	public GameObject buttonsBG;
	public GameObject Car;
	public GameObject ScoreText;
	GameObject MainScoreText;
	float Score;
	string drift;
	bool DetectCollision = false;
	float MainScore;
	


	void Start ()
	{
		Time.timeScale = 1;
		PlayerPrefs.SetString ("LevelComplete", "False");

		 MainScoreText = GameObject.Find ("txtScore");
		MainScore = 0;

		drift = "False";
		Score = 0;
		RCC_Settings.Instance.behaviorType = RCC_Settings.BehaviorType.SemiArcade;

		// Modes are checked in this order, so steering wins over tilt and tilt over buttons; if
		// none is set to 1, the RCC steering flags and the buttons panel are left as they were.
		if (PlayerPrefs.GetInt ("SteeringControl") == 1) {
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
			RCC_Settings.Instance.useAccelerometerForSteering = false;

			buttonsBG.SetActive (false);

		} else if (PlayerPrefs.GetInt ("TiltControl") == 1) {
			RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			buttonsBG.SetActive (false);
		} else if (PlayerPrefs.GetInt ("ButtonController") == 1) {
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			buttonsBG.SetActive (true);

		}
	}

	void OnTriggerEnter (Collider Col)
	{

		if (Col.name == "Finish1" || Col.name == "Finish2" || Col.name == "Finish3" || Col.name == "Finish4" || Col.name == "Finish5" || Col.name == "Finish6" || Col.name == "Finish7" || Col.name == "Finish8" || Col.name == "Finish9" || Col.name == "Finish10" || Col.name == "Finish11" || Col.name == "Finish12" || Col.name == "Finish13" || Col.name == "Finish14" || Col.name == "Finish15" || Col.name == "Finish16" || Col.name == "Finish17" || Col.name == "Finish18" || Col.name == "Finish19" || Col.name == "Finish20") {


			// Reaching a finish trigger banks the pending score at once, so any waiting AddScore
			// sees a changed Score and skips.
			MainScore = MainScore + Score;
			MainScoreText.GetComponent <Text> ().text = MainScore.ToString ();
			Score = 0;
			ScoreText.GetComponent <TextMesh> ().text = Score.ToString ("f0");
			PlayerPrefs.SetFloat ("MainScore", MainScore);
			PlayerPrefs.SetString ("LevelComplete", "True");
		}
	}

	void OnCollisionEnter (Collision Col)
	{
		// Any collision discards the pending score, and scoring stays off until OnCollisionExit.
		DetectCollision = true;
		Score = 0;
		ScoreText.GetComponent <TextMesh> ().text = Score.ToString ("f0");
	}

	void OnCollisionExit (Collision Col)
	{
		DetectCollision = false;
	}

	void Update ()
	{
		drift = PlayerPrefs.GetString ("Drift");
	

		if (drift == "True" && DetectCollision == false) {
			Vector3 Heading = Car.transform.forward;
			Heading.y = 0;

			Vector3 Velocity = Car.GetComponent <Rigidbody> ().velocity;
			Velocity.y = 0;

			float angle = Vector3.Angle (Heading, Velocity);
			// Points are only given when the flat heading and the flat velocity differ by more
			// than 15 degrees and less than 165, so driving straight backwards is no drift.
			if (angle > 15 && angle < 165) {

				// The tiers are not exclusive and each test sees the Score just raised: at 2900
				// one frame adds 50, 100 and 200, ending at 3250 with the x4 label.
				if (Score >= 0) {
					Score = Score + 50;
					ScoreText.GetComponent <TextMesh> ().text = Score.ToString ("f0");
				}
				if (Score >= 500) {
					Score = Score + 100;
					ScoreText.GetComponent <TextMesh> ().text = Score.ToString ("f0") + " x2";
				}
				if (Score >= 3000) {
					Score = Score + 200;
					ScoreText.GetComponent <TextMesh> ().text = Score.ToString ("f0") + " x4";
				}
				if (Score >= 8000) {
					Score = Score + 300;
					ScoreText.GetComponent <TextMesh> ().text = Score.ToString ("f0") + " x6";
				}
				if (Score >= 15000) {
					Score = Score + 400;
					ScoreText.GetComponent <TextMesh> ().text = Score.ToString ("f0") + " x8";
				}
				if (Score >= 30000) {
					Score = Score + 500;
					ScoreText.GetComponent <TextMesh> ().text = Score.ToString ("f0") + " x10";
				}

				PlayerPrefs.SetFloat ("PlayerScore", Score);
				// A new AddScore starts on every scoring frame.
				StartCoroutine (AddScore ());

			} else {
			}
		}
		PlayerPrefs.SetFloat ("DriftScore", Score);
	}

	IEnumerator AddScore ()
	{

		// Score rises by at least 50 on each scoring frame, so coroutines from earlier frames of a
		// drift find a higher Score after the wait and do nothing; the one from the last scoring
		// frame banks it.
		float tempscore= Score;

		yield return new WaitForSeconds(2);
		if (Score == tempscore) {
			MainScore = MainScore + Score;
			MainScoreText.GetComponent <Text> ().text = MainScore.ToString ();
			Score = 0;
			ScoreText.GetComponent <TextMesh> ().text = Score.ToString ("f0");
			PlayerPrefs.SetFloat ("MainScore", MainScore);
		}
	}

}
