/// <summary>
/// Kind of service that WgPayManager.LaunchOpenServiceView opens.
/// </summary>
public enum OpenService_Type
{
}
