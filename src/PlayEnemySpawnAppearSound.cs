/// <summary>
/// An empty PlaySound subclass; its source plays the "EnemySpawnAppear" clip.
/// </summary>
public class PlayEnemySpawnAppearSound : PlaySound
{
}
