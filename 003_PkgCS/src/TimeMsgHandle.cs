using System;

/// <summary>
/// A call TimeHandle makes once the server time reaches time (in server seconds): delgt(msg). A key
/// lets the owner remove it again.
/// </summary>
public class TimeMsgHandle
{
    public ulong time;
    public object msg;
    public Action<object> delgt;
    public string key;
}
