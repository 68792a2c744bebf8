/// <summary>
/// Anti-cheat holder of one bool (see CryptoWrapper).
/// </summary>
public class BoolCryptoWrapper : CryptoWrapper<bool>
{
    /// <summary>Table flags stored as a signed byte: any non-zero value is true.</summary>
    public BoolCryptoWrapper(sbyte value) : base(value != 0) { }

    public BoolCryptoWrapper() { }

    public BoolCryptoWrapper(bool value) : base(value) { }
}
