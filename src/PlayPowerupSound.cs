/// <summary>
/// An empty PlaySound subclass; its source plays the "Powerup" clip.
/// </summary>
public class PlayPowerupSound : PlaySound
{
}
