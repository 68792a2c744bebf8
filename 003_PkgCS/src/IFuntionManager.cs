/// <summary>
/// A function manager: set up once, and hooks its network messages on and off.
/// </summary>
public interface IFuntionManager
{
    void Init();
    void RegNetMsg();
    void UnRegNetMsg();
}
