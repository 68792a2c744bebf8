/*
 * Award trigger kinds: login is 1 and request is 2; 0 is unnamed.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum TriggerAwardType
	{
		TRIGGER_AWARD_TYPE_LOGIN = 1,
		TRIGGER_AWARD_TYPE_REQ = 2
	};
}
