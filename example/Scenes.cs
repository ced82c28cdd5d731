// The start's scenes: it plays Unity's part in building them. Each scene's objects are made by
// name, every public GameObject field of a script gets the object named after it, and each button
// gets the script's handler.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	/// <summary>
	/// A hold-style button: press and release reach the script as a touch down and up would.
	/// </summary>
	public class HoldButton : Component
	{
		public Action press;
		public Action release;
	}

	public static class Scenes
	{
		public static void Register ()
		{
			// The main menu's script is not part of this code: the scene is empty.
			Engine.Register ("MainMenu", () => { });
			Engine.Register ("Garage", Garage);
			Engine.Register ("LevelSelect", LevelSelect);
			Engine.Register ("Map", Map);
		}

		/// <summary>
		/// The loaded scene's object of that name, active or not, else null.
		/// </summary>
		public static GameObject Named (string name)
		{
			foreach (GameObject item in Engine.Objects) {
				if (item.name == name) {
					return item;
				}
			}
			return null;
		}

		static void Garage ()
		{
			CarSelection selection = new GameObject ("CarSelection").AddComponent<CarSelection> ();
			new GameObject ("Car");
			Button ("btnSelect", selection.Select);
			new GameObject ("LockImage");
			Button ("btnUnlock", selection.UnlockCar);
			Text ("txtPrice");
			Text ("txtRemainingStars");
			Button ("btnNext", selection.Next);
			Button ("btnPrevious", selection.Previous);
			Wire (selection);
		}

		static void LevelSelect ()
		{
			LevelSelectMenu menu = new GameObject ("LevelSelectMenu").AddComponent<LevelSelectMenu> ();
			LevelStatus status = new GameObject ("LevelStatus").AddComponent<LevelStatus> ();
			GameObject loadScreen = new GameObject ("LoadScreen");
			for (int page = 1; page <= 5; page++) {
				new GameObject ("Panel" + page);
			}
			for (int level = 1; level <= 20; level++) {
				for (int star = 1; star <= 3; star++) {
					new GameObject ("Level" + level + "Star" + star);
				}
				new GameObject ("Level" + level + "Lock");
				Button ("Level" + level + "Btn", (Action)Delegate.CreateDelegate (typeof (Action), menu, "Level" + level));
			}
			Button ("btnLeft", menu.btnLeft);
			Button ("btnRight", menu.btnRight);
			loadScreen.SetActive (false);
			Named ("Level1Lock").SetActive (false);
			Wire (menu);
			Wire (status);
		}

		static void Map ()
		{
			Functions functions = new GameObject ("Functions").AddComponent<Functions> ();
			GameObject car = new GameObject ("Car");
			car.AddComponent<Rigidbody> ();
			Drift drift = car.AddComponent<Drift> ();
			for (int level = 1; level <= 20; level++) {
				GameObject start = new GameObject ("StartPoint" + level);
				start.transform.position = new Vector3 (level * 100, 0, level * 50);
				start.transform.rotation = Quaternion.Euler (0, level * 17, 0);
			}
			for (int level = 1; level <= 20; level++) {
				new GameObject ("Finish" + level);
			}
			foreach (string name in new[] { "Star1", "Star2", "Star3", "StarL1", "StarL2", "StarL3", "LevelCompletePanel", "GameOverPanel", "PausePanel", "buttonsBG" }) {
				new GameObject (name);
			}
			GameObject loadScreen = new GameObject ("LoadScreen");
			new GameObject ("ScoreText").AddComponent<TextMesh> ();
			Text ("txtTimer");
			Text ("txtLevel");
			Text ("txtTargetScore");
			Text ("txtScore");
			Button ("btnSound", functions.btnSound);
			Button ("btnPause", functions.btnPause);
			Button ("btnNextLevel", functions.NextLevel);
			Button ("btnRestart", functions.RestartLevel);
			Button ("btnHome", functions.btnHome);
			HoldButton hold = Button ("btnDrift", () => { }).AddComponent<HoldButton> ();
			hold.press = functions.btnPress;
			hold.release = functions.btnNotPress;
			loadScreen.SetActive (false);
			foreach (string name in new[] { "StarL1", "StarL2", "StarL3" }) {
				Named (name).SetActive (false);
			}
			Wire (functions);
			Wire (drift);
			functions.Cars = car;
		}

		static GameObject Button (string name, Action click)
		{
			GameObject item = new GameObject (name);
			item.AddComponent<Button> ().onClick.AddListener (click);
			return item;
		}

		static void Text (string name)
		{
			new GameObject (name).AddComponent<Text> ();
		}

		static void Wire (MonoBehaviour script)
		{
			foreach (FieldInfo field in script.GetType ().GetFields ()) {
				if (field.FieldType == typeof (GameObject)) {
					field.SetValue (script, Named (field.Name));
				}
			}
		}
	}
}
