// Stand-in for Unity UI's Image: a fill amount kept within 0..1, and the sprite shown over the
// scene's own.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1f;

        public float fillAmount { get { return fill; } set { fill = System.Math.Clamp(value, 0f, 1f); } }

        public Sprite overrideSprite;
    }
}
