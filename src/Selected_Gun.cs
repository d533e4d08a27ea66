/*
 * Drives a gun-shop entry. When a gun button is pressed, GunSelect shows only that gun's model
 * from the shared AllGuns_ array. It then picks the one gun type flagged on this component and
 * reads that gun's ownership count from PlayerPrefs. An owned gun hides the price and
 * watch-to-unlock buttons, and an unowned one shows its fixed price and a progress fill read from
 * a G-numbered float key. Both OnEnable and GunSelect end by emptying the four stat bars and
 * re-enabling their GunDetails_script components, with all UI reached through the static
 * Ui_Scripts.ui_Scri_ref and a lookup of the object tagged UI.
 */
using UnityEngine;

public class Selected_Gun : MonoBehaviour
{
	/// <summary>
	/// Index into Ui_Scripts.ui_Scri_ref.AllGuns_ of the model to show. It must lie in
	/// 0..AllGuns_.Length-1, or GunSelect throws IndexOutOfRangeException after it has already
	/// hidden every model. For example, gun = 2 with five models leaves only AllGuns_[2] active.
	/// </summary>
	public int gun;
	/// <summary>
	/// Every branch of GunSelect that matches a flag shows this object, and nothing in this class
	/// hides it again.
	/// </summary>
	public GameObject Buy_sprite;
	/// <summary>
	/// GunSelect checks these gun-type flags in exactly this declaration order and acts only on the
	/// first true one, so a second flag set on the same entry is never reached. With no flag set,
	/// GunSelect still swaps the model and resets the stat bars but leaves the buy UI as it was.
	/// </summary>
	public bool Amrifle;
	public bool pdr;
	public bool shotgun2;
	public bool smg;
	public bool shotgun;
	public bool sniper;
	public bool thumper;
	public bool minigun;
	public bool m64c;
	public bool qk;
	public bool cq16;
	public bool slugger;
	public bool carbine;
	public bool scrifle;






