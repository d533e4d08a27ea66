/*
 * Shows Xrayhelper every time this object is enabled.
 */
using UnityEngine;

public class Check_selGun : MonoBehaviour
{

    public GameObject Xrayhelper;
    private void OnEnable()
    {
        Xrayhelper.SetActive(true);
    }
}
