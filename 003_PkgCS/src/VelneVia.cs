/*
 * Sends the King open request and handles its reply. SeedCsKingOpenReq packs the activity ID into
 * a CS_KING_OPEN_REQ packet, sends it with a waiting callback and stores the ID as
 * KingData.FlagCopy. The reply replaces KingData's copy list, sets PhysicalNumber to
 * StaticPhysicalNumber and pushes KingForm.
 */
using UnityEngine;
using Assets.Scripts.Common;

using UnityEngine.SocialPlatforms;

internal class VelneVia
{
    public static int StaticPhysicalNumber = 6;
    static VelneVia mInstance = null;

    public bool FlagCopy = false;

    public static VelneVia Instance
    {
        get
        {
            if (mInstance == null) mInstance = new VelneVia();
            return mInstance;
        }
    }

    public void SeedCsKingOpenReq( int ID)
    { 
        PkgCS.CSPKG  pak = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_KING_OPEN_REQ);
        PkgCS.CSKingOpenReq req =pak.stBody.stCSKingOpenReq;
        req.iActivityID = ID;

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref pak, this.AcceptCsKingOpenRes);
        KingData.Instance.FlagCopy=ID;
    
    }

    public void AcceptCsKingOpenRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        // A missing message or body section leaves the copy list and forms unchanged.
        if (null == msg|| null == msg.stBody.stCSKingOpenRes
            )
            return;
        PkgCS.CSKingOpenRes res = msg.stBody.stCSKingOpenRes;

        KingData.Instance.CopydataArr.Clear();
        KingData.Instance.InitCopyData(res.astCopyArr);
        KingData.Instance.PhysicalNumber =StaticPhysicalNumber;
        MonoSingleton<FormManager>.Instance().PushForm("KingForm", true);
    }  
}
