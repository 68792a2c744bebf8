using System;

/// <summary>
/// Log lines written out at once, past the engine's log (so a log callback can use it without
/// calling itself again).
/// </summary>
public static class RealTimeLog
{
    public static void LogError(string message)
    {
        Console.Error.WriteLine("[{0:HH:mm:ss}] {1}", DateTime.Now, message);
    }
}
