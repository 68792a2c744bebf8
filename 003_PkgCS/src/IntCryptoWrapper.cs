/// <summary>
/// Anti-cheat holder of one int (see CryptoWrapper).
/// </summary>
public class IntCryptoWrapper : CryptoWrapper<int>
{
    public IntCryptoWrapper() { }

    public IntCryptoWrapper(int value) : base(value) { }
}
