using Assets.Scripts.Common;
using PkgCS;

/// <summary>
/// Calls from the Lua tutorial scripts into the game.
/// </summary>
public class LuaCommunicationUtil : MonoSingleton<LuaCommunicationUtil>
{
    /// <summary>
    /// Sets or clears a tutorial completion flag and saves all flags on the server. Flag n is bit
    /// (n - 1) % 32 of word (n - 1) / 32, as PlayerGameInfo.IsCompletedFlagId reads it.
    /// </summary>
    public void SendTutorialCompleteFlagId(uint flagId, bool flag)
    {
        PlayerGameInfo info = Singleton<PlayerGameInfo>.Instance();
        int word = (int)((flagId - 1) / 32);
        uint bit = 1u << (int)((flagId - 1) % 32);
        if (flagId == 0 || word >= info.TutorialFlags.Length)
            return;
        info.TutorialFlags[word] = flag ? info.TutorialFlags[word] | bit : info.TutorialFlags[word] & ~bit;
        info.TutorialCompleteFlag[(int)flagId] = flag;
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_SAVE_TUTORIAL_REQ);
        CSTutorialInfoReq req = msg.stBody.stCSTutorialInfoReq;
        for (int i = 0; i < req.Tutorial.Length && i < info.TutorialFlags.Length; i++)
            req.Tutorial[i] = info.TutorialFlags[i];
        // The reply carries nothing to apply; a null callback is what SendCSMsg reports as an error.
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, (result, reply) => { });
    }
}
