/*
 * Troop progress codes run from 1 to 17 without gaps and have no zero member, so a
 * default-initialised value names none of them.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public enum TROOP_PROGRESS
	{
		TROOP_PROGRESS_START = 1,
		TROOP_STATE_COMBAT_WAIT = 2,
		TROOP_PROGRESS_TODO = 3,
		TROOP_PROGRESS_DOING = 4,
		TROOP_PROGRESS_DONE = 5,
		TROOP_PROGRESS_DELETE = 6,
		TROOP_PROGRESS_WALKING = 7,
		/// <summary>
		/// From here on the members use the TP_ prefix, while the numbering simply continues from
		/// 7.
		/// </summary>
		TP_CREATED = 8,
		TP_GOTO_TARGET = 9,
		TP_GET_RES = 10,
		TP_FROM_TARGET_GUARD = 11,
		TP_FROM_TARGET_BACK = 12,
		TP_BACK = 13,
		TP_BACK_FOR_RES = 14,
		TP_FROM_SELF_GOON = 15,
		TP_FROM_SELF_BACK = 16,
		TP_RECYCLE = 17
	};
}
