/*
 * Runs one level scene. On enable it builds Guns_ from stored ownership flags, turns on the HUD
 * and player, and enables the per-level component chosen by the stored zero-based Lev value (0 to
 * 19). Start then hides every gun and shows Guns_[0], and Change_Gun_Fun cycles through Guns_
 * using gunval. UI buttons call the pause, resume, home, restart, next-level, x-ray and reload
 * handlers. Update moves the x-ray meter every frame while Xary_ toggles the mode.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Script_Main : MonoBehaviour {

	public UnityEngine.MonoBehaviour veaponscript;
	/// <summary>
	/// Static handle that Awake sets, so other scripts can reach this instance; if more than one
	/// instance wakes, the last one to wake is kept.
	/// </summary>
	public static Script_Main Script_Main_Reference;

	public GameObject Player_ref;
	public GameObject I_Am_Bullet;

	public GameObject LevelCmplt_Ui;

	/// <summary>
	/// Index i pairs with SelGun value i+1 and one ownership flag in Change_Gun, e.g. index 5 with
	/// SelGun 6 and "Sniper"; GunReload switches on the same indexes.
	/// </summary>
	public GameObject[] ActualGuns;
	/// <summary>
	/// Owned guns in cycling order: the selected gun first, then each other owned gun in ActualGuns
	/// order.
	/// </summary>
	public List<GameObject> Guns_ = new List<GameObject> ();
	/// <summary>
	/// Index into Guns_ of the gun shown; it starts at 0 to match Start.
	/// </summary>
	public int gunval;

	/// <summary>
	/// True while x-ray mode is on; Update reads it each frame to tint the light and move the
	/// meter.
	/// </summary>
	public bool X_ray_Node;

	public GameObject Present_activeGun;
	public GameObject DirectionLight_;
	public GameObject LevelEnd_;

	public Color XrayModeColor;
	public Color NormalColor;

	public GameObject XRay_Filler;


	public GameObject GrassEnvi ;
	public GameObject SnowEnvi ;
	public GameObject DesertEnvi ;
	public GameObject[] Places;

	//All UI
	public GameObject cf,pausebtn,canvas_,guielements_,pause_screen,XrayModeBg,XrayMode,Tutorial,
	Ui_dinoCount,Dinocount;
	public int IAmDead;
	public int Headshots ;
	public int Lungshot ;
	public int Brainshot;
	public int Heartshot ;

	public GameObject Black_Screen;
	public GameObject XrayTut;
	public GameObject SnowParticle_;
	public GameObject Dino_Name;

	private void Awake() {
		Script_Main_Reference = this;

	}

	/// <summary>
	/// OnEnable runs before Start, so Change_Gun fills Guns_ before Start shows Guns_[0].
	/// </summary>
	void OnEnable() {
		
		Change_Gun ();
		//UI set intialize
		cf.SetActive (true);
		pausebtn.SetActive(true);
		Dinocount.SetActive(true);
		canvas_.SetActive(true);

		//GunSet Active

		Player_ref.transform.root.gameObject.SetActive(true);

		// Lev 0 enables Level1_script and Lev 19 enables Lev_20script. Only levels 3 and 10 show
		// the x-ray button and its background, and only 0 and 1 show the tutorial. A value outside
		// 0..19 enables no level component.
		if(PlayerPrefs.GetInt("Lev")==0){
			GetComponent<Level1_script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);  
			Tutorial.SetActive(true);
		
		} else if(PlayerPrefs.GetInt("Lev")==1){
			GetComponent<Lev2Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
			Tutorial.SetActive(true);
		
		}else if(PlayerPrefs.GetInt("Lev")==2){
			GetComponent<Level3_Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);

		}else if(PlayerPrefs.GetInt("Lev")==3){
			GetComponent<Level4Script>().enabled=true;
			XrayModeBg.SetActive(true);
			XrayMode.SetActive(true);
			
		
		}else if(PlayerPrefs.GetInt("Lev")==4){
			
			GetComponent<Lev5Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
		
		}else if(PlayerPrefs.GetInt("Lev")==5){
			
			GetComponent<Lev6_Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
			
		}else if(PlayerPrefs.GetInt("Lev")==6){
			
			GetComponent<Lev7_Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
		
		}else if(PlayerPrefs.GetInt("Lev")==7){
			
			GetComponent<Lev8_Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
		
		}else if(PlayerPrefs.GetInt("Lev")==8){
			
			GetComponent<Lev9_Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
		
		}else if(PlayerPrefs.GetInt("Lev")==9){
			
			GetComponent<Lev10_Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
		
		}else if(PlayerPrefs.GetInt("Lev")==10){
			
			GetComponent<Lev11_Script>().enabled=true;
			XrayModeBg.SetActive(true);
			XrayMode.SetActive(true);
		
		}else if(PlayerPrefs.GetInt("Lev")==11){
			
			GetComponent<Lev12_Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
		
		}else if(PlayerPrefs.GetInt("Lev")==12){
			
			GetComponent<Lev_13_Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false); 
		
		}else if(PlayerPrefs.GetInt("Lev")==13){
			
			GetComponent<Lev_14_script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
		
		}else if(PlayerPrefs.GetInt("Lev")==14){
			
			GetComponent<Lev_15_Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
		
		}else if(PlayerPrefs.GetInt("Lev")==15){
			
			GetComponent<Lev_16script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
		
		}else if(PlayerPrefs.GetInt("Lev")==16){
			
			GetComponent<Lev_17script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
		
		}else if(PlayerPrefs.GetInt("Lev")==17){
			
			GetComponent<Lev_18_Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);
		
		}else if(PlayerPrefs.GetInt("Lev")==18){
			
			GetComponent<Lev_19Script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);   
		
		}else if(PlayerPrefs.GetInt("Lev")==19){
			
			GetComponent<Lev_20script>().enabled=true;
			XrayModeBg.SetActive(false);
			XrayMode.SetActive(false);   
		}

	}

	/// <summary>
	/// Freezes the game by setting timeScale to 0 and swaps the HUD for the pause screen;
	/// Resume_pause undoes each of these steps.
	/// </summary>
	public void Pause_() {

		cf.SetActive (false);
		pausebtn.SetActive(false);
		canvas_.SetActive(false);
		guielements_.SetActive(false);
		pause_screen.SetActive (true);
		Time.timeScale=0;
		// The click plays only when the stored sound value is 0; the same check guards the click
		// in every button handler here.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			GameObject.FindGameObjectWithTag ("Btn").GetComponent<AudioSource> ().Play ();
		}

	}

	public void Resume_pause() {
		
		Time.timeScale=1;
		cf.SetActive (true);
		pausebtn.SetActive(true);
		canvas_.SetActive(true);
		guielements_.SetActive(true);
		pause_screen.SetActive (false);
		if (PlayerPrefs.GetInt ("sound") == 0) {
			GameObject.FindGameObjectWithTag ("Btn").GetComponent<AudioSource> ().Play ();
		}
	}

	public void Home_() {
		
		// timeScale is a global setting that loading a scene does not reset, so it goes back to 1
		// here in case Pause_ left it at 0.
		Application.LoadLevel ("MainMenu");
		Time.timeScale=1;
		if (PlayerPrefs.GetInt ("sound") == 0) {
			GameObject.FindGameObjectWithTag ("Btn").GetComponent<AudioSource> ().Play ();
		}
	}

	public void Restart_() {
		
		// Loads MainMenu with FromWin set to 0 and Lev left unchanged.
		Application.LoadLevel ("MainMenu");
		PlayerPrefs.SetInt("FromWin",0);
		Time.timeScale=1;
		if (PlayerPrefs.GetInt ("sound") == 0) {
			GameObject.FindGameObjectWithTag ("Btn").GetComponent<AudioSource> ().Play ();
		}
	}

	/// <summary>
	/// Raises Lev by one up to 19, the last level, where it stays: 7 becomes 8 and 19 stays 19.
	/// FromWin is set to 1 before MainMenu loads.
	/// </summary>
	public void Next_level() {
		if(PlayerPrefs.GetInt("Lev")!=19) {
			PlayerPrefs.SetInt ("Lev", PlayerPrefs.GetInt ("Lev") + 1);
		}	
		if (PlayerPrefs.GetInt ("sound") == 0) {
			GameObject.FindGameObjectWithTag ("Btn").GetComponent<AudioSource> ().Play ();
		}
		PlayerPrefs.SetInt("FromWin",1);
		Application.LoadLevel ("MainMenu");
	}

	/// <summary>
	/// Hides every gun, then shows only Guns_[0], which is the selected gun when that gun is owned.
	/// Guns_ must already hold at least one entry from OnEnable, because indexing an empty list
	/// throws.
	/// </summary>
	void Start () {


		for (int i = 0; i < ActualGuns.Length; i++) {
			ActualGuns [i].SetActive (false);

		}
		Guns_ [0].SetActive (true);	

		Present_activeGun = Guns_ [0];

		Black_Screen.SetActive (true);
	}

	/// <summary>
	/// Both end screens first hide every gun in Guns_ through OffGunsAll; guns that are not in
	/// Guns_ keep their state.
	/// </summary>
	public void Levelcmp_UI() {
		OffGunsAll ();
		LevelCmplt_Ui.SetActive (true);

	}

	public void LevelFail_Uifun() {
		OffGunsAll ();
		LevelEnd_.SetActive (true);
	}

	/// <summary>
	/// Appends to Guns_ without clearing it: first the selected gun, then every other gun whose
	/// flag is 1. Each check skips the SelGun number so the selected gun is not added twice. For
	/// example, with Pdr, Smg and Sniper owned and SelGun 6, Guns_ becomes ActualGuns[5], [1], [3].
	/// </summary>
	public void Change_Gun() {
		Selected_Gun_ShouldFirst ();
		
			
		if (PlayerPrefs.GetInt ("Amrif") == 1&&PlayerPrefs.GetInt("SelGun")!=1) {
					
			Guns_.Add (ActualGuns [0]);
		}
			
		if (PlayerPrefs.GetInt ("Pdr") == 1 && PlayerPrefs.GetInt("SelGun")!=2) {
					
			Guns_.Add (ActualGuns [1]);

		}
			
		if (PlayerPrefs.GetInt ("Shot2") == 1 && PlayerPrefs.GetInt("SelGun")!=3) {
				
			Guns_.Add (ActualGuns [2]);

		}

		if (PlayerPrefs.GetInt ("Smg") == 1 && PlayerPrefs.GetInt("SelGun")!=4) {
			
			Guns_.Add (ActualGuns [3]);
		}
		if (PlayerPrefs.GetInt ("Shot") == 1 && PlayerPrefs.GetInt("SelGun")!=5) {
		
			Guns_.Add (ActualGuns [4]);

		}
		if (PlayerPrefs.GetInt ("Sniper") == 1 && PlayerPrefs.GetInt("SelGun")!=6) {

			Guns_.Add (ActualGuns [5]);

		}
		if (PlayerPrefs.GetInt ("Thumper") == 1 && PlayerPrefs.GetInt("SelGun")!=7) {

			Guns_.Add (ActualGuns [6]);

		}
		if (PlayerPrefs.GetInt ("Minigun") == 1 && PlayerPrefs.GetInt("SelGun")!=8) {


			Guns_.Add (ActualGuns [7]);

		}

		if (PlayerPrefs.GetInt ("M64c") == 1 && PlayerPrefs.GetInt("SelGun")!=9) {

			Guns_.Add (ActualGuns [8]);
		}
		if (PlayerPrefs.GetInt ("Qk") == 1 && PlayerPrefs.GetInt("SelGun")!=10) {

			Guns_.Add (ActualGuns [9]);
		}
		if (PlayerPrefs.GetInt ("Cq16") == 1 && PlayerPrefs.GetInt("SelGun")!=11) {

			Guns_.Add (ActualGuns [10]);
		}
		if (PlayerPrefs.GetInt ("Slugger") == 1 && PlayerPrefs.GetInt("SelGun")!=12) {

			Guns_.Add (ActualGuns [11]);
		}

		if (PlayerPrefs.GetInt ("Carbine") == 1 && PlayerPrefs.GetInt("SelGun")!=13) {

			Guns_.Add (ActualGuns [12]);
		}

		if (PlayerPrefs.GetInt ("Scrifle") == 1 && PlayerPrefs.GetInt("SelGun")!=14) {

			Guns_.Add (ActualGuns [13]);
		}


	}

	/// <summary>
	/// Adds the gun whose number equals SelGun only if its ownership flag is 1. It also stores that
	/// gun's transform in slot 0 of the player's weaponselector Weapons. If the selected gun is not
	/// owned, nothing is added or stored.
	/// </summary>
	void Selected_Gun_ShouldFirst() {

		if (PlayerPrefs.GetInt ("Amrif") == 1 && PlayerPrefs.GetInt("SelGun")==1) {

			Guns_.Add (ActualGuns [0]);
				  
			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[0].transform;


		}

		if (PlayerPrefs.GetInt ("Pdr") == 1 && PlayerPrefs.GetInt("SelGun")==2) {

			Guns_.Add (ActualGuns [1]);

			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[1].transform;

		}

		if (PlayerPrefs.GetInt ("Shot2") == 1 && PlayerPrefs.GetInt("SelGun")==3) {

			Guns_.Add (ActualGuns [2]);


			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[2].transform;

		}

		if (PlayerPrefs.GetInt ("Smg") == 1 && PlayerPrefs.GetInt("SelGun")==4) {

			Guns_.Add (ActualGuns [3]);


			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[3].transform;
		}
		if (PlayerPrefs.GetInt ("Shot") == 1 && PlayerPrefs.GetInt("SelGun")==5) {

			Guns_.Add (ActualGuns [4]);

			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[4].transform;

		}

		if (PlayerPrefs.GetInt ("Sniper") == 1 && PlayerPrefs.GetInt("SelGun")==6) {

			Guns_.Add (ActualGuns [5]);

			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[5].transform;

		}

		if (PlayerPrefs.GetInt ("Thumper") == 1 && PlayerPrefs.GetInt("SelGun")==7) {

			Guns_.Add (ActualGuns [6]);

			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[6].transform;


		}

		if (PlayerPrefs.GetInt ("Minigun") == 1 && PlayerPrefs.GetInt("SelGun")==8) {

			Guns_.Add (ActualGuns [7]);

			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[7].transform;


		}

		if (PlayerPrefs.GetInt ("M64c") == 1 && PlayerPrefs.GetInt("SelGun")==9) {

			Guns_.Add (ActualGuns [8]);

			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[8].transform;

		}
		if (PlayerPrefs.GetInt ("Qk") == 1 && PlayerPrefs.GetInt("SelGun")==10) {

			Guns_.Add (ActualGuns [9]);

			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[9].transform;
		}
		if (PlayerPrefs.GetInt ("Cq16") == 1 && PlayerPrefs.GetInt("SelGun")==11) {

			Guns_.Add (ActualGuns [10]);

			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[10].transform;
		}
		if (PlayerPrefs.GetInt ("Slugger") == 1 && PlayerPrefs.GetInt("SelGun")==12) {

			Guns_.Add (ActualGuns [11]);
			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[11].transform;
		}

		if (PlayerPrefs.GetInt ("Carbine") == 1 && PlayerPrefs.GetInt("SelGun")==13) {

			Guns_.Add (ActualGuns [12]);

			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[12].transform;
		}

		if (PlayerPrefs.GetInt ("Scrifle") == 1 && PlayerPrefs.GetInt("SelGun")==14) {

			Guns_.Add (ActualGuns [13]);

			Player_ref.GetComponent<weaponselector>().Weapons[0] = ActualGuns[13].transform;
		}
	
	}

	/// <summary>
	/// Moves gunval forward and wraps from the last entry to 0; with three guns it goes 0, 1, 2, 0.
	/// All of Guns_ is hidden before the chosen gun is shown, so only one gun stays active.
	/// </summary>
	public void Change_Gun_Fun() {
		
		if (gunval == Guns_.Count - 1) {
			gunval = 0;
			for (int i = 0; i < Guns_.Count; i++) {
				Guns_[i].SetActive (false);
			}
			Guns_ [gunval].SetActive (true);
			Present_activeGun = Guns_ [gunval];
		} else {
			gunval++;
			for (int i = 0; i < Guns_.Count; i++) {
				Guns_[i].SetActive (false);
			}
			Guns_[gunval].SetActive (true);
			Present_activeGun = Guns_ [gunval];
		}
	
	}

	/// <summary>
	/// While x-ray is on, the light takes the x-ray color and the meter drops 0.0012 each frame.
	/// Otherwise it regains 0.001 each frame. The rates are per frame, so a full meter empties in
	/// about 833 frames (about 14 s at 60 fps) and refills from 0 in 1000 frames.
	/// </summary>
	void Update () {

		if (X_ray_Node==true) {
			DirectionLight_.GetComponent <Light>().color=XrayModeColor;
			XRay_Filler.GetComponent<Image> ().fillAmount -=0.0012f;

		}else if (X_ray_Node==false) {
			DirectionLight_.GetComponent<Light>().color=NormalColor;
			XRay_Filler.GetComponent<Image> ().fillAmount +=0.001f;
		}

		// Image clamps fillAmount to 0..1, so draining reaches exactly 0, and x-ray is switched
		// off here, with its press parity, so the next press switches it on.
		if (XRay_Filler.GetComponent<Image> ().fillAmount == 0) {
			X_ray_Node=false;
			xray=0;
		}

			// Follows the player root's active state each frame, so hiding the player also hides
			// Dino_Name.
			if(Player_ref.transform.root.gameObject.activeSelf){
				Dino_Name.SetActive(true);

			}else {
				Dino_Name.SetActive(false);
			}
	}
	private int xray;



	/// <summary>
	/// This toggles x-ray on each press. xray holds the press parity; Update clears it with
	/// X_ray_Node when the meter runs out.
	/// </summary>
	public void Xary_() {
		if(xray==0) {
			xray=1;
			X_ray_Node=true;
			
			
		} else  {
			X_ray_Node=false;
			xray=0;
		}

		if (PlayerPrefs.GetInt ("sound") == 0) {
			GameObject.FindGameObjectWithTag ("Btn").GetComponent<AudioSource> ().Play ();
		}
		// Every press also hides the x-ray tutorial prompt.
		XrayTut.SetActive (false);
	}




	/// <summary>
	/// The Current_gun argument is replaced by the index of the last active gun in ActualGuns. The
	/// caller's value is kept only when no gun in ActualGuns is active.
	/// </summary>
	public void GunReload(int Current_gun) {
		for (int i = 0; i < ActualGuns.Length; i++) {
			if (ActualGuns [i].activeSelf == true) {
				Current_gun = i;
			}
		}

		 

		// Indexes 2, 5, 6, 7 and 11 reload through their own component types, and the rest through
		// genericShooter. A value outside 0..13 matches no case and reloads nothing.
		switch (Current_gun) {
			
		case 0:



			ActualGuns[0].GetComponent<genericShooter>().reload();
			break;

		case 1:

			ActualGuns[1].GetComponent<genericShooter>().reload();

			break;

		case 2:

			ActualGuns[2].GetComponent<shotgun>().reload();

			break;

		case 3:

			ActualGuns[3].GetComponent<genericShooter>().reload();

			break;

		case 4:

			ActualGuns[4].GetComponent<genericShooter>().reload();

			break;

		case 5:

			ActualGuns[5].GetComponent<sniper>().reload();

			break;

		case 6:

			ActualGuns[6].GetComponent<Thumper>().reload();

			break;

		case 7:

			ActualGuns[7].GetComponent<minigun>().reload();
			break;

		case 8:

			ActualGuns[8].GetComponent<genericShooter>().reload();
			break;

		case 9:

			ActualGuns[9].GetComponent<genericShooter>().reload();
			break;

		case 10:

			ActualGuns[10].GetComponent<genericShooter>().reload();

			break;

		case 11:

			ActualGuns[11].GetComponent<slugger>().reload();

			break;

		case 12:

			ActualGuns[12].GetComponent<genericShooter>().reload();

			break;

		case 13:

			ActualGuns[13].GetComponent<genericShooter>().reload();
			break;


		}


	}

		

	/// <summary>
	/// Hides only the guns listed in Guns_.
	/// </summary>
	public void OffGunsAll() {
		for (int i = 0; i < Guns_.Count; i++) {
			
			Guns_ [i].SetActive (false);

		}
		
	}

	public void WatchAVideo_ToCoins() {

		// A missing TCoins key reads as 0, so the first reward stores 1000.
		PlayerPrefs.SetInt ("TCoins", PlayerPrefs.GetInt ("TCoins")  + 1000);
	}



	public void More_Games() {
		// Opens an external store page through the platform's URL handler.
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=DEVELOPER_ID"); 
	}




}
