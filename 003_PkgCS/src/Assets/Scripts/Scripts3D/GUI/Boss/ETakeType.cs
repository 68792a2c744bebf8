namespace Assets.Scripts.Scripts3D.GUI.Boss
{
    /// <summary>How the boss form's text is taken; ENull while nothing is.</summary>
    public enum ETakeType
    {
        ENull,
    }
}
