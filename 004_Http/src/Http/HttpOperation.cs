namespace Http
{
    /// <summary>
    /// Carried by a request and its reply; Dispatch routes the reply on it.
    /// </summary>
    public enum HttpOperation
    {
        Enum_OpUpload,
        Enum_OpDownload,
    }
}
