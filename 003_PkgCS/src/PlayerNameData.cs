/// <summary>
/// Formats a player name, prefixed by a parenthesized gang short name when present.
/// </summary>
public class PlayerNameData
{
    public string PlayerName;
    public string GangShortName;

    public string GetUnionName()
    {
        return (string.IsNullOrEmpty(GangShortName) ? "":"(" + GangShortName + ")") + PlayerName;
    }
}
