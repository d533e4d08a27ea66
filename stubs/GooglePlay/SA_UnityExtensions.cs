// Stand-in for the same plug-in's Unity helpers: a downloaded texture wrapped in a sprite.
using UnityEngine;

public static class SA_UnityExtensions
{
    public static Sprite ToSprite(this Texture2D texture) { return new Sprite { texture = texture }; }
}
