/// <summary>
/// Anti-cheat holder of one short (see CryptoWrapper).
/// </summary>
public class Int16SimpleCryptoWrapper : CryptoWrapper<short>
{
}
