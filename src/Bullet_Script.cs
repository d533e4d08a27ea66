/*
 * Flies a projectile to Endpos and registers itself in I_Am_Bullet, so the enemy scripts pause
 * during the shot. On arrival it hides its second child and plays the camera's Back animation.
 * After 0.4 seconds it hides the spinning mesh, kills Dinosaur_, and destroys itself and the
 * camera 2 seconds later.
 */
using UnityEngine;

public class Bullet_Script : MonoBehaviour
{
    public Vector3 Endpos;
    bool Once_;
    public GameObject Camera_ref;
    float Distance_;
    public GameObject Dinosaur_;

    // Use this for initialization
    void Start()
    {
     

       
        GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().I_Am_Bullet = this.gameObject;
        // Unparenting makes the bullet's motion independent of whatever spawned it.
        gameObject.transform.parent = null;
        // Aims 2 units short on z; an Endpos z of 50 becomes 48.
        Endpos = new Vector3(Endpos.x, Endpos.y, Endpos.z - 2);
    }

    // Update is called once per frame
    void Update()
    {
        gameObject.transform.GetChild(0).Rotate(Vector3.forward * 20);
        gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, Endpos, 0.9f);
      
            Distance_ = Vector3.Distance(gameObject.transform.position, Endpos);
        
        // Once_ makes the impact sequence start only once.
        if(Distance_ <3 && !Once_)
        {
            gameObject.transform.GetChild(1).transform.gameObject.SetActive(false);
            Once_ = true;
            Invoke("Off",0.4f);
            Camera_ref.GetComponent<Animator>().Play("Back");
        }
    }

    void Off()
    {
        gameObject.transform.GetChild(0).transform.GetComponent<MeshRenderer>().enabled = false;
        gameObject.GetComponent<Bullet_Script>().Dinosaur_.GetComponent<Animator>().Play("Die");
        gameObject.GetComponent<Bullet_Script>().Dinosaur_.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        gameObject.GetComponent<Bullet_Script>().Dinosaur_.AddComponent<DestroyDino>();
        Destroy(Camera_ref.gameObject, 2f);
        Destroy(this.gameObject, 2f);
    }

}
