/// <summary>
/// Anti-cheat holder of one uint (see CryptoWrapper).
/// </summary>
public class UIntCryptoWrapper : CryptoWrapper<uint>
{
}
