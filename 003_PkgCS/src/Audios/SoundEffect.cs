namespace Audios
{
    /// <summary>
    /// Interface sounds named by enum; each member's name is the sound's name.
    /// </summary>
    public enum SoundEffect
    {
        common_button,
        common_back,
        common_open_menu,
        common_close_menu,
    }
}
