using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pages between five menu panels and starts a chosen level. The page number stays within 1 to 5,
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
	int page;

	// Use this for initialization
	void Start () {
		page = 1;
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame and forces the panel states to match the page, so a button only needs
		// to change it. A value outside 1 to 5 would leave the panels as they were.
		if (page == 1) {
			Panel1.SetActive (true);
			Panel2.SetActive (false);
			Panel3.SetActive (false);
			Panel4.SetActive (false);
			Panel5.SetActive (false);
		}
		if (page == 2) {
			Panel1.SetActive (false);
			Panel2.SetActive (true);
			Panel3.SetActive (false);
			Panel4.SetActive (false);
			Panel5.SetActive (false);
		}
		if (page == 3) {
			Panel1.SetActive (false);
			Panel2.SetActive (false);
			Panel3.SetActive (true);
			Panel4.SetActive (false);
			Panel5.SetActive (false);
		}
		if (page == 4) {
			Panel1.SetActive (false);
			Panel2.SetActive (false);
			Panel3.SetActive (false);
			Panel4.SetActive (true);
			Panel5.SetActive (false);
		}
		if (page == 5) {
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
	/// Steps back one page and stops at 1. On the first page it leaves the page unchanged.
	/// </summary>
	public void btnLeft(){
		if (page > 1 && page <= 5) {
			page--;
		}

		Debug.Log (page.ToString ());

	}
	/// <summary>
	/// Steps forward one page and stops at 5. On the last page it leaves the page unchanged.
	/// </summary>
	public void btnRight(){
		if (page > 0 && page < 5) {
			page++;
		}

		Debug.Log (page.ToString ());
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
