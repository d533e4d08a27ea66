/*
 * On each enable, moves the object from Start_pos toward End_pos every frame and deactivates it
 * within 3 units. After TimeToUnable seconds it activates Next_gob, so objects can be chained in
 * sequence.
 */
using UnityEngine;
 
public class Go_Stright : MonoBehaviour
{
	 
	public GameObject End_pos;
	public GameObject Next_gob;
	public Vector3 Start_pos;
	public float Speed_;
	public float TimeToUnable;
	public float dis = 10;

	void OnEnable(){
		gameObject.transform.position = Start_pos;
		Invoke ("Enable_Next",TimeToUnable);

	}

	void Update(){
		
		dis = Vector3.Distance (gameObject.transform.position,  End_pos.transform.position);
		if (dis < 3.0f) {
			Own ();

		} else {

			// Speed_ is a distance per frame, so the travel speed depends on frame rate.
			gameObject.transform.position = Vector3.MoveTowards (gameObject.transform.position, End_pos.transform.position , Speed_);
		}

	}
	void Enable_Next(){
		Next_gob.SetActive(true);
	}
	void Own(){
		gameObject.SetActive(false);
	}
	void OnDisable(){
		// If the object arrives before TimeToUnable, disabling cancels the pending Enable_Next,
		// and Next_gob is not activated.
		CancelInvoke ();
	}
}
