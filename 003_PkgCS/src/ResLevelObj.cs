/// <summary>
/// Level resource whose Init logs an error when the level named resName is already the loaded one.
/// </summary>
public class ResLevelObj : ResObj
{
    public ResLevelObj(string name)
        : base(name, ResType.Res_Level)
    {
    }

    public override void Init(ResBundle rb)
    {
        base.Init(rb);
        if (UnityEngine.Application.loadedLevelName == resName)
        {
            ssLogger.LogError("try to Load again", new object[0]);
        }
    }
}
