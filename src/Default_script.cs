/*
 * Drives one dinosaur every frame. It switches between an x-ray look and the normal body material
 * according to Script_Main's X_ray_Node flag, and keeps the health bar in step with Health_. Once
 * Health_ drops to zero or below, it runs a single death sequence that hands off to DestroyDino,
 * which removes the object two seconds later and counts the kill on Script_Main.
 */
using UnityEngine;
using UnityEngine.UI;
public class Default_script : MonoBehaviour 
{
	public GameObject[] Special_parts;
	public Material BodyTexture;
	public Material Xraytexture;
	public GameObject Body_Main;
	public GameObject HealthBar_;
	public int Health_;
	/// <summary>
	/// Makes the death sequence run only on the first frame that Health_ is at or below zero.
	/// </summary>
	bool once;
	public float divisionpersent;
	public bool Lev2;
	public bool Lev6;
	int xrayPart;
	void Start () 
	{
		// Integer Random.Range excludes the maximum, so xrayPart is 0, 1 or 2, and Special_parts
		// needs at least three entries.
		xrayPart = Random.Range (0, 3);
	}
	void Levelfail()
	{
		GameObject.FindGameObjectWithTag ("Static").GetComponent<Script_Main> ().LevelFail_Uifun ();
	}
	void Update ()
	{
		if (Script_Main.Script_Main_Reference.X_ray_Node) 
		{
			for (int i = 0; i < Special_parts.Length; i++) 
			{
				Special_parts[i].SetActive(false);
				Special_parts[i].GetComponent<MeshRenderer> ().enabled = true;
			}
			// In x-ray mode, only the part chosen in Start stays visible.
			Special_parts[xrayPart].SetActive(true);
			Body_Main.GetComponent<Renderer> ().material = Xraytexture;
		} 
		else
		{
			// Outside x-ray mode, the parts stay active but their mesh renderers are off.
			for (int i = 0; i < Special_parts.Length; i++) 
			{
				Special_parts[i].SetActive(true);
				Special_parts[i].GetComponent<MeshRenderer> ().enabled = false;
			}
			Body_Main.GetComponent<Renderer> ().material = BodyTexture;
		}
		if (Health_ <= 0 && !once) 
		{
			once = true;
			GetComponent<MoveScriptDino> ().enabled = false;
			GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
			GetComponent<Animator> ().Play ("Die");
			gameObject.AddComponent<DestroyDino> ();
			if (Lev2)
			{
				Invoke ("Level_2", 2f);
			}
		}
		// A Health_ of 2 fills the bar, 1 gives 0.5 and 0 gives 0.
		HealthBar_.GetComponent<Image> ().fillAmount = Health_ / 2f;
		// With Lev6 set, while Die plays the body regains gravity and can move vertically, with
		// only X and Z position frozen. This replaces the FreezeAll set at death on every frame.
		if (GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Die")&&Lev6) 
		{
			GetComponent<Rigidbody> ().useGravity = true;
			GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
			GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionX;
			GetComponent<Rigidbody> ().constraints |= RigidbodyConstraints.FreezePositionZ;
		}
		if (GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("Die"))
		{
			HealthBar_.transform.parent.gameObject.SetActive (false);
		}
	}
	void Level_2()
	{
		GameObject.FindGameObjectWithTag ("Static").GetComponent<Script_Main> ().Player_ref.GetComponent<playercontroller> ().PlayerInput_Val = true;
	}
}
public class DestroyDino : MonoBehaviour{
	void Start(){
		Destroy (gameObject, 2f);
		GameObject.FindGameObjectWithTag ("Dead").GetComponent<AudioSource> ().Play ();
		Script_Main.Script_Main_Reference.IAmDead++;
	}
	void Update(){
		
	}
}
