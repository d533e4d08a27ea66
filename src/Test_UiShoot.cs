/*
 * Makes a preview weapon fire on its own. On enable it picks one firing loop by the first true
 * flag, using genericShooter when none is set. Each loop fires, then reschedules itself 0.4
 * seconds later while the root object stays active, and disabling cancels the loop.
 */
using UnityEngine;

public class Test_UiShoot : MonoBehaviour {

	public bool Shotgun2;
	public bool Sniper_;
	public bool Thumper_;
	public bool MiniGun_;
	public bool Slugger_;

	void Start () {
	
	}
	
	void OnEnable()
	{
		// Cancels any pending loop so that re-enabling never runs two chains at once.
		CancelInvoke ();
		if (!Shotgun2 && !Sniper_ && !Thumper_ && !MiniGun_ && !Slugger_) {
			Invoke ("Fire_", 0.4f);
		}

		else if (Shotgun2) {
			
			Invoke ("Fire_1", 0.4f);
		} else if (Sniper_) {
			
			Invoke ("Fire_2", 0.4f);
		} else if (Thumper_) {
			
			Invoke ("Fire_3", 0.4f);
		} else if (MiniGun_) {
			
			Invoke ("Fire_4", 0.4f);
		} else if (Slugger_) {
			
			Invoke ("Fire_5", 0.4f);
		}
	}

	void Fire_()
	{
		// When the root is inactive, the method neither fires nor reschedules, so the chain stops
		// until OnEnable starts it again.
		if(this.GetComponent<genericShooter>().gameObject.transform.root.gameObject.activeSelf)
		{
			
			this.GetComponent<genericShooter>().fire();

			Invoke("Fire_",.4f);
		}

	}

	void Fire_1()
	{
		if(GetComponent<shotgun>().gameObject.transform.root.gameObject.activeSelf)
		{

			GetComponent<shotgun>().fire();

			Invoke("Fire_1",.4f);
		}

	}

	void Fire_2()
	{
		if(GetComponent<sniper>().gameObject.transform.root.gameObject.activeSelf)
		{

			GetComponent<sniper>().fire();

			Invoke("Fire_2",.4f);
		}

	}

	void Fire_3()
	{
		if(GetComponent<Thumper>().gameObject.transform.root.gameObject.activeSelf)
		{

			GetComponent<Thumper>().fire();

			Invoke("Fire_3",.4f);
			print("fromherecalling");
		}

	}
	void Fire_4()
	{
		if(GetComponent<minigun>().gameObject.transform.root.gameObject.activeSelf)
		{

			GetComponent<minigun>().fire();

			Invoke("Fire_4",.4f);
		}

	}
	void Fire_5()
	{
		if(GetComponent<slugger>().gameObject.transform.root.gameObject.activeSelf)
		{

			GetComponent<slugger>().fire();

			Invoke("Fire_5",.4f);
		}

	}






	
	void OnDisable()
	{
		CancelInvoke ();
	}
}
