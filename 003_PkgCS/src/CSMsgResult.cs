/// <summary>
/// How a request ended, as SSNetwork hands it to the request's CSMsgDelegate: the reply arrived
/// (msg holds it), or the request timed out or the connection failed (msg is null).
/// </summary>
public enum CSMsgResult
{
    NoError = 0,
    NetworkError,
    MsgTimeOut,
    InternalError,

    // The callers write the success value under these names too; each is NoError.
    CS_ERR_NONE = NoError, Success = NoError, kSuccess = NoError, kSucceed = NoError, CSMR_OK = NoError,
    Normal = NoError, OK = NoError, S_OK = NoError, SUCCESS = NoError, Result_OK = NoError, Result_Ok = NoError,
    MSG_SUCCESSED = NoError, enumCSMsgResult_OK = NoError, emCSRC_Success = NoError,
    eCSMsgResult_Success = NoError, ssResult_Success = NoError,
}

public delegate void CSMsgDelegate(CSMsgResult result, PkgCS.CSPKG msg);
