namespace Http
{
    /// <summary>
    /// Transport result of a reply. HttpWorker sets ERR_OK and Dispatch tests
    /// REQUEST_RESPONSE_SUCCESS: the two names are one value.
    /// </summary>
    public enum HttpErrorMacro
    {
        ERR_OK = 0,
        REQUEST_RESPONSE_SUCCESS = ERR_OK,
        ERR_UNAVALIABLE = 1,
    }
}
