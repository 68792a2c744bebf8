/// <summary>
/// Online state of a chat contact, as last reported by the server.
/// </summary>
public enum OnlineStateType
{
    state_Offline = 0,
    state_Online = 1,
}
