/// <summary>
/// A buff taken on the expedition: the status id and level that the expedition level applies.
/// </summary>
public struct AnabasisBuff
{
    public uint buffId;
    public uint buffLevel;
}
