/*
 * Moves an enemy straight at the player, attackSpeed units per frame, while no bullet is
 * registered. It calls the level-fail UI once when within 5 units.
 */
using UnityEngine;

public class ComeAndAttackScript : MonoBehaviour
{
    GameObject _Player_;
    bool once;
    public float attackSpeed = 0.2f;
    // Use this for initialization
    void Start ()
    {
        _Player_ = GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref;
        GetComponent<Animator>().Play("Walk");
    }
	
	// Update is called once per frame
	void Update ()
    {
		if(GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().I_Am_Bullet==null)
        {
            // The distance is measured before this frame's move, so the trigger lags one step
            // behind the position.
            float dis= Vector3.Distance(transform.position, _Player_.transform.position);
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,
                _Player_.transform.position, attackSpeed);
            if (dis <5 && !once)
            {
                once = true;
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().LevelFail_Uifun();
            }
        }
	}
}
