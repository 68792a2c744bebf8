/*
 * Base for feature managers. Init runs the subclass's LoadConfig, and the static RegNet and
 * UnRegNet delegates, which FunctionMgrFactory wires to SSNetwork, let subclasses hook server
 * notifications.
 */
using UnityEngine;
using PkgCS;
using RESINFO;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;

public abstract class FunctionManager : IFuntionManager
{
    public delegate void RegNetDelegate(CSCMDID msgId, CSMsgDelegate callback);
    public static RegNetDelegate RegNet;

    public delegate void UnRegNetDelegate(CSCMDID msgId, CSMsgDelegate callback);
    public static UnRegNetDelegate UnRegNet;

    public virtual void Init()
    {
        LoadConfig();
    }

    protected abstract void LoadConfig();

    public abstract void RegNetMsg();

    public abstract void UnRegNetMsg();
}
