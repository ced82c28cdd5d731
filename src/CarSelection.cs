/*
 * Drives a car-picking screen where one Car object slides along z to show the next or previous
 * model, and carno tracks which of the ten is shown. Next and Previous only start a slide. Update
 * moves the car frame by frame, changes carno when the slide ends, and then refreshes the lock
 * display, the price and the star balance. Unlock state and star counts live in PlayerPrefs, which
 * CarLocked rereads every frame, so UnlockCar's writes show on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarSelection : MonoBehaviour
{
	public GameObject Car;
	/// <summary>
	/// Shown car, from 1 to 10; it changes only when a slide finishes in Update, so during a slide
	/// it still names the car being left.
	/// </summary>
	int carno = 1;
	public GameObject btnSelect;
	public GameObject LockImage;
	public GameObject btnUnlock;
	GameObject PriceText;

	/// <summary>
	/// Set by Next and Previous and cleared by Update after 46 frames; at most one is set, since
	/// each button checks the other flag.
	/// </summary>
	bool next;
	bool pre;
	/// <summary>
	/// While sliding, step is the z distance moved this frame and frames counts the frames.
	/// </summary>
	float step;
	float frames;
	int TotalStars;
	int RemainingStars;
	int PriceStar;
	int UsedStars;
	GameObject RemainingStarsText;

	//Car Locked or Unlocked
	bool Car1Locked;
	bool Car2Locked;
	bool Car3Locked;
	bool Car4Locked;
	bool Car5Locked;
	bool Car6Locked;
	bool Car7Locked;
	bool Car8Locked;
	bool Car9Locked;
	bool Car10Locked;

	void Update ()
	{
		if (next == true) {
			frames++;
			step = step + 0.01f;
			// step grows by 0.01 each frame, so the car moves 0.01, 0.02, up to 0.46; over the 46
			// frames that adds up to about 10.81 units along z, the gap one slide covers.
			Car.transform.position = new Vector3 (Car.transform.position.x, Car.transform.position.y, Car.transform.position.z + step);

			if (frames == 46) {
				next = false;
				frames = 0;
				step = 0;
				carno++;
			}
		}
		if (pre == true) {
			frames++;
			// Mirror of the forward slide: step goes negative, so the car moves about 10.81 units
			// back along z.
			step = step - 0.01f;
			Car.transform.position = new Vector3 (Car.transform.position.x, Car.transform.position.y, Car.transform.position.z + step);
			if (frames == 46) {
				pre = false;
				frames = 0;
				step = 0;
				carno--;
			}

		}
		// Both run every frame, after carno may have changed above, so the lock display and price
		// follow the car as soon as a slide ends.
		CarLocked ();
		CheckPrice ();

		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("MainMenu");
		}
		RemainingStarsText.GetComponent <Text> ().text = "Remaining Stars: " + RemainingStars;
	}


	public void Next ()
	{
		// This stops at car 9, because the slide that then starts is what moves carno to 10. A
		// slide back has to end first, as both slides share step and frames.
		if (carno >= 1 && carno <10 && pre == false) {
			next = true;
		}
	}
	
	public void Previous ()
	{
		// Car 1 is the first, so no slide back starts from it, and a forward slide must end first.
		if (carno>1 && next == false) {
			pre = true;
		}
	}

	public void Select ()
	{
		
		// Stores the shown number without checking its lock state here; CarLocked disables the
		// Select button component while the car is locked.
		PlayerPrefs.SetInt ("PlayerCar", carno);
		Application.LoadLevel ("MainMenu");
	}
	
	void Start ()
	{

		// Found once and kept, because GameObject.Find only returns active objects and CarLocked
		// hides this text later.
		PriceText = GameObject.Find("txtPrice");

		TotalStars = PlayerPrefs.GetInt ("TotalStars");
		// The balance is derived, not read: with TotalStars 30 and UsedStars 10 the player has 20
		// stars. Missing keys read as 0.
		RemainingStars = TotalStars - PlayerPrefs.GetInt ("UsedStars");
		UsedStars = PlayerPrefs.GetInt ("UsedStars");


		RemainingStarsText = GameObject.Find ("txtRemainingStars");
		// Car 1 is written as unlocked on every start, so the test below always takes its first
		// branch.
		PlayerPrefs.SetString("Car1", "Unlocked");
		
		if (PlayerPrefs.GetString("Car1") == "Unlocked") {
			
			Car1Locked = false;
		} else {
			Car1Locked = true;
		}

	}

	void CheckPrice ()
	{
		// Car 1 is free, and cars 2 to 10 cost five stars per number, so car 4 costs 20. Any carno
		// outside 1 to 10 keeps the last price.
		if (carno == 1) {
			PriceStar=0;
		}
		if (carno == 2) {
			PriceStar=10;
		}
		if(carno ==3)
		{
			PriceStar=15;
		}

		if(carno ==4)
		{
			PriceStar=20;
		}

		if(carno ==5)
		{
			PriceStar=25;
		}

		if(carno ==6)
		{
			PriceStar=30;
		}

		if(carno ==7)
		{
			PriceStar=35;
		}
		if(carno ==8)
		{
			PriceStar=40;
		}
		if(carno ==9)
		{
			PriceStar=45;
		}
		if(carno ==10)
		{
			PriceStar=50;
		}
		PriceText.GetComponent <Text> ().text = "Unlock for " + PriceStar + " Stars";
	}

	public void UnlockCar ()
	{
		// The player needs at least as many stars as the price, so a balance of 10 buys a 10-star
		// car.
		if (RemainingStars >= PriceStar) {
			// Spending is kept as a running UsedStars total and the balance is recomputed from
			// TotalStars: with 30 total, 10 used and a 15-star car, UsedStars becomes 25 and
			// RemainingStars 5.
			UsedStars = UsedStars + PriceStar;
			PlayerPrefs.SetInt ("UsedStars", UsedStars);
			RemainingStars = TotalStars - UsedStars;
			PlayerPrefs.SetInt ("RemainingStars", RemainingStars);
			
			if (carno == 1) {
				// The PlayerPrefs string is what CarLocked reads each frame, so this write is what
				// swaps the lock display for the Select button.
				PlayerPrefs.SetString ("Car1", "Unlocked");
				Car1Locked = false;
			}
			if (carno == 2) {
				PlayerPrefs.SetString ("Car2", "Unlocked");
				Car2Locked = false;
			}
			if (carno == 3) {
				PlayerPrefs.SetString ("Car3", "Unlocked");
				Car3Locked = false;
			}
			if (carno == 4) {
				PlayerPrefs.SetString ("Car4", "Unlocked");
				Car4Locked = false;
			}
			if (carno == 5) {
				PlayerPrefs.SetString ("Car5", "Unlocked");
				Car5Locked = false;
			}
			if (carno == 6) {
				PlayerPrefs.SetString ("Car6", "Unlocked");
				Car6Locked = false;
			}
			if (carno == 7) {
				PlayerPrefs.SetString ("Car7", "Unlocked");
				Car7Locked = false;
			}
			if (carno == 8) {
				PlayerPrefs.SetString ("Car8", "Unlocked");
				Car8Locked = false;
			}
			if (carno == 9) {
				PlayerPrefs.SetString ("Car9", "Unlocked");
				Car9Locked = false;
			}
			if (carno == 10) {
				PlayerPrefs.SetString ("Car10", "Unlocked");
				Car10Locked = false;
			}

		}
	}
	
	
	// Selected Car Locked or Unlocked
	void CarLocked()
	{
		// Each branch reads the key for the shown car. Anything but the exact string Unlocked,
		// including a key never set, counts as locked, which shows the lock image, unlock button
		// and price and disables the Select button component.
		if (carno == 1)
		{
			if (PlayerPrefs.GetString("Car1") != "Unlocked")
			{
				LockImage.SetActive(true);
				btnSelect.GetComponent<Button>().enabled = false;
				btnUnlock.SetActive(true);
				PriceText.SetActive(true);
			}
			else
			{
				LockImage.SetActive(false);
				btnSelect.GetComponent<Button>().enabled = true;
				btnUnlock.SetActive(false);
				PriceText.SetActive(false);
			}
		}
		
		if (carno == 2)
		{
			if (PlayerPrefs.GetString("Car2") != "Unlocked")
			{
				LockImage.SetActive(true);
				btnSelect.GetComponent<Button>().enabled = false;
				btnUnlock.SetActive(true);
				PriceText.SetActive(true);
			}
			else
			{
				LockImage.SetActive(false);
				btnSelect.GetComponent<Button>().enabled = true;
				btnUnlock.SetActive(false);
				PriceText.SetActive(false);
			}
		}
		
		if (carno == 3)
		{
			if (PlayerPrefs.GetString("Car3") != "Unlocked")
			{
				LockImage.SetActive(true);
				btnSelect.GetComponent<Button>().enabled = false;
				btnUnlock.SetActive(true);
				PriceText.SetActive(true);
			}
			else
			{
				LockImage.SetActive(false);
				btnSelect.GetComponent<Button>().enabled = true;
				btnUnlock.SetActive(false);
				PriceText.SetActive(false);
			}
		}
		
		if (carno == 4)
		{
			if (PlayerPrefs.GetString("Car4") != "Unlocked")
			{
				LockImage.SetActive(true);
				btnSelect.GetComponent<Button>().enabled = false;
				btnUnlock.SetActive(true);
				PriceText.SetActive(true);
			}
			else
			{
				LockImage.SetActive(false);
				btnSelect.GetComponent<Button>().enabled = true;
				btnUnlock.SetActive(false);
				PriceText.SetActive(false);
			}
		}
		
		if (carno == 5)
		{
			if (PlayerPrefs.GetString("Car5") != "Unlocked")
			{
				LockImage.SetActive(true);
				btnSelect.GetComponent<Button>().enabled = false;
				btnUnlock.SetActive(true);
				PriceText.SetActive(true);
			}
			else
			{
				LockImage.SetActive(false);
				btnSelect.GetComponent<Button>().enabled = true;
				btnUnlock.SetActive(false);
				PriceText.SetActive(false);
			}
		}
		
		if (carno == 6)
		{
			if (PlayerPrefs.GetString("Car6") != "Unlocked")
			{
				LockImage.SetActive(true);
				btnSelect.GetComponent<Button>().enabled = false;
				btnUnlock.SetActive(true);
				PriceText.SetActive(true);
			}
			else
			{
				LockImage.SetActive(false);
				btnSelect.GetComponent<Button>().enabled = true;
				btnUnlock.SetActive(false);
				PriceText.SetActive(false);
			}
		}
		
		if (carno == 7)
		{
			if (PlayerPrefs.GetString("Car7") != "Unlocked")
			{
				LockImage.SetActive(true);
				btnSelect.GetComponent<Button>().enabled = false;
				btnUnlock.SetActive(true);
				PriceText.SetActive(true);
			}
			else
			{
				LockImage.SetActive(false);
				btnSelect.GetComponent<Button>().enabled = true;
				btnUnlock.SetActive(false);
				PriceText.SetActive(false);
			}
		}
		
		if (carno == 8)
		{
			if (PlayerPrefs.GetString("Car8") != "Unlocked")
			{
				LockImage.SetActive(true);
				btnSelect.GetComponent<Button>().enabled = false;
				btnUnlock.SetActive(true);
				PriceText.SetActive(true);
			}
			else
			{
				LockImage.SetActive(false);
				btnSelect.GetComponent<Button>().enabled = true;
				btnUnlock.SetActive(false);
				PriceText.SetActive(false);
			}
		}
		
		if (carno == 9)
		{
			if (PlayerPrefs.GetString("Car9") != "Unlocked")
			{
				LockImage.SetActive(true);
				btnSelect.GetComponent<Button>().enabled = false;
				btnUnlock.SetActive(true);
				PriceText.SetActive(true);
			}
			else
			{
				LockImage.SetActive(false);
				btnSelect.GetComponent<Button>().enabled = true;
				btnUnlock.SetActive(false);
				PriceText.SetActive(false);
			}
		}
		
		if (carno == 10)
		{
			if (PlayerPrefs.GetString("Car10") != "Unlocked")
			{
				LockImage.SetActive(true);
				btnSelect.GetComponent<Button>().enabled = false;
				btnUnlock.SetActive(true);
				PriceText.SetActive(true);
			}
			else
			{
				LockImage.SetActive(false);
				btnSelect.GetComponent<Button>().enabled = true;
				btnUnlock.SetActive(false);
				PriceText.SetActive(false);
			}
		}
	}


}
