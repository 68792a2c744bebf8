/// <summary>
/// Anti-cheat holder of one int (see CryptoWrapper).
/// </summary>
public class IntSimpleCryptoWrapper : CryptoWrapper<int>
{
    public static readonly IntSimpleCryptoWrapper DefaultValue = new IntSimpleCryptoWrapper(0);

    public IntSimpleCryptoWrapper() { }

    public IntSimpleCryptoWrapper(int value) : base(value) { }
}
