/// <summary>
/// An empty PlaySound subclass; its source plays the "PlayerBigExplosion" clip.
/// </summary>
public class PlayPlayerBigExplosionSound : PlaySound
{
}
