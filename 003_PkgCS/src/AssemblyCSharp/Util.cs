/*
 * Maps server result codes to display text and shows it in a floating message box, both for error
 * notifications and for the reply to a GM command. ShowErrMsg and the SendGM reply callback both
 * pass a raw integer code to GetErrMsg, which reads the dictionary the constructor fills.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Randy = UnityEngine.Random;
using PkgCS;

namespace AssemblyCSharp
{
    public class Util : SingleObj<Util> 
    {
        /// <summary>
        /// Lookup from result code to message text; any code not listed here falls through to the
        /// generic text in GetErrMsg.
        /// </summary>
        Dictionary<GLOBALERRORCODE, string> ErrToStringDict = new Dictionary<GLOBALERRORCODE, string>();
        public Util()
        {
            // Dictionary.Add throws on a repeated key, so each code can be registered only once.
            ErrToStringDict.Add(GLOBALERRORCODE.GERROR_OK, "Success");
            ErrToStringDict.Add(GLOBALERRORCODE.GERROR_DIAMOND_NOT_ENOUGH, "Diamond not enough");
            ErrToStringDict.Add(GLOBALERRORCODE.GERROR_GOLDCOIN_NOT_ENOUGH, "Gold Coin not enough");
            ErrToStringDict.Add(GLOBALERRORCODE.GERROR_RES, "Game Data Error");
        }

        public void ShowErrMsg(CSMsgResult result, CSPKG msg)
        {
            // Only a successful transport result with a packet is read; a failed or empty reply
            // shows nothing.
            if (CSMsgResult.Result_Ok == result && null != msg)
            {
                string msgStr = GetErrMsg(msg.stBody.stCSErrNtf.iErrCode);
                FloatingTipManager.Instance.PopMsgBox(msgStr, null);
            }
        }

        public void SendGM(string gmString)
        {
            if (null == gmString || (0 == gmString.Length))
            {
                return;
            }

            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GM_CMD_REQ);
            CSGMCmdReq req = msg.stBody.stCSGMCmdReq;
            req.szCmd = StringUtility.StringToUTF8Bytes(gmString.Trim());
            MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref msg, delegate(  CSMsgResult result, CSPKG rspMsg )
                {
                    // The callback may receive a packet for another command, so the command id in
                    // the head is checked before the GM result is read.
                    if(CSMsgResult.Result_Ok == result 
                    && null != rspMsg 
                    && (uint)CSCMDID.CS_GM_CMD_RES == rspMsg.stHead.dwCmd)
                    {
                        string msgStr = GetErrMsg(rspMsg.stBody.stCSGMCmdRes.iResult);
                        FloatingTipManager.Instance.PopMsgBox(msgStr, null);
                    }
                }
            );
        }

        private string GetErrMsg(int errCode)
        {
            // Any integer is cast to the enum without a range check. A code with no dictionary
            // entry, such as 9999, yields "Unknown ErrCode:9999".
            GLOBALERRORCODE code = (GLOBALERRORCODE)errCode;
            if (ErrToStringDict.ContainsKey(code))
            {
                return ErrToStringDict[code] ;
            }
            else
            {
                return   "Unknown ErrCode:" + errCode;
            }
        }
    }
}
