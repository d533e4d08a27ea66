/*
 * A level button that unlocks once the saved MaxLev reaches mylevnum, so MaxLev 3 keeps level 4
 * hidden. Pressing an unlocked button opens gun selection and stores the level in Lev. Pressing a
 * locked one asks the stat object to unlock levels.
 */
using UnityEngine;

public class Self_Unlock : MonoBehaviour {
	public GameObject Un_lock_Sprite;
	 
	public int mylevnum;


	void OnEnable ()
	{


		if (PlayerPrefs.GetInt ("MaxLev") >= mylevnum) {

			Un_lock_Sprite.SetActive (true);
	

		}

		else {

			Un_lock_Sprite.SetActive (false);

		}
	
	}

	public void On_Level_Press()
	{
		// The unlock state is read back from the sprite that OnEnable set, not from PlayerPrefs
		// again.
		if ((Un_lock_Sprite.activeSelf))	
		{

			GameObject.FindGameObjectWithTag("UI").GetComponent<Ui_Scripts>().Gun_Selection();

			PlayerPrefs.SetInt("Lev", mylevnum);

		}



		else
		{
			print(":Unlockalllevels");
			GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlocklevels();
		}
	}

}
