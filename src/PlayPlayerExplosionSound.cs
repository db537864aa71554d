/// <summary>
/// An empty PlaySound subclass; its source plays the "PlayerExplosion" clip.
/// </summary>
public class PlayPlayerExplosionSound : PlaySound
{
}
