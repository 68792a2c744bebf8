/// <summary>
/// What a loaded resource file holds: ResManager names the file (".byte" for text, ".assetbundle"
/// otherwise) and ResBundle keeps the matching part of it.
/// </summary>
public enum ResType
{
    Res_Bundle,
    Res_Audio,
    Res_TXT,
    Res_Level,
    ResType_M,
}
