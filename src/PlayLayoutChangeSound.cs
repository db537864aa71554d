/// <summary>
/// An empty PlaySound subclass; its source plays the "LayoutChange" clip.
/// </summary>
public class PlayLayoutChangeSound : PlaySound
{
}
