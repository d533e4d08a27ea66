using UnityEngine;

public class MoveTheir : MonoBehaviour {

    public GameObject EndTarget;

    // Use this for initialization
    void Start () {

        GetComponent<Animator>().Play("Walk");

    }
	
	// Update is called once per frame
	void Update () {

        // Movement pauses while Script_Main's I_Am_Bullet is set. Otherwise the dinosaur steps
        // 0.05 units per frame toward EndTarget.
        if (!GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().I_Am_Bullet)
        {
            gameObject.transform.position = Vector3.MoveTowards(transform.position, EndTarget.transform.position, 0.05f);
        }
	}
}
