/*
 * Moves an enemy toward Script_Main's Player_ref. Within 4 units it hides its health bar's parent
 * and shows LevelEnd_; unlike the other attackers, it ignores I_Am_Bullet.
 */
using UnityEngine;

public class Attack_Player : MonoBehaviour
{
    public GameObject Player_;
    float dis;
    // Use this for initialization
    public float Attack_speed;
    bool stop;
    bool reached;
    void Start()
    {
        Player_ = GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref;
        GetComponent<Animator>().Play("Walk");
    }

    // Update is called once per frame
    void Update()
    {
        if (!stop)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Player_.transform.position - 
                 transform.position), Time.deltaTime * 0.8f);
            transform.position = Vector3.Lerp(transform.position, Player_.transform.position, Time.deltaTime * Attack_speed);
                     
        }

        dis = Vector3.Distance(Player_.transform.position, gameObject.transform.position);
        // The reached flag makes this block run only once while the enemy stays close.
        if(dis<4 && !reached)
        {
            reached = true;
            GetComponent<Default_script>().HealthBar_.transform.parent.gameObject.SetActive(false);
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().LevelEnd_.SetActive(true);
        }
        // At zero health the script disables itself, which stops both movement and the reach
        // check.
        if(GetComponent<Default_script>().Health_==0)
        {
            CancelInvoke();
            this.enabled = false;
        }
    }

   
}
