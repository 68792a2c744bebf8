/*
 * Kinds under TCONN_SEC_ENC: NONE at 0, then TEA, QQ, AES and AES2 at 1 to 4.
 */
using tsf4g_tdr_csharp;

namespace tqqapi
{
	public enum TCONN_SEC_ENC
	{
		TCONN_SEC_NONE = 0,
		TCONN_SEC_TEA = 1,
		TCONN_SEC_QQ = 2,
		TCONN_SEC_AES = 3,
		TCONN_SEC_AES2 = 4,
	};
}
