/// <summary>
/// Where a SoundManager sound slot stands.
/// </summary>
public enum PlayState
{
    Stopped,
    Playing,
    Paused,
}
