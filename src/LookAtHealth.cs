using UnityEngine;

public class LookAtHealth : MonoBehaviour {

    GameObject Target_;

	// Use this for initialization
	void Start () {
        // Player_ref is cached once, so it must exist when Start runs.
        Target_ = GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref;
	}
	
	// Update is called once per frame
	void Update () {

        transform.LookAt(Target_.transform);

	}
}
