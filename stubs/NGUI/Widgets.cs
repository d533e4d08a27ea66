// Stand-in for the NGUI widgets that the scripts use: a label's text and a sprite's fill amount
// (kept within 0..1); nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    float fill = 1f;

    public float fillAmount { get { return fill; } set { fill = System.Math.Clamp(value, 0f, 1f); } }
}

public static class NGUITools
{
    /// <summary>Both ends are included.</summary>
    public static int RandomRange(int min, int max) { return min >= max ? min : Random.Range(min, max + 1); }
}
