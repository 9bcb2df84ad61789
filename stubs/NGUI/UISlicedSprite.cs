// Stand-in for NGUI's UISlicedSprite: a sprite whose borders keep their size.
public class UISlicedSprite : UISprite
{
	public override Type type { get { return Type.Sliced; } }
}
