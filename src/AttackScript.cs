/*
 * Walks an animated enemy toward Endpos while it has health and no bullet is registered in
 * I_Am_Bullet. It then switches to eating and drains the tenthealth image fill every frame,
 * calling the level-fail UI once when the fill empties.
 */
using UnityEngine;
using UnityEngine.UI;
public class AttackScript : MonoBehaviour
{
    public GameObject Endpos;
    public GameObject tenthealth;
    bool once;
    public float decrese = 0.005f;
    bool failed;
    // Use this for initialization
    void Start()
    {
        GetComponent<Animator>().Play("Walk");
    }

    // Update is called once per frame
    void Update()
    {
        if (GetComponent<Default_script>().Health_!=0 && GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().I_Am_Bullet==null)
        {
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, Endpos.transform.position, 0.2f);
            float dis = Vector3.Distance(gameObject.transform.position, Endpos.transform.position);
            // The once flag latches within 2 units, so Eat plays a single time while the draining
            // goes on every frame after.
            if (!once && dis < 2)
            {
                once = true;
                GetComponent<Animator>().Play("Eat");
            }
            if (once)
            {
                tenthealth.GetComponent<Image>().fillAmount -= decrese;
            }
            if(tenthealth.GetComponent<Image>().fillAmount <= 0 && !failed)
            {
                failed = true;
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().LevelFail_Uifun(); 
            }

        }
    }
}
