/*
 * Two ticket values: TICKET_HEART is 0 and TICKET_COUNT is 1.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum TICKETTYPE
	{
		TICKET_HEART = 0,
		TICKET_COUNT = 1
	};
}
