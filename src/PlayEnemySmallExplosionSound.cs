/// <summary>
/// An empty PlaySound subclass; its source plays the "EnemySmallExplosion" clip.
/// </summary>
public class PlayEnemySmallExplosionSound : PlaySound
{
}
