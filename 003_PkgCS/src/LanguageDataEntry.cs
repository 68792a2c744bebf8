/// <summary>
/// Language text entry keyed by a string, holding traditional Chinese and English text decoded from
/// UTF-8 bytes in a language config record.
/// </summary>
public class LanguageDataEntry
{
    public string Key;
    public string ChineseTraditionalText;
    public string EnglistText;

    public void CopyFrom(RESINFO.ResLanguageConfig config)
    {
        this.Key = StringUtility.UTF8BytesToString(config.szKey);
        this.ChineseTraditionalText = StringUtility.UTF8BytesToString(config.szChineseTraditionalText);
        this.EnglistText = StringUtility.UTF8BytesToString(config.szEnglistText);
    }
}
