using UnityEngine;

/// <summary>
/// Tiled sprite is very similar to Sliced sprite, except it doesn't distinguish between the borders,
/// and tiles the sprite that's in the center to fill the remaining area. It's useful for backgrounds.
/// The sprite atlas need not include any borders, and only the inner box is used for the tiling area.
/// </summary>

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
    /// <summary>
    /// Reporting Tiled is the only difference from UISlicedSprite.
    /// </summary>
    public override Type type { get { return Type.Tiled; } }
}
