/*
 * Item display kinds: ONCE at 0 and ALWAYS at 1.
 */
namespace RESINFO
{
	public enum GAME_ITEM_DISPLAY_TYPE
	{
		ONCE = 0,
		ALWAYS = 1,
	};
}
