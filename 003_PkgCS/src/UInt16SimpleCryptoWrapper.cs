/// <summary>
/// Anti-cheat holder of one ushort (see CryptoWrapper).
/// </summary>
public class UInt16SimpleCryptoWrapper : CryptoWrapper<ushort>
{
}
