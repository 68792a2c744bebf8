
/// <summary>
/// Base for one prosperity source. Subclasses override CalculationBoomValue, and OnValueChange
/// caches its result in Value, which stays 0 until the first call. GetProviderBuildingPos defaults
/// to 0, meaning no building.
/// </summary>
public class BoomValueProvider
{
    protected uint MValue;
    protected BoomValueType MBoomValueType;

    public uint Value
    {
        get{return MValue;}
    }
    public BoomValueType ValueType
    {
        get { return MBoomValueType; }
    }

    public BoomValueProvider(BoomValueType type)
    {
        MBoomValueType = type;
    }

    protected virtual uint CalculationBoomValue()
    {
        return 0;
    }

    //繁荣度提供者对应的建筑位置,用于从城邦跳转到该提供者对应的繁荣度建筑
    public virtual ushort GetProviderBuildingPos()
    {
        return 0;
    }

    public void OnValueChange()
    {
        MValue = CalculationBoomValue();
    }
}
