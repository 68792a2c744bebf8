/// <summary>
/// Static accessor forwarding Instance and DestroyInstance for T to ResDataManager.Instance.
/// </summary>
public class ResDataSingleton<T> where T : class, new()
{
    public static T Instance()
    {
        return ResDataManager.Instance.GetDataMgr<T>();
    }

    public static void DestroyInstance()
    {
        ResDataManager.Instance.DestroyDataMgr<T>();
    }
}