	/// <summary>
	/// Runs each time the entry becomes active. Writing 1 to the Amrif key here means the Amrifle
	/// branch of GunSelect reads at least 1 and treats that gun as owned once this has run.
	/// </summary>
	void OnEnable ()
	{


		PlayerPrefs.SetInt ("Amrif", 1);
		// Each bar is reset in three steps: disable its GunDetails_script, empty the sprite fill,
		// then re-enable the script. The off/on toggle makes Unity call the script's OnDisable and
		// OnEnable again, so whatever it does on enable starts from a zero fill instead of the
		// previous gun's value.
		Ui_Scripts.ui_Scri_ref.accuracy.GetComponent<GunDetails_script> ().enabled = false;
		Ui_Scripts.ui_Scri_ref.accuracy.GetComponent<UISprite> ().fillAmount = 0;
		Ui_Scripts.ui_Scri_ref.accuracy.GetComponent<GunDetails_script> ().enabled = true;
		Ui_Scripts.ui_Scri_ref.firerate.GetComponent<GunDetails_script> ().enabled = false;
		Ui_Scripts.ui_Scri_ref.firerate.GetComponent<UISprite> ().fillAmount = 0;
		Ui_Scripts.ui_Scri_ref.firerate.GetComponent<GunDetails_script> ().enabled = true;
		Ui_Scripts.ui_Scri_ref.reloadtime.GetComponent<GunDetails_script> ().enabled = false;
		Ui_Scripts.ui_Scri_ref.reloadtime.GetComponent<UISprite> ().fillAmount = 0;
		Ui_Scripts.ui_Scri_ref.reloadtime.GetComponent<GunDetails_script> ().enabled = true;
		Ui_Scripts.ui_Scri_ref.magazine.GetComponent<GunDetails_script> ().enabled = false;
		Ui_Scripts.ui_Scri_ref.magazine.GetComponent<UISprite> ().fillAmount = 0;
		Ui_Scripts.ui_Scri_ref.magazine.GetComponent<GunDetails_script> ().enabled = true;

		// The price button starts hidden, and GunSelect shows it again only for an unowned gun.
		Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);

	



	}


	/// <summary>
	/// Public with no arguments, so it can serve as a button handler. The order matters: models are
	/// swapped and Guns_sprites is called before the ownership branch, and the stat bars are reset
	/// last so they restart for the newly shown gun.
	/// </summary>
	public void GunSelect ()
	
	{

		// Hide every model first so that exactly one, AllGuns_[gun], is active afterwards.
		for (int i = 0; i < Ui_Scripts.ui_Scri_ref.AllGuns_.Length; i++) {
			Ui_Scripts.ui_Scri_ref.AllGuns_ [i].SetActive (false);
		}

		Ui_Scripts.ui_Scri_ref.AllGuns_ [gun].SetActive (true);
		Ui_Scripts.ui_Scri_ref.Guns_sprites ();

		// PlayerPrefs.GetInt returns 0 for a key never written, so a gun counts as owned only once
		// its key holds 1 or more. When owned, ureGunselectionWrong is set to true and both
		// purchase buttons are hidden. When unowned, it is set to false and the price button, its
		// label and the watch button are filled in.
		if (Amrifle) {
			
			if (PlayerPrefs.GetInt ("Amrif") >= 1) {
				// Ui_Scripts is looked up here through the object tagged UI on every call, while
				// the buttons come through the static ui_Scri_ref. FindGameObjectWithTag returns
				// null when no active object has that tag, and this chained call would then throw.
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;

			}
			// Here Buy_sprite is shown after the ownership check instead of before it, and the
			// visible result is the same.
			Buy_sprite.SetActive (true);
		} else if (pdr) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("Pdr") >= 1) {
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				// Worked case: pdr is set and Pdr was never saved, so GetInt gives 0 and this path
				// runs. It shows the button labelled 5000 and sets the watch fill from G1, drawing
				// half for 0.5 and nothing when G1 was never stored.
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				// The price is a literal string written to the UILabel on the button's first
				// child. It is display text only, and nothing here deducts it. Each later branch
				// writes its own literal, rising from 5000 for pdr to 16000 for scrifle.
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "5000";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				// UISprite.fillAmount is a 0..1 fraction. Each gun has its own float key, G1 here
				// through G13 for scrifle, and that key supplies the fill drawn on the watch
				// button's first child.
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G1");
			}
		} else if (shotgun2) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("Shot2") >= 1) {
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);

			} else {
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "6000";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G2");
			}
		} else if (smg) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("Smg") >= 1) {
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "7500";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G3");
			}
		} else if (this.shotgun) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("Shot") >= 1) {
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "8500";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G4");
			}
		} else if (this.sniper) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("Sniper") >= 1) {

				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "10000";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G5");
			}
		} else if (thumper) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("Thumper") >= 1) {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "12000";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G6");
			}
		} else if (this.minigun) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("Minigun") >= 1) {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "13000";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G7");
			}
		} else if (m64c) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("M64c") >= 1) {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "13500";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G8");
			}

		} else if (qk) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("Qk") >= 1) {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "14000";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G9");
			}
		} else if (cq16) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("Cq16") >= 1) {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "14500";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G10");
			}
		} else if (this.slugger) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("Slugger") >= 1) {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "15000";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G11");
			}
		} else if (carbine) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("Carbine") >= 1) {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "15500";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G12");
			}
		} else if (scrifle) {
			Buy_sprite.SetActive (true);
			if (PlayerPrefs.GetInt ("Scrifle") >= 1) {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = true;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (false);
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (false);
			} else {
				
				GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts> ().ureGunselectionWrong = false;
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.SetActive (true);
				Ui_Scripts.ui_Scri_ref.Cost_gun_btn.transform.GetChild (0).GetComponent<UILabel> ().text = "16000";
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.SetActive (true);
				// This is the last branch, so when no flag matched, control falls straight through
				// to the stat reset below.
				Ui_Scripts.ui_Scri_ref.watchtoUnlock.transform.GetChild (0).GetComponent<UISprite> ().fillAmount = PlayerPrefs.GetFloat ("G13");
			}
		} 
		
		// Same reset as in OnEnable, run on every selection so each pick restarts the
		// GunDetails_script components from an empty fill.
		Ui_Scripts.ui_Scri_ref.accuracy.GetComponent<GunDetails_script> ().enabled = false;
		Ui_Scripts.ui_Scri_ref.accuracy.GetComponent<UISprite> ().fillAmount = 0;
		Ui_Scripts.ui_Scri_ref.accuracy.GetComponent<GunDetails_script> ().enabled = true;
		Ui_Scripts.ui_Scri_ref.firerate.GetComponent<GunDetails_script> ().enabled = false;
		Ui_Scripts.ui_Scri_ref.firerate.GetComponent<UISprite> ().fillAmount = 0;
		Ui_Scripts.ui_Scri_ref.firerate.GetComponent<GunDetails_script> ().enabled = true;
		Ui_Scripts.ui_Scri_ref.reloadtime.GetComponent<GunDetails_script> ().enabled = false;
		Ui_Scripts.ui_Scri_ref.reloadtime.GetComponent<UISprite> ().fillAmount = 0;
		Ui_Scripts.ui_Scri_ref.reloadtime.GetComponent<GunDetails_script> ().enabled = true;
		Ui_Scripts.ui_Scri_ref.magazine.GetComponent<GunDetails_script> ().enabled = false;
		Ui_Scripts.ui_Scri_ref.magazine.GetComponent<UISprite> ().fillAmount = 0;
		Ui_Scripts.ui_Scri_ref.magazine.GetComponent<GunDetails_script> ().enabled = true;


	}


}
