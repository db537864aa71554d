/// <summary>
/// An empty PlaySound subclass; GameScene wires its source to "EnemyExplosion".
/// </summary>
public class PlayEnemyExplosionSound : PlaySound
{
}
