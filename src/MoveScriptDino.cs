/*
 * Slides the dinosaur in a straight line while it plays its walk animation. It moves along
 * negative x by default, or along negative z when z is set.
 */
using UnityEngine;

public class MoveScriptDino : MonoBehaviour {

    public bool z;
    /// <summary>
    /// The distance is per frame and not scaled by time, so 0.01 at 60 frames per second is about
    /// 0.6 units per second.
    /// </summary>
    public float Speed_ = 0.01f;

    // Use this for initialization
    void Start () {

        GetComponent<Animator>().Play("Walk");

    }
	
	// Update is called once per frame
	void Update () {

        if (!z)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x - Speed_, gameObject.transform.position.y, gameObject.transform.position.z);
        }
        else
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z - Speed_);
        }
	}
}
