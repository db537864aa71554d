/// <summary>
/// An empty PlaySound subclass; its source plays the "NewLevel" clip.
/// </summary>
public class PlayNewLevelSound : PlaySound
{
}
