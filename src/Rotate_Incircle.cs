using UnityEngine;

public class Rotate_Incircle : MonoBehaviour {

    public GameObject Axis_;
    public float angle_ = 0.45f;
    // Use this for initialization
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
        // Orbits Axis_ around world up by angle_ degrees per frame, so speed follows frame rate.
        transform.RotateAround(Axis_.transform.position, Vector3.up, angle_);
    }
}
