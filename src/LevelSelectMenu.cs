using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pages between five menu panels and starts a chosen level. The page number i stays within 1 to 5,
/// and each value shows exactly one panel.
/// </summary>
public class LevelSelectMenu : MonoBehaviour {

	public GameObject LoadScreen;
	public GameObject Panel1;
	public GameObject Panel2;
	public GameObject Panel3;
	public GameObject Panel4;
	public GameObject Panel5;


	/// <summary>
	/// Current page, from 1 to 5. Start sets it to 1, so the screen always opens on the first
	/// panel.
	/// </summary>
	int i;

	// Use this for initialization
	void Start () {
		i = 1;
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame and forces the panel states to match i, so a button only needs to
		// change i. A value outside 1 to 5 would leave the panels as they were.
		if (i == 1) {
			Panel1.SetActive (true);
			Panel2.SetActive (false);
			Panel3.SetActive (false);
			Panel4.SetActive (false);
			Panel5.SetActive (false);
		}
		if (i == 2) {
			Panel1.SetActive (false);
			Panel2.SetActive (true);
			Panel3.SetActive (false);
			Panel4.SetActive (false);
			Panel5.SetActive (false);
		}
		if (i == 3) {
			Panel1.SetActive (false);
			Panel2.SetActive (false);
			Panel3.SetActive (true);
			Panel4.SetActive (false);
			Panel5.SetActive (false);
		}
		if (i == 4) {
			Panel1.SetActive (false);
			Panel2.SetActive (false);
			Panel3.SetActive (false);
			Panel4.SetActive (true);
			Panel5.SetActive (false);
		}
		if (i == 5) {
			Panel1.SetActive (false);
			Panel2.SetActive (false);
			Panel3.SetActive (false);
			Panel4.SetActive (false);
			Panel5.SetActive (true);
		}

		// Escape, which is also the back button on Android, returns to the main menu from any
		// page.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("MainMenu");
		}
	}

	/// <summary>
	/// Steps back one page and stops at 1. Pressing it on the first page leaves i unchanged.
	/// </summary>
	public void btnLeft(){
		if (i > 1 && i <= 5) {
			i--;
		}

		Debug.Log (i.ToString ());

	}
	/// <summary>
	/// Steps forward one page and stops at 5. Pressing it on the last page leaves i unchanged.
	/// </summary>
	public void btnRight(){
		if (i > 0 && i < 5) {
			i++;
		}

		Debug.Log (i.ToString ());
	}

	/// <summary>
	/// Every level handler follows the same steps: show the loading overlay, request the Map scene,
	/// then save the level number. The save line still runs because LoadLevel returns before the
	/// scene switch. The Map scene reads CurrentLevel to know which level to build.
	/// </summary>
	public void Level1(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 1);
	}

	public void Level2(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 2);
	}

	public void Level3(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 3);
	}

	public void Level4(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 4);
	}

	public void Level5(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 5);
	}

	public void Level6(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 6);
	}

	public void Level7(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 7);
	}

	public void Level8(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 8);
	}

	public void Level9(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 9);
	}

	public void Level10(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 10);
	}

	public void Level11(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 11);
	}

	public void Level12(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 12);
	}

	public void Level13(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 13);
	}

	public void Level14(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 14);
	}

	public void Level15(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 15);
	}

	public void Level16(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 16);
	}

	public void Level17(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 17);
	}

	public void Level18(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 18);
	}

	public void Level19(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 19);
	}

	public void Level20(){
		LoadScreen.SetActive (true);
		Application.LoadLevel ("Map");

		PlayerPrefs.SetInt ("CurrentLevel", 20);
	}

}
