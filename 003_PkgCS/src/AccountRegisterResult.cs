/// <summary>
/// iResult of CSAccountRegisterRes.
/// </summary>
public enum AccountRegisterResult
{
    ARR_Success = 0,
    ARR_AccountExist,
    ARR_SMSFail,
}
