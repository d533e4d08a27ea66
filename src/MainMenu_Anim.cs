/*
 * Plays a menu scene in which a dinosaur walks to an end point, idles until its animator reaches
 * the "Last" state, then turns toward and drifts at the player. It also activates the next
 * dinosaur and deactivates itself after 9 seconds. The start pose is recorded in Start and
 * restored on each later enable, so the sequence can replay.
 */
using UnityEngine;

public class MainMenu_Anim : MonoBehaviour {

    public GameObject Endpos;
    public GameObject Gob_player;
    public GameObject nextDino;

    private float dis;
    bool Once;
    bool walkingToPlayer;

    public Transform mytrans;
    public Vector3 pos;
    public Vector3 rot;

    void OnEnable()
    {
        // Cancels a DisableOwn still pending from an earlier run, so it cannot hide the object
        // partway through the replay.
        CancelInvoke();

        // mytrans is set in Start, which runs after the first OnEnable. On that first enable it is
        // null unless set in the Inspector, and the reset is skipped.
        if (mytrans != null)
        {
            gameObject.transform.position = pos;
            gameObject.transform.eulerAngles = rot;

            Once = false;
            walkingToPlayer = false;
        }
    }

    // Use this for initialization
    void Start () {

        mytrans = gameObject.transform;
        pos = mytrans.position;
        rot = mytrans.eulerAngles;
    }
	
	// Update is called once per frame
	void Update () {

        if (!Once)
        {
            // Moves at most 0.2 units per frame toward Endpos.
            gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, Endpos.transform.position, 0.2f);
            dis = Vector3.Distance(gameObject.transform.position, Endpos.transform.position);
        }


        // dis starts at 0, but on the first frame it is computed just above before this check. The
        // walk ends within 2 units of Endpos.
        if (dis < 2 && !Once)
        {
            Once = true;

            GetComponent<Animator>().Play("Idle");

        }

        // The walkingToPlayer flag makes this run only once per cycle, even while the animator
        // stays in "Last".
        if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Last") && !walkingToPlayer)
        {
            walkingToPlayer = true;
            Invoke("DisableOwn", 9);

            GetComponent<Animator>().Play("Walk");

            nextDino.SetActive(true);
        }

        if(walkingToPlayer)
        {
            // Interpolating by a small per-frame factor makes the turn and the approach slow down
            // as the dinosaur nears the player's direction and position.
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(Gob_player.transform.position - transform.position), Time.deltaTime * 0.2f);
            transform.position = Vector3.Lerp(transform.position, Gob_player.transform.position, Time.deltaTime * 0.08f);
        }
    }

    void DisableOwn()
    {
        gameObject.SetActive(false);
    }
}
