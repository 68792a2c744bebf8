/*
 * Exposes the FormType enumeration to Lua scripts through the tolua LuaState binding API. Register
 * opens an enum table for FormType, binds each constant name to a getter with no setter, adds an
 * IntToEnum conversion function, and then closes the table. Each getter is a native-callable
 * callback that pushes one fixed FormType value onto the Lua stack and reports one result.
 * IntToEnum reads a number from the first stack slot, casts it to FormType and pushes it back, so
 * Lua code can turn stored integers into the same values the named fields produce. Register has to
 * run on a LuaState before Lua code can read any of these fields.
 */
using System;
using LuaInterface;

/// <summary>
/// A static-only wrapper with no fields of its own. Any state lives in the LuaState passed to
/// Register and in the raw Lua state pointer that each callback receives, so calling Register on
/// several LuaState instances does not make them share anything through this class.
/// </summary>
public class FormTypeWrap
{
	/// <summary>
	/// Runs in a fixed sequence: BeginEnum, one RegVar per constant, RegFunction for IntToEnum,
	/// then EndEnum. Every registration between the two enum calls lands on the FormType table that
	/// BeginEnum opened. Each RegVar passes a method group, which becomes a delegate that the
	/// LuaState keeps and later calls whenever Lua reads that key.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the FormType table. The RegVar and RegFunction calls that follow depend on this
		// table being the open one, so they must stay between this call and EndEnum.
		L.BeginEnum(typeof(FormType));
		// The string is the key Lua code uses, and this call is the only thing that pairs it with
		// the getter. Renaming the C# enum member does not change what Lua sees unless this string
		// is edited too. The setter argument is null, so no setter is registered for the field.
		L.RegVar("FORM_TYPE_ITEMINFO", get_FORM_TYPE_ITEMINFO, null);
		L.RegVar("FORM_TYPE_ITEMBAG", get_FORM_TYPE_ITEMBAG, null);
		L.RegVar("FORM_TYPE_COMPOSE", get_FORM_TYPE_COMPOSE, null);
		L.RegVar("FORM_TYPE_ENCHANT", get_FORM_TYPE_ENCHANT, null);
		L.RegVar("FORM_TYPE_MESSAGEBOX", get_FORM_TYPE_MESSAGEBOX, null);
		L.RegVar("FORM_TYPE_FLOATINGTIP", get_FORM_TYPE_FLOATINGTIP, null);
		L.RegVar("FORM_TYPE_BUILDTOWER", get_FORM_TYPE_BUILDTOWER, null);
		L.RegVar("FORM_TYPE_UPGRADETOWER", get_FORM_TYPE_UPGRADETOWER, null);
		L.RegVar("FORM_TYPE_PROMPT", get_FORM_TYPE_PROMPT, null);
		L.RegVar("FORM_TYPE_TOWERBAG", get_FORM_TYPE_TOWERBAG, null);
		L.RegVar("FORM_TYPE_PLAYERLVUP", get_FORM_TYPE_PLAYERLVUP, null);
		L.RegVar("FORM_TYPE_MAIL", get_FORM_TYPE_MAIL, null);
		L.RegVar("FORM_TYPE_TOWERDETAIL", get_FORM_TYPE_TOWERDETAIL, null);
		L.RegVar("FORM_TYPE_TASK", get_FORM_TYPE_TASK, null);
		// Registered like every other constant. Neither position in this list nor any grouping of
		// names affects lookups, because Lua resolves each field by its string key alone.
		L.RegVar("FORM_TYPE_MAIN", get_FORM_TYPE_MAIN, null);
		L.RegVar("FORM_TYPE_WORLDMAP", get_FORM_TYPE_WORLDMAP, null);
		L.RegVar("FORM_TYPE_UPGRADELUOBO", get_FORM_TYPE_UPGRADELUOBO, null);
		L.RegVar("FORM_TYPE_REWARD", get_FORM_TYPE_REWARD, null);
		L.RegVar("FORM_TYPE_LEVELPREPARE", get_FORM_TYPE_LEVELPREPARE, null);
		L.RegVar("FORM_TYPE_TOWERSELECT", get_FORM_TYPE_TOWERSELECT, null);
		L.RegVar("FORM_TYPE_ORIGIN", get_FORM_TYPE_ORIGIN, null);
		L.RegVar("FORM_TYPE_STORE", get_FORM_TYPE_STORE, null);
		L.RegVar("FORM_TYPE_LOTTERY", get_FORM_TYPE_LOTTERY, null);
		L.RegVar("FORM_TYPE_CREATEGANG", get_FORM_TYPE_CREATEGANG, null);
		L.RegVar("FORM_TYPE_GANGLIST", get_FORM_TYPE_GANGLIST, null);
		L.RegVar("FORM_TYPE_SEARCHGANG", get_FORM_TYPE_SEARCHGANG, null);
		L.RegVar("FORM_TYPE_GANGMAIN", get_FORM_TYPE_GANGMAIN, null);
		L.RegVar("FORM_TYPE_ANABASIS", get_FORM_TYPE_ANABASIS, null);
		L.RegVar("FORM_TYPE_GANGCONFIG", get_FORM_TYPE_GANGCONFIG, null);
		L.RegVar("FORM_TYPE_GANGAPPLYLIST", get_FORM_TYPE_GANGAPPLYLIST, null);
		L.RegVar("FORM_TYPE_GANGMEMBERLIST", get_FORM_TYPE_GANGMEMBERLIST, null);
		L.RegVar("FORM_TYPE_GANGMAIL", get_FORM_TYPE_GANGMAIL, null);
		L.RegVar("FORM_TYPE_GANGNOTICE", get_FORM_TYPE_GANGNOTICE, null);
		L.RegVar("FORM_TYPE_SEARCHOTHERGANG", get_FORM_TYPE_SEARCHOTHERGANG, null);
		L.RegVar("FORM_TYPE_OTHERGANGLIST", get_FORM_TYPE_OTHERGANGLIST, null);
		L.RegVar("FORM_TYPE_GANGMEMBERDETAIL", get_FORM_TYPE_GANGMEMBERDETAIL, null);
		L.RegVar("FORM_TYPE_GANGHEROSHOWCONFIG", get_FORM_TYPE_GANGHEROSHOWCONFIG, null);
		L.RegVar("FORM_TYPE_ITEMBUY", get_FORM_TYPE_ITEMBUY, null);
		L.RegVar("FORM_TYPE_GANGDONATE", get_FORM_TYPE_GANGDONATE, null);
		L.RegVar("FORM_TYPE_CITYBUILD", get_FORM_TYPE_CITYBUILD, null);
		L.RegVar("FORM_TYPE_GANGMALL", get_FORM_TYPE_GANGMALL, null);
		L.RegVar("FORM_TYPE_BOSS", get_FORM_TYPE_BOSS, null);
		L.RegVar("FORM_TYPE_ARENA", get_FORM_TYPE_ARENA, null);
		L.RegVar("FORM_TYPE_GANGEXPLOITRANKLIST", get_FORM_TYPE_GANGEXPLOITRANKLIST, null);
		L.RegVar("FORM_TYPE_GANGPRESENTFLOWER", get_FORM_TYPE_GANGPRESENTFLOWER, null);
		L.RegVar("FORM_TYPE_PVPDOTA", get_FORM_TYPE_PVPDOTA, null);
		L.RegVar("FORM_TYPE_PVPDOTADETAIL", get_FORM_TYPE_PVPDOTADETAIL, null);
		L.RegVar("FORM_TYPE_PVPDOTAVS", get_FORM_TYPE_PVPDOTAVS, null);
		L.RegVar("FORM_TYPE_GANGDUNGEONLIST", get_FORM_TYPE_GANGDUNGEONLIST, null);
		L.RegVar("FORM_TYPE_GANGDUNGEONPREPARE", get_FORM_TYPE_GANGDUNGEONPREPARE, null);
		L.RegVar("FORM_TYPE_GANGDUNGEONRANKLIST", get_FORM_TYPE_GANGDUNGEONRANKLIST, null);
		L.RegVar("FORM_TYPE_STOREHOUSEFORM", get_FORM_TYPE_STOREHOUSEFORM, null);
		L.RegVar("FORM_TYPE_WISHPOOL", get_FORM_TYPE_WISHPOOL, null);
		L.RegVar("FORM_TYPE_GANGDUNGEONTOWERSELECT", get_FORM_TYPE_GANGDUNGEONTOWERSELECT, null);
		L.RegVar("FORM_TYPE_CITYACC", get_FORM_TYPE_CITYACC, null);
		L.RegVar("FORM_TYPE_COLLEGE", get_FORM_TYPE_COLLEGE, null);
		L.RegVar("FORM_TYPE_GANGDUNGEONTROPHYLIST", get_FORM_TYPE_GANGDUNGEONTROPHYLIST, null);
		L.RegVar("FORM_TYPE_CLGDETAIL", get_FORM_TYPE_CLGDETAIL, null);
		L.RegVar("FORM_TYPE_GANGDUNGEONDAMAGERANKLIST", get_FORM_TYPE_GANGDUNGEONDAMAGERANKLIST, null);
		L.RegVar("FORM_TYPE_CASTLEDETAIL", get_FORM_TYPE_CASTLEDETAIL, null);
		L.RegVar("FORM_TYPE_COUNTBOX", get_FORM_TYPE_COUNTBOX, null);
		L.RegVar("FORM_TYPE_HOSPITAL", get_FORM_TYPE_HOSPITAL, null);
		L.RegVar("FORM_TYPE_GANGDUNGEONFIRSTDOWN", get_FORM_TYPE_GANGDUNGEONFIRSTDOWN, null);
		L.RegVar("FORM_TYPE_GANGDUNGEONSHOWLOOT", get_FORM_TYPE_GANGDUNGEONSHOWLOOT, null);
		L.RegVar("FORM_TYPE_GANGDUNGEONWORLDRECORE", get_FORM_TYPE_GANGDUNGEONWORLDRECORE, null);
		L.RegVar("FORM_TYPE_FORGING", get_FORM_TYPE_FORGING, null);
		L.RegVar("FORM_TYPE_FORGINGDETAIL", get_FORM_TYPE_FORGINGDETAIL, null);
		L.RegVar("FORM_TYPE_MAINACTIVELY", get_FORM_TYPE_MAINACTIVELY, null);
		L.RegVar("FORM_TYPE_WEARFIXFORM", get_FORM_TYPE_WEARFIXFORM, null);
		L.RegVar("FORM_TYPE_RESMSGBOX", get_FORM_TYPE_RESMSGBOX, null);
		L.RegVar("FORM_TYPE_CLGWEARDETAIL", get_FORM_TYPE_CLGWEARDETAIL, null);
		L.RegVar("FORM_TYPE_GANGSLGMAPMAIN", get_FORM_TYPE_GANGSLGMAPMAIN, null);
		L.RegVar("FORM_TYPE_WEARDETAILLIST", get_FORM_TYPE_WEARDETAILLIST, null);
		L.RegVar("FORM_TYPE_WEARCHOOSEDETAIL", get_FORM_TYPE_WEARCHOOSEDETAIL, null);
		L.RegVar("FORM_TYPE_CSEQPTNUM", get_FORM_TYPE_CSEQPTNUM, null);
		L.RegVar("FORM_TYPE_IMDTLFIX", get_FORM_TYPE_IMDTLFIX, null);
		L.RegVar("FORM_TYPE_SUMMONTOWER", get_FORM_TYPE_SUMMONTOWER, null);
		L.RegVar("FORM_TYPE_FIGHTFORM", get_FORM_TYPE_FIGHTFORM, null);
		L.RegVar("FORM_TYPE_TOWERSKILLFORM", get_FORM_TYPE_TOWERSKILLFORM, null);
		L.RegVar("FORM_TYPE_FIGHTINFO", get_FORM_TYPE_FIGHTINFO, null);
		L.RegVar("FORM_TYPE_TOWERLEVELUP", get_FORM_TYPE_TOWERLEVELUP, null);
		L.RegVar("FORM_TYPE_CONVERSATION", get_FORM_TYPE_CONVERSATION, null);
		L.RegVar("FORM_TYPE_KING", get_FORM_TYPE_KING, null);
		// KING, KING_KING and KING_TIME are three separate keys, each with its own getter. No loop
		// or reflection generates these entries, so each constant exists in Lua only if it has its
		// own explicit RegVar call.
		L.RegVar("FORM_TYPE_KING_KING", get_FORM_TYPE_KING_KING, null);
		L.RegVar("FORM_TYPE_KING_TIME", get_FORM_TYPE_KING_TIME, null);
		L.RegVar("FORM_TYPE_OREAREAOPEN", get_FORM_TYPE_OREAREAOPEN, null);
		L.RegVar("FORM_TYPE_COLLEGEDETAIL", get_FORM_TYPE_COLLEGEDETAIL, null);
		L.RegVar("FORM_TYPE_PVPTOWERSELECT", get_FORM_TYPE_PVPTOWERSELECT, null);
		L.RegVar("FORM_TYPE_PVPDFDCHOOSE", get_FORM_TYPE_PVPDFDCHOOSE, null);
		L.RegVar("FORM_TYPE_FORGING_SUCCES", get_FORM_TYPE_FORGING_SUCCES, null);
		L.RegVar("FORM_TYPE_WORLDMAPGUIDE", get_FORM_TYPE_WORLDMAPGUIDE, null);
		L.RegVar("FORM_TYPE_PVPDOTAFIGHTFORM", get_FORM_TYPE_PVPDOTAFIGHTFORM, null);
		L.RegVar("FORM_TYPE_FORCECHANGENAME", get_FORM_TYPE_FORCECHANGENAME, null);
		L.RegVar("FORM_TYPE_VIPFORM", get_FORM_TYPE_VIPFORM, null);
		L.RegVar("FORM_TYPE_GAMECONFIG", get_FORM_TYPE_GAMECONFIG, null);
		L.RegVar("FORM_TYPE_RENAME", get_FORM_TYPE_RENAME, null);
		L.RegVar("FORM_TYPE_PLAYERGAMEINFO", get_FORM_TYPE_PLAYERGAMEINFO, null);
		L.RegVar("FORM_TYPE_FORCEUSEVIPITEM", get_FORM_TYPE_FORCEUSEVIPITEM, null);
		L.RegVar("FORM_TYPE_SLGMAPMAIN", get_FORM_TYPE_SLGMAPMAIN, null);
		L.RegVar("FORM_TYPE_FLOATINGTEXT", get_FORM_TYPE_FLOATINGTEXT, null);
		L.RegVar("FORM_TYPE_TERRITORYSEARCH", get_FORM_TYPE_TERRITORYSEARCH, null);
		L.RegVar("FORM_TYPE_ITEMTIP", get_FORM_TYPE_ITEMTIP, null);
		L.RegVar("FORM_TYPE_MOVECITY", get_FORM_TYPE_MOVECITY, null);
		L.RegVar("FORM_TYPE_SLGMAPGANGMAIN", get_FORM_TYPE_SLGMAPGANGMAIN, null);
		L.RegVar("FORM_TYPE_SLGMAPBATTLE", get_FORM_TYPE_SLGMAPBATTLE, null);
		L.RegVar("FORM_TYPE_SLGORE", get_FORM_TYPE_SLGORE, null);
		L.RegVar("FORM_TYPE_WARSELECT", get_FORM_TYPE_WARSELECT, null);
		L.RegVar("FORM_TYPE_TOWERENHANCELEVELUP", get_FORM_TYPE_TOWERENHANCELEVELUP, null);
		L.RegVar("FORM_TYPE_TOWERSTARLEVELUP", get_FORM_TYPE_TOWERSTARLEVELUP, null);
		L.RegVar("FORM_TYPE_MAINCITYLVUPFORM", get_FORM_TYPE_MAINCITYLVUPFORM, null);
		L.RegVar("FORM_TYPE_FLYFROM", get_FORM_TYPE_FLYFROM, null);
		L.RegVar("FORM_TYPE_SLGMAPOPERA", get_FORM_TYPE_SLGMAPOPERA, null);
		// The _NORMAL and _NORMAL_AGAIN entries are independent registrations. Removing one
		// affects only Lua lookups of that exact key, and the plain SLGMAPGANGMAIN entry is left
		// as it is.
		L.RegVar("FORM_TYPE_SLGMAPGANGMAIN_NORMAL", get_FORM_TYPE_SLGMAPGANGMAIN_NORMAL, null);
		L.RegVar("FORM_TYPE_SLGMAPGANGMAIN_NORMAL_AGAIN", get_FORM_TYPE_SLGMAPGANGMAIN_NORMAL_AGAIN, null);
		L.RegVar("FORM_TYPE_SLGMONSTERINFO", get_FORM_TYPE_SLGMONSTERINFO, null);
		L.RegVar("FORM_TYPE_MANORACTIVITY", get_FORM_TYPE_MANORACTIVITY, null);
		L.RegVar("FORM_TYPE_MANORREWARD", get_FORM_TYPE_MANORREWARD, null);
		L.RegVar("FORM_TYPE_PORTALTROOP", get_FORM_TYPE_PORTALTROOP, null);
		L.RegVar("FORM_TYPE_SLGATTACKMONSTER", get_FORM_TYPE_SLGATTACKMONSTER, null);
		L.RegVar("FORM_TYPE_DARKKNIGHTPREPARE", get_FORM_TYPE_DARKKNIGHTPREPARE, null);
		L.RegVar("FORM_TYPE_LORDDETAIL", get_FORM_TYPE_LORDDETAIL, null);
		L.RegVar("FORM_TYPE_OTHERGANGMAIN", get_FORM_TYPE_OTHERGANGMAIN, null);
		L.RegVar("FORM_TYPE_OTHERGANGMEMBERLIST", get_FORM_TYPE_OTHERGANGMEMBERLIST, null);
		// INVALID is registered the same way as the other constants, so scripts can compare a
		// value against FormType.FORM_TYPE_INVALID. Nothing in this wrapper maps failed
		// conversions to it.
		L.RegVar("FORM_TYPE_INVALID", get_FORM_TYPE_INVALID, null);
		// IntToEnum is registered as a function rather than a variable, so Lua calls it with an
		// argument instead of reading it as a field. It sits on the same FormType table as the
		// constants.
		L.RegFunction("IntToEnum", IntToEnum);
		// Closes the FormType table opened by BeginEnum. Each BeginEnum needs this matching call,
		// and any RegVar placed after it is not part of the FormType table.
		L.EndEnum();
	}

	/// <summary>
	/// Under ahead-of-time compilation, methods handed to native code as callbacks need this
	/// attribute so that a native-callable entry point is produced. The typeof argument names the
	/// delegate shape these methods match: one IntPtr in, one int out.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_ITEMINFO(IntPtr L)
	{
		// Pushes the FormType member onto the Lua stack through ToLua's push for this type. The
		// value is a compile-time enum member, so what Lua receives changes only if the FormType
		// definition changes.
		ToLua.Push(L, FormType.FORM_TYPE_ITEMINFO);
		// By the Lua C function convention, the return value is the number of results left on top
		// of the stack. Returning 1 hands the single pushed value back to whatever Lua expression
		// read the field.
		return 1;
	}

	/// <summary>
	/// Same shape as the getter above. The attribute has to stay on every callback passed to
	/// RegVar, not just the first, because each one is invoked from native code on its own.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_ITEMBAG(IntPtr L)
	{
		// The pointer argument is the raw Lua state. The getter never reads a stack slot, so
		// anything Lua supplies when indexing the field is ignored and the result is always this
		// one member.
		ToLua.Push(L, FormType.FORM_TYPE_ITEMBAG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_COMPOSE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_COMPOSE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_ENCHANT(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_ENCHANT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_MESSAGEBOX(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_MESSAGEBOX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_FLOATINGTIP(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_FLOATINGTIP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_BUILDTOWER(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_BUILDTOWER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_UPGRADETOWER(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_UPGRADETOWER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_PROMPT(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_PROMPT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_TOWERBAG(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_TOWERBAG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_PLAYERLVUP(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_PLAYERLVUP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_MAIL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_MAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_TOWERDETAIL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_TOWERDETAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_TASK(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_TASK);
		return 1;
	}

	/// <summary>
	/// Private like every getter here. It is reachable only through the delegate that Register
	/// hands to the LuaState, so no other C# code calls it directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_MAIN(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_MAIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_WORLDMAP(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_WORLDMAP);
		return 1;
	}

	/// <summary>
	/// The method name itself is never visible to Lua. The RegVar string and this getter are linked
	/// only by the delegate reference in Register, so the getter can be renamed safely as long as
	/// that reference is updated with it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_UPGRADELUOBO(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_UPGRADELUOBO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_REWARD(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_REWARD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_LEVELPREPARE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_LEVELPREPARE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_TOWERSELECT(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_TOWERSELECT);
		return 1;
	}

	/// <summary>
	/// Pushes a value and returns without touching any other Lua state or C# state. Repeated reads
	/// from Lua cost one push each and have no side effects between calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_ORIGIN(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_ORIGIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_STORE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_STORE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_LOTTERY(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_LOTTERY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_CREATEGANG(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_CREATEGANG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGLIST(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGLIST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_SEARCHGANG(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_SEARCHGANG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGMAIN(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGMAIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_ANABASIS(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_ANABASIS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGCONFIG(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGCONFIG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGAPPLYLIST(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGAPPLYLIST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGMEMBERLIST(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGMEMBERLIST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGMAIL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGMAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGNOTICE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGNOTICE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_SEARCHOTHERGANG(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_SEARCHOTHERGANG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_OTHERGANGLIST(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_OTHERGANGLIST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGMEMBERDETAIL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGMEMBERDETAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGHEROSHOWCONFIG(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGHEROSHOWCONFIG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_ITEMBUY(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_ITEMBUY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGDONATE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGDONATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_CITYBUILD(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_CITYBUILD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGMALL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGMALL);
		return 1;
	}

	/// <summary>
	/// The number returned must match the number of values pushed. If a second push were added
	/// without raising the return value, Lua would take only the topmost value, which is the last
	/// one pushed, not this member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_BOSS(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_BOSS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_ARENA(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_ARENA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGEXPLOITRANKLIST(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGEXPLOITRANKLIST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGPRESENTFLOWER(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGPRESENTFLOWER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_PVPDOTA(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_PVPDOTA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_PVPDOTADETAIL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_PVPDOTADETAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_PVPDOTAVS(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_PVPDOTAVS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGDUNGEONLIST(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGDUNGEONLIST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGDUNGEONPREPARE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGDUNGEONPREPARE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGDUNGEONRANKLIST(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGDUNGEONRANKLIST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_STOREHOUSEFORM(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_STOREHOUSEFORM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_WISHPOOL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_WISHPOOL);
		return 1;
	}

	/// <summary>
	/// Adding a FormType member takes three coordinated edits: the enum itself, a getter like this
	/// one, and a RegVar call in Register. If the RegVar call is skipped, the new member can reach
	/// Lua only through IntToEnum, by its number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGDUNGEONTOWERSELECT(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGDUNGEONTOWERSELECT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_CITYACC(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_CITYACC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_COLLEGE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_COLLEGE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGDUNGEONTROPHYLIST(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGDUNGEONTROPHYLIST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_CLGDETAIL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_CLGDETAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGDUNGEONDAMAGERANKLIST(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGDUNGEONDAMAGERANKLIST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_CASTLEDETAIL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_CASTLEDETAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_COUNTBOX(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_COUNTBOX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_HOSPITAL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_HOSPITAL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGDUNGEONFIRSTDOWN(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGDUNGEONFIRSTDOWN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGDUNGEONSHOWLOOT(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGDUNGEONSHOWLOOT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGDUNGEONWORLDRECORE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGDUNGEONWORLDRECORE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_FORGING(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_FORGING);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_FORGINGDETAIL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_FORGINGDETAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_MAINACTIVELY(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_MAINACTIVELY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_WEARFIXFORM(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_WEARFIXFORM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_RESMSGBOX(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_RESMSGBOX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_CLGWEARDETAIL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_CLGWEARDETAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GANGSLGMAPMAIN(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GANGSLGMAPMAIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_WEARDETAILLIST(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_WEARDETAILLIST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_WEARCHOOSEDETAIL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_WEARCHOOSEDETAIL);
		return 1;
	}

	/// <summary>
	/// Getter names follow the pattern get_ plus the member name, but that pattern is a convention
	/// only. Nothing checks it at runtime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_CSEQPTNUM(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_CSEQPTNUM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_IMDTLFIX(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_IMDTLFIX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_SUMMONTOWER(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_SUMMONTOWER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_FIGHTFORM(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_FIGHTFORM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_TOWERSKILLFORM(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_TOWERSKILLFORM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_FIGHTINFO(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_FIGHTINFO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_TOWERLEVELUP(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_TOWERLEVELUP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_CONVERSATION(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_CONVERSATION);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_KING(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_KING);
		return 1;
	}

	/// <summary>
	/// Pushes KING_KING, which is distinct from the KING and KING_TIME getters nearby. Swapping the
	/// delegates in Register would silently hand Lua the wrong member under a correct-looking key.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_KING_KING(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_KING_KING);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_KING_TIME(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_KING_TIME);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_OREAREAOPEN(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_OREAREAOPEN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_COLLEGEDETAIL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_COLLEGEDETAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_PVPTOWERSELECT(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_PVPTOWERSELECT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_PVPDFDCHOOSE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_PVPDFDCHOOSE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_FORGING_SUCCES(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_FORGING_SUCCES);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_WORLDMAPGUIDE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_WORLDMAPGUIDE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_PVPDOTAFIGHTFORM(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_PVPDOTAFIGHTFORM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_FORCECHANGENAME(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_FORCECHANGENAME);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_VIPFORM(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_VIPFORM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_GAMECONFIG(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_GAMECONFIG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_RENAME(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_RENAME);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_PLAYERGAMEINFO(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_PLAYERGAMEINFO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_FORCEUSEVIPITEM(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_FORCEUSEVIPITEM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_SLGMAPMAIN(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_SLGMAPMAIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_FLOATINGTEXT(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_FLOATINGTEXT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_TERRITORYSEARCH(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_TERRITORYSEARCH);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_ITEMTIP(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_ITEMTIP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_MOVECITY(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_MOVECITY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_SLGMAPGANGMAIN(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_SLGMAPGANGMAIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_SLGMAPBATTLE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_SLGMAPBATTLE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_SLGORE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_SLGORE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_WARSELECT(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_WARSELECT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_TOWERENHANCELEVELUP(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_TOWERENHANCELEVELUP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_TOWERSTARLEVELUP(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_TOWERSTARLEVELUP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_MAINCITYLVUPFORM(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_MAINCITYLVUPFORM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_FLYFROM(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_FLYFROM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_SLGMAPOPERA(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_SLGMAPOPERA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_SLGMAPGANGMAIN_NORMAL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_SLGMAPGANGMAIN_NORMAL);
		return 1;
	}

	/// <summary>
	/// Deleting this getter without also deleting its RegVar call fails to compile, because
	/// Register references it by name. The reverse, deleting only the RegVar call, compiles but
	/// leaves this method unused.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_SLGMAPGANGMAIN_NORMAL_AGAIN(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_SLGMAPGANGMAIN_NORMAL_AGAIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_SLGMONSTERINFO(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_SLGMONSTERINFO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_MANORACTIVITY(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_MANORACTIVITY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_MANORREWARD(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_MANORREWARD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_PORTALTROOP(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_PORTALTROOP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_SLGATTACKMONSTER(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_SLGATTACKMONSTER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_DARKKNIGHTPREPARE(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_DARKKNIGHTPREPARE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_LORDDETAIL(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_LORDDETAIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_OTHERGANGMAIN(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_OTHERGANGMAIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_OTHERGANGMEMBERLIST(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_OTHERGANGMEMBERLIST);
		return 1;
	}

	/// <summary>
	/// Pushes INVALID exactly as the other getters push their members. Nothing here treats it
	/// specially, so any check for an invalid form has to happen in the calling script.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FORM_TYPE_INVALID(IntPtr L)
	{
		ToLua.Push(L, FormType.FORM_TYPE_INVALID);
		return 1;
	}

	/// <summary>
	/// Converts a number from Lua into a FormType. Scripts holding a plain integer can use it to
	/// get a value that compares equal to the named fields. It takes its input from the first stack
	/// slot and leaves exactly one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Reads stack slot 1 as a Lua number, which is a double, and casts it to int. The cast
		// truncates toward zero, so 3.7 becomes 3 and -1.5 becomes -1. Under the standard Lua C
		// API, lua_tonumber converts numeric strings, so "5" becomes 5, and it yields 0 for a
		// missing or non-convertible argument, which then becomes enum value 0.
		int arg = (int)LuaDLL.lua_tonumber(L, 1);
		// A C# cast to an enum does no range check. An integer that matches no named FormType
		// member still produces a FormType holding that number, and that value is pushed back
		// unchanged.
		FormType o = (FormType)arg;
		// Pushes the converted value through the same ToLua push used by the getters. A member
		// reached through IntToEnum is therefore represented the same way as the same member read
		// by name.
		ToLua.Push(L, o);
		// Reports the one pushed value as the function's only result. The input argument stays
		// below it on the stack, and Lua discards it when the call returns.
		return 1;
	}
}
