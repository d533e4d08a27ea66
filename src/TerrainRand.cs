/*
 * Holds only Inspector settings: a prefab, per-axis rotation values and a count.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TerrainRand : MonoBehaviour
{
    public GameObject prefab;
    public float randomRotationX;
    public float randomRotationY;
    public float randomRotationZ;
    public int count = 1000;
   
}
