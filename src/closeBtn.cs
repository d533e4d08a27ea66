/*
 * Hides Inactivegob when enabled and reveals the close button after 3 seconds; Closebtn restores
 * Inactivegob and hides this object.
 */
using UnityEngine;

public class closeBtn : MonoBehaviour
{

    public GameObject Closebtn_;
    public GameObject Inactivegob;
    public void Closebtn()
    {
        Inactivegob.SetActive(true);
        this.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        Inactivegob.SetActive(false);
        Closebtn_.SetActive(false);
        Invoke("wait_", 3);
    }

    void wait_()
    {
        Closebtn_.SetActive(true);
    }
}
