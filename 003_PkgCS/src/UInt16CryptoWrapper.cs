/// <summary>
/// Anti-cheat holder of one ushort (see CryptoWrapper).
/// </summary>
public class UInt16CryptoWrapper : CryptoWrapper<ushort>
{
    public UInt16CryptoWrapper(ushort value) : base(value) { }
}
