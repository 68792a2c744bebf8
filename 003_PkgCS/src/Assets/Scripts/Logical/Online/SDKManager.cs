/*
 * Gets the account OpenID from the server after a third-party SDK login. SendGetAccountInfo fills
 * a CS_GET_ACCOUNT_INFO_REQ packet with an SDK type code and with the UID and session of whichever
 * SDK UseType selects. It then switches the network layer to encrypted mode and sends the packet.
 * SendGetAccountInfoRes handles the reply, stores the OpenID in two places and fires the static
 * LoginDelegate. UseType must be set, and the chosen SDK's Uid and Session filled, before the
 * request is sent.
 */
using System;
using System.Text;
using Assets.Scripts.Common;
using Assets.Scripts.GameSystem;
using PkgCS;
using UnityEngine;

namespace Assets.Scripts.Logical.Online
{
	public class SDKManager : MonoSingleton<SDKManager>
	{
		/// <summary>
		/// Static hook run after a successful reply has stored the OpenID; while null, nothing is
		/// notified.
		/// </summary>
		public static Action LoginDelegate;

		#region 属性 command

		/// <summary>
		/// Chooses which SDK's credentials SendGetAccountInfo sends; it stays NONE_SDK until
		/// something sets it.
		/// </summary>
		private SDK_TYPE_UNION m_UseType = SDK_TYPE_UNION.NONE_SDK;

		public SDK_TYPE_UNION UseType
		{
			get
			{
				return m_UseType;
			}
			set
			{
				m_UseType = value;
			}
		}

		public XiaomiSDK GetXiaomiInstance()
		{
			return MonoSingleton<XiaomiSDK>.Instance();
		}

		public YiJieSDK GetYiJieInstance()
		{
			return MonoSingleton<YiJieSDK>.Instance();
		}
		#endregion

		#region 游戏部分
		/// <summary>
		/// 向服务器发送获取账号openID请求
		/// </summary>
		public void SendGetAccountInfo()
		{
			CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_ACCOUNT_INFO_REQ);
			CSGetAccountInfoReq tmpData = msg.stBody.stCSGetAccountInfoReq;

			// Each SDK maps to the numeric type code the server receives. The three YiJie variants
			// share the YiJie instance's UID and session and differ only in code (4, 5, 6). With
			// NONE_SDK or any other value, no field is set here.
			switch (MonoSingleton<SDKManager>.Instance().UseType)
			{
				case SDK_TYPE_UNION.XIAOMI_SDK:
				{
					tmpData.bSDKType = 1;
					tmpData.szUid = StringUtility.StringToUTF8Bytes(MonoSingleton<SDKManager>.Instance().GetXiaomiInstance().Uid);
					tmpData.szSession = StringUtility.StringToUTF8Bytes(MonoSingleton<SDKManager>.Instance().GetXiaomiInstance().Session);
					break;
				}
				case SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_TENCENT_SDK:
				{
					tmpData.bSDKType = 4;
					tmpData.szUid = StringUtility.StringToUTF8Bytes(MonoSingleton<SDKManager>.Instance().GetYiJieInstance().Uid);
					tmpData.szSession = StringUtility.StringToUTF8Bytes(MonoSingleton<SDKManager>.Instance().GetYiJieInstance().Session);
					break;
				}
				case SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_UC_SDK:
				{
					tmpData.bSDKType = 5;
					tmpData.szUid = StringUtility.StringToUTF8Bytes(MonoSingleton<SDKManager>.Instance().GetYiJieInstance().Uid);
					tmpData.szSession = StringUtility.StringToUTF8Bytes(MonoSingleton<SDKManager>.Instance().GetYiJieInstance().Session);
					break;
				}
				case SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_360_SDK:
				{
					tmpData.bSDKType = 6;
					tmpData.szUid = StringUtility.StringToUTF8Bytes(MonoSingleton<SDKManager>.Instance().GetYiJieInstance().Uid);
					tmpData.szSession = StringUtility.StringToUTF8Bytes(MonoSingleton<SDKManager>.Instance().GetYiJieInstance().Session);
					break;
				}
			}

			// The crypt key is rebuilt from the device type and the current access token before
			// encryption is switched on, so this request goes out encrypted with a key for the
			// current login.
			SSNetwork.RefreshCryptKeyVD((Int32) WgPlatform.CurrentDeviceType, Singleton<OnlineModule>.Instance().AuthorRet.GetAccessToken());
			SSNetwork.bCryptProtocol = true;

			// For the YiJie variants only, the UTF-8 byte lengths of UID and session are logged.
			if (MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_TENCENT_SDK || MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_UC_SDK || MonoSingleton<SDKManager>.Instance().UseType == SDK_TYPE_UNION.SDK_TYPE_BY_YIJIE_360_SDK)
			{
				Int32 uidnum = StringUtility.StringToUTF8Bytes(MonoSingleton<SDKManager>.Instance().GetYiJieInstance().Uid).Length;
				Int32 sessionnum = StringUtility.StringToUTF8Bytes(MonoSingleton<SDKManager>.Instance().GetYiJieInstance().Session).Length;
				ssLogger.LogError("uidnum  = " + uidnum);
				Debug.Log("sessionnum =" + sessionnum);
				ssLogger.LogError("seed CS_GET_ACCOUNT_INFO_REQ ");

				Debug.Log("seed CS_GET_ACCOUNT_INFO_REQ ");
			}
			// The server's reply is delivered to SendGetAccountInfoRes.
			MonoSingleton<SSNetwork>.Instance().SendCSLoginMsg(ref msg, SendGetAccountInfoRes);
		}

		/// <summary>
		/// 获得账号openid返回
		/// </summary>
		public void SendGetAccountInfoRes(CSMsgResult result, CSPKG msg)
		{
			// A null packet is ignored, so LoginDelegate does not fire.
			if (msg == null)
				return;
			
			// Only wResult 0 counts as success; any other result is dropped without a callback.
			if (msg.stBody.stCSGetAccountInfoRes.wResult == 0)
			{
				MonoSingleton<SSNetwork>.Instance().LoginOpenID = StringUtility.UTF8BytesToString(msg.stBody.stCSGetAccountInfoRes.szOpenid);
				// The OpenID is kept twice: as a string on SSNetwork and as UTF-8 bytes on
				// ssProtocolUtility.
				ssProtocolUtility.OpenID = Encoding.UTF8.GetBytes(StringUtility.UTF8BytesToString(msg.stBody.stCSGetAccountInfoRes.szOpenid));
				ssLogger.LogError("OpenID =  " + StringUtility.UTF8BytesToString(msg.stBody.stCSGetAccountInfoRes.szOpenid));
				Debug.Log("OpenID =  " + StringUtility.UTF8BytesToString(msg.stBody.stCSGetAccountInfoRes.szOpenid));
				Debug.Log("saveOpenID =  " + StringUtility.UTF8BytesToString(ssProtocolUtility.OpenID));

				if (LoginDelegate != null)
				{
					LoginDelegate();
				}
			}
		}
		#endregion
	}
}
