/// <summary>
/// An empty PlaySound subclass; GameScene wires its source to the clip "Death".
/// </summary>
public class PlayDeathSound : PlaySound
{
}
