/*
 * Steers an enemy toward Gob_player while no bullet is registered, turning and closing in each
 * frame. It calls the level-fail UI once when within 10 units, and disables itself when the
 * animator reaches the Die state.
 */
using UnityEngine;

public class Attack_Default : MonoBehaviour
{
    public GameObject Gob_player;
    float dis;
    public bool forthis;
    bool failed;
    public float attackspeed = 0.2f;
    // Use this for initialization
    void Start()
    {
        GetComponent<Animator>().Play("Walk");
        // With forthis set, the Gob_player assigned in the Inspector is kept; otherwise
        // Script_Main's Player_ref is used.
        if (!forthis)
        {
            Gob_player = GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref;
        }
    }

    // Update is called once per frame
    void Update()
    {
        dis = Vector3.Distance(gameObject.transform.position, Gob_player.transform.position);
        if(!failed && GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().I_Am_Bullet==null)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Gob_player.transform.position -
                 transform.position), Time.deltaTime * 0.8f);
             // The Lerp covers a fraction of the remaining gap each frame, so the approach slows
             // as it nears.
             transform.position =  Vector3.Lerp(transform.position, Gob_player.transform.position, Time.deltaTime*attackspeed);
        }
    
       
        if (!failed && dis < 10)
        {
            failed = true;
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().LevelFail_Uifun();
        }
        if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Die"))
        {
            this.enabled = false;
        }
   
        }
}
