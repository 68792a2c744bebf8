/*
 * Connection auth kinds: NONE at 0, then QQV1, QQV2 and QQUNIFIED at 1 to 3.
 */
using tsf4g_tdr_csharp;

namespace tqqapi
{
	public enum TCONN_SEC_AUTH
	{
		TCONN_SEC_AUTH_NONE = 0,
		TCONN_SEC_AUTH_QQV1 = 1,
		TCONN_SEC_AUTH_QQV2 = 2,
		TCONN_SEC_AUTH_QQUNIFIED = 3,
	};
}
