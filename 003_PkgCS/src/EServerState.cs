/// <summary>
/// State of a server in the server list file, given there as a number (1 to 3 in use); the list
/// panel shows the marker named "serverstate_" + the state.
/// </summary>
public enum EServerState
{
}
