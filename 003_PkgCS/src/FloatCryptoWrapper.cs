/// <summary>
/// Anti-cheat holder of one float (see CryptoWrapper).
/// </summary>
public class FloatCryptoWrapper : CryptoWrapper<float>
{
}
