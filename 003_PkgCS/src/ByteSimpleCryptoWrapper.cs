/// <summary>
/// Anti-cheat holder of one byte (see CryptoWrapper).
/// </summary>
public class ByteSimpleCryptoWrapper : CryptoWrapper<byte>
{
}
