/*
 * Stores one bullet's settings in wrapper objects rather than plain fields, and exposes each one
 * as an int or bool property that reads and writes the wrapper's Value. CopyFrom fills every
 * property from a ResBulletData record. Each wrapper is created together with the instance, so any
 * property can be read or set before CopyFrom has run.
 */
using Assets.Scripts.Common;
using RESINFO;

public class ResBulletDataCrypto
{
    public int iShootNum
    {
        get { return _iShootNum.Value; }
        set { _iShootNum.Value = value; }
    }
    public int iShootDegree
    {
        get { return _iShootDegree.Value; }
        set { _iShootDegree.Value = value; }
    }

    public int iFirePosOffsetX
    {
        get { return _iFirePosOffsetX.Value; }
        set { _iFirePosOffsetX.Value = value; }
    }

    public int iFirePosOffsetY
    {
        get { return _iFirePosOffsetY.Value; }
        set { _iFirePosOffsetY.Value = value; }
    }

    public int iPrefabIndex
    {
        get { return _iPrefabIndex.Value; }
        set { _iPrefabIndex.Value = value; }
    }

    public int iSpeed
    {
        get { return _iSpeed.Value; }
        set { _iSpeed.Value = value; }
    }
    public int iAngularSpeed
    {
        get { return _iAngularSpeed.Value; }
        set { _iAngularSpeed.Value = value; }
    }
    public bool bRotateWhenMove
    {
        get { return _bRotateWhenMove.Value; }
        set { _bRotateWhenMove.Value = value; }
    }
    public int iRadius
    {
        get { return _iRadius.Value; }
        set { _iRadius.Value = value; }
    }
    public int iAoeRange
    {
        get { return _iAoeRange.Value; }
        set { _iAoeRange.Value = value; }
    }
    public int iLifeTime
    {
        get { return _iLifeTime.Value; }
        set { _iLifeTime.Value = value; }
    }
    public int iThrowTime
    {
        get { return _iThrowTime.Value; }
        set { _iThrowTime.Value = value; }
    }
    /// <summary>
    /// Every assignment goes through the property setter, so each value is stored in its wrapper
    /// and never in a plain field. A null data argument throws on the first read.
    /// </summary>
    public void CopyFrom(ResBulletData data)
    {
        iShootNum = data.iShootNum;
        iShootDegree = data.iShootDegree;
        iFirePosOffsetX = data.iFirePosOffsetX;
        iFirePosOffsetY = data.iFirePosOffsetY;
        iPrefabIndex = data.iPrefabIndex;
        iSpeed = data.iSpeed;
        iAngularSpeed = data.iAngularSpeed;
        // Converts the record's integer flag: 0 becomes false and any other value becomes true.
        // For example, 1 or 2 both give true.
        bRotateWhenMove = (data.bRotateWhenMove == 0) ? false : true;
        iRadius = data.iRadius;
        iAoeRange = data.iAoeRange;
        iLifeTime = data.iLifeTime;
        iThrowTime = data.iThrowTime;
    }
    /// <summary>
    /// Each property has its own wrapper, which is created at declaration. This means the getters
    /// and setters never see a null wrapper.
    /// </summary>
    private IntSimpleCryptoWrapper _iShootNum = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _iShootDegree = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _iFirePosOffsetX = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _iFirePosOffsetY = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _iPrefabIndex = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _iSpeed = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _iAngularSpeed = new IntSimpleCryptoWrapper();
    private BoolCryptoWrapper _bRotateWhenMove = new BoolCryptoWrapper();
    private IntSimpleCryptoWrapper _iRadius = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _iAoeRange = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _iLifeTime = new IntSimpleCryptoWrapper();
    private IntSimpleCryptoWrapper _iThrowTime = new IntSimpleCryptoWrapper();
}
