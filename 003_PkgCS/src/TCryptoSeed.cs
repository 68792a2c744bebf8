using System;

/// <summary>
/// Anti-cheat hub. A value holder that finds its copies disagree reports it here; Update, run from
/// the frame loop, then raises crackHandler once on the main thread.
/// </summary>
public static class TCryptoSeed
{
    public static event Action crackHandler;

    private static volatile bool s_cracked;

    public static void ReportCrack()
    {
        s_cracked = true;
    }

    public static void Update()
    {
        if (!s_cracked)
            return;
        s_cracked = false;
        if (null != crackHandler)
            crackHandler();
    }
}
