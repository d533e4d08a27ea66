/*
 * Walks a dinosaur straight at the player. It reaches the level-end screen when it gets within 3
 * units, and stops its own updates once the death animation is playing.
 */
using UnityEngine;

public class MoveTowardPlayer_ : MonoBehaviour {

    public GameObject player_;

    bool once;

    public bool forthis;

    // Use this for initialization
    void Start () {

        if (forthis)
        {
            // Only when forthis is set is player_ found here. Otherwise it must be assigned in the
            // Inspector before Update runs.
            player_ = GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref;
            GetComponent<Animator>().Play("Walk");
        }
	}
	
	// Update is called once per frame
	void Update () {

        // The distance is measured before this frame's move.
        float dist = Vector3.Distance(transform.position, player_.transform.position);

        if (!GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().I_Am_Bullet)
        {
            // Movement pauses while Script_Main reports I_Am_Bullet, at up to 0.2 units per frame
            // otherwise.
            transform.position = Vector3.MoveTowards(transform.position, player_.transform.position, 0.2f);
        }

        if (dist < 3f)
        {
            // Activated on every frame the dinosaur stays within range, until this component is
            // disabled.
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().LevelEnd_.SetActive(true);
        }

        if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Die"))
        {
            // Disabling on the Die state stops both the chase and the level-end check for a dead
            // dinosaur.
            enabled = false;
        }
    }
}
