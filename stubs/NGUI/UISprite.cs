// Stand-in for NGUI's UISprite: an image of the atlas, by name; fillAmount shows a part of it.
public class UISprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled
	}

	public string spriteName;
	public float fillAmount = 1f;

	public virtual Type type { get { return Type.Simple; } }

	// Sizes the sprite to its image; no image is drawn here.
	public void MakePixelPerfect()
	{
	}
}
