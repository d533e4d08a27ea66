/*
 * Drives an enemy in two phases: it first marches toward Endpos, then switches to chasing the
 * player after a 12-second Invoke unless Seperate_ is set. Both phases pause while a bullet is
 * registered in I_Am_Bullet. Coming within 10 units of Endpos while marching, or within 5 units of
 * the player at any time, calls LevelFail_Uifun. No flag guards these calls, so they repeat every
 * frame the condition holds.
 */
using UnityEngine;

public class Attacklev5script : MonoBehaviour
{
    bool attack_;
    public GameObject Endpos;
    public GameObject _Player;
    public bool Seperate_;
	// Use this for initialization
	void Start ()
    {
        GetComponent<Animator>().Play("Walk");
        // With Seperate_ set, attack_ never becomes true here, so the enemy only marches.
        if (!Seperate_)
        {
            Invoke("attackplayer", 12);
        }
        _Player = GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().I_Am_Bullet==null)
        {
            if (!attack_)
            {
                gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,
                    Endpos.transform.position, 0.05f);
                float dis = Vector3.Distance(gameObject.transform.position, Endpos.transform.position);
                if (dis < 10)
                {
                    GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().LevelFail_Uifun();
                }
            }
        }
     

        if (GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().I_Am_Bullet==null)
        {
            if (attack_)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(_Player.transform.position - transform.position), Time.deltaTime * 0.8f);
                transform.position = Vector3.Lerp(transform.position, _Player.transform.position, Time.deltaTime * 0.2f);
            }
            // This player-distance check runs in both phases, not only while chasing.
            float playerDis = Vector3.Distance(gameObject.transform.position, _Player.transform.position);
            if (playerDis < 5f)
            {
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().LevelFail_Uifun();
            }
        }
       
	}

    void attackplayer()
    {
        attack_ = true;
    }
}
