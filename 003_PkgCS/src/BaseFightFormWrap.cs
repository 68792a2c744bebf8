/// <summary>
/// Exposes BaseFightForm to Lua through ToLua. Register opens a class table that derives from Form,
/// binds the callable methods, the __eq and __tostring metamethods and a getter/setter pair per
/// field, then closes the table. Every bound function receives the raw Lua state, reads the form
/// from stack slot 1 and any arguments from slot 2 onward, and calls the matching C# member. It
/// returns how many values it left on the stack. Method wrappers check argument count and type
/// first. Field accessors convert without a type check and instead shape the error text when the
/// receiver is nil.
/// </summary>
public class BaseFightFormWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass must come before every RegFunction and RegVar and be paired with EndClass at
		// the end. Passing typeof(Form) as the base links this class table to Form's, so Lua code
		// sees BaseFightForm as a Form.
		L.BeginClass(typeof(BaseFightForm), typeof(Form));
		// The string is the key Lua scripts call, kept separate from the C# symbol. Renaming
		// BaseFightForm.RefreshSkillSlot only needs the wrapper call updated, but changing the
		// string breaks every Lua caller that uses the old name.
		L.RegFunction("RefreshSkillSlot", RefreshSkillSlot);
		L.RegFunction("Start", Start);
		L.RegFunction("ReOpen", ReOpen);
		L.RegFunction("setLabelTime", setLabelTime);
		L.RegFunction("OnTowerBuild", OnTowerBuild);
		L.RegFunction("SetCoins", SetCoins);
		L.RegFunction("OnChangeBatch", OnChangeBatch);
		L.RegFunction("OnFightEnd", OnFightEnd);
		L.RegFunction("FightEnd", FightEnd);
		L.RegFunction("OnShowBuildForm", OnShowBuildForm);
		L.RegFunction("OnTowerDie", OnTowerDie);
		L.RegFunction("OnShowUpgradeForm", OnShowUpgradeForm);
		L.RegFunction("OnShowLuoboUpgradeForm", OnShowLuoboUpgradeForm);
		L.RegFunction("SetBuildTower", SetBuildTower);
		L.RegFunction("IsTowerDieNum", IsTowerDieNum);
		L.RegFunction("IsExpedition", IsExpedition);
		L.RegFunction("IsTowerDie", IsTowerDie);
		// OnGangLevelClean and OnGangLevelTimeOut are bound like the other event handlers: each
		// takes the form plus one GameEventBase.
		L.RegFunction("OnGangLevelClean", OnGangLevelClean);
		L.RegFunction("OnGangLevelTimeOut", OnGangLevelTimeOut);
		L.RegFunction("ResetSkillCD", ResetSkillCD);
		L.RegFunction("ResetSkillXieTiao", ResetSkillXieTiao);
		L.RegFunction("RefreshSkillBtn", RefreshSkillBtn);
		L.RegFunction("SetSkillGridShow", SetSkillGridShow);
		L.RegFunction("PlayCollectAnimation", PlayCollectAnimation);
		L.RegFunction("ReflashTowerNum", ReflashTowerNum);
		// __eq maps Lua's == between two wrapped objects onto op_Equality below, which compares
		// them with UnityEngine.Object equality.
		L.RegFunction("__eq", op_Equality);
		// __tostring lets tostring() and print() on a form show the text of the C# ToString()
		// override.
		L.RegFunction("__tostring", Lua_ToString);
		// Each RegVar binds a field name to a getter and setter, so reading obj.lbl_waveinfo in
		// Lua runs get_lbl_waveinfo and assigning it runs set_lbl_waveinfo.
		L.RegVar("lbl_waveinfo", get_lbl_waveinfo, set_lbl_waveinfo);
		L.RegVar("lbl_time", get_lbl_time, set_lbl_time);
		L.RegVar("lbl_coins", get_lbl_coins, set_lbl_coins);
		L.RegVar("spr_coin", get_spr_coin, set_spr_coin);
		L.RegVar("skillbuttons", get_skillbuttons, set_skillbuttons);
		L.RegVar("grid_skills", get_grid_skills, set_grid_skills);
		L.RegVar("obj_effect", get_obj_effect, set_obj_effect);
		L.RegVar("obj_collect_effect", get_obj_collect_effect, set_obj_collect_effect);
		L.RegVar("lbl_heroNum", get_lbl_heroNum, set_lbl_heroNum);
		L.RegVar("totallobohp", get_totallobohp, set_totallobohp);
		L.RegVar("mFightEnd", get_mFightEnd, set_mFightEnd);
		L.RegVar("remainTime", get_remainTime, set_remainTime);
		L.RegVar("btn_StartGame", get_btn_StartGame, set_btn_StartGame);
		L.RegVar("updateStartBtn", get_updateStartBtn, set_updateStartBtn);
		L.RegVar("currentWave", get_currentWave, set_currentWave);
		L.RegVar("delayTime", get_delayTime, set_delayTime);
		L.RegVar("TowerCanBuildNum", get_TowerCanBuildNum, set_TowerCanBuildNum);
		L.RegVar("TowerNum", get_TowerNum, set_TowerNum);
		L.RegVar("currentluobohp", get_currentluobohp, set_currentluobohp);
		L.RegVar("currentCoin", get_currentCoin, set_currentCoin);
		// TimeOut and BuildTower get a null setter, so Lua can read them but has no assignment
		// path to the C# field through this table.
		L.RegVar("TimeOut", get_TimeOut, null);
		L.RegVar("BuildTower", get_BuildTower, null);
		// Closes the class table; registrations placed after this call would not be attached to
		// BaseFightForm.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, which AOT platforms such as
	/// IL2CPP require before a managed method can be handed to Lua as a C function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshSkillSlot(System.IntPtr L)
	{
		try
		{
			// The count includes the form itself, so 1 matches obj:RefreshSkillSlot() with no
			// extra arguments. A call written with a dot and no receiver fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error if slot 1 does not hold a BaseFightForm, so the cast
			// that follows does not see a wrong type.
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// The method hands back an IEnumerator instead of running to completion. The wrapper
			// only passes that enumerator on, and advancing it is left to whoever receives it in
			// Lua.
			System.Collections.IEnumerator o = obj.RefreshSkillSlot();
			LuaInterface.ToLua.Push(L, o);
			// Returning 1 tells Lua that one result, the enumerator, sits on top of the stack.
			return 1;
		}
		catch (System.Exception e)
		{
			// An exception thrown by the C# call is reported to Lua through toluaL_exception, and
			// its return value is passed straight back as this function's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Start(System.IntPtr L)
	{
		try
		{
			// The form is the only argument; Start and the other void wrappers return 0 because
			// they leave nothing on the Lua stack.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			obj.Start();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReOpen(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// ReOpen takes no arguments beyond the form and returns nothing to Lua.
			obj.ReOpen();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int setLabelTime(System.IntPtr L)
	{
		try
		{
			// Two slots: the form and the time value.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// luaL_checknumber yields a double, and the cast to int drops any fraction toward
			// zero. A Lua value of 12.9 arrives as 12, and -0.5 arrives as 0.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.setLabelTime(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnTowerBuild(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// Same truncating conversion as setLabelTime, so a Lua 2.7 reaches OnTowerBuild as 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.OnTowerBuild(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetCoins(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// Coins arrive as a Lua number and are truncated to int before SetCoins runs. A
			// non-number in slot 2 makes luaL_checknumber raise an error, so SetCoins is not
			// called.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetCoins(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnChangeBatch(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// The event argument is type-checked against GameEventBase, so Lua must pass a wrapped
			// C# event object; a plain Lua table does not pass this check.
			GameEventBase arg0 = (GameEventBase)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameEventBase));
			obj.OnChangeBatch(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnFightEnd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// OnFightEnd needs an event object in slot 2, while the separate FightEnd binding
			// below takes only the form.
			GameEventBase arg0 = (GameEventBase)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameEventBase));
			obj.OnFightEnd(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FightEnd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// FightEnd is called with no event argument, unlike OnFightEnd above.
			obj.FightEnd();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnShowBuildForm(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// Same two-slot shape as the other event handlers: form first, GameEventBase second.
			GameEventBase arg0 = (GameEventBase)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameEventBase));
			obj.OnShowBuildForm(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnTowerDie(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// The event object is checked before OnTowerDie runs, so a bad argument never reaches
			// the form.
			GameEventBase arg0 = (GameEventBase)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameEventBase));
			obj.OnTowerDie(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnShowUpgradeForm(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// OnShowUpgradeForm and OnShowLuoboUpgradeForm share this exact shape and differ only
			// in the method they call.
			GameEventBase arg0 = (GameEventBase)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameEventBase));
			obj.OnShowUpgradeForm(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnShowLuoboUpgradeForm(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			GameEventBase arg0 = (GameEventBase)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameEventBase));
			obj.OnShowLuoboUpgradeForm(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetBuildTower(System.IntPtr L)
	{
		try
		{
			// Three slots: the form, a number and a boolean.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// The double is cast to uint after the fraction is dropped, so 5.0 and 5.9 both become
			// 5.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 is read as a bool and passed as the second argument of SetBuildTower.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetBuildTower(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsTowerDieNum(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// The int result is pushed as a Lua integer, so IsTowerDieNum gives Lua a number
			// rather than nothing.
			int o = obj.IsTowerDieNum();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsExpedition(System.IntPtr L)
	{
		try
		{
			// Three slots: the form, an int, and a PkgCS.CSFinishChallengeReq as the last
			// argument.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The request must be a wrapped C# object of type PkgCS.CSFinishChallengeReq;
			// CheckObject rejects anything else.
			PkgCS.CSFinishChallengeReq arg1 = (PkgCS.CSFinishChallengeReq)LuaInterface.ToLua.CheckObject(L, 3, typeof(PkgCS.CSFinishChallengeReq));
			// IsExpedition takes the request by ref, so after the call the local variable may hold
			// a different instance. That is why the wrapper pushes arg1 afterwards, and Lua should
			// use the returned value rather than keep relying on the argument it passed in.
			obj.IsExpedition(arg0,ref arg1);
			// PushObject places whatever arg1 now holds, original or replaced, on the stack as the
			// single result.
			LuaInterface.ToLua.PushObject(L, arg1);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsTowerDie(System.IntPtr L)
	{
		try
		{
			// Four slots: the form, the request, then two ints. Here the request comes first,
			// while IsExpedition takes it last.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			PkgCS.CSFinishChallengeReq arg0 = (PkgCS.CSFinishChallengeReq)LuaInterface.ToLua.CheckObject(L, 2, typeof(PkgCS.CSFinishChallengeReq));
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// Same ref pattern as IsExpedition: whatever arg0 holds after the call is pushed back
			// as the one return value.
			obj.IsTowerDie(ref arg0,arg1,arg2);
			LuaInterface.ToLua.PushObject(L, arg0);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnGangLevelClean(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// Event handler with the usual form-plus-GameEventBase shape.
			GameEventBase arg0 = (GameEventBase)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameEventBase));
			obj.OnGangLevelClean(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnGangLevelTimeOut(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// Like OnGangLevelClean, this only forwards the checked event to the form.
			GameEventBase arg0 = (GameEventBase)LuaInterface.ToLua.CheckObject(L, 2, typeof(GameEventBase));
			obj.OnGangLevelTimeOut(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetSkillCD(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// ResetSkillCD, ResetSkillXieTiao and RefreshSkillBtn take only the form and return
			// nothing to Lua.
			obj.ResetSkillCD();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetSkillXieTiao(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			obj.ResetSkillXieTiao();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RefreshSkillBtn(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			obj.RefreshSkillBtn();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetSkillGridShow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// Slot 2 is read as a bool and passed directly to SetSkillGridShow.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSkillGridShow(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PlayCollectAnimation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// PlayCollectAnimation takes no arguments besides the form.
			obj.PlayCollectAnimation();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReflashTowerNum(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			BaseFightForm obj = (BaseFightForm)LuaInterface.ToLua.CheckObject(L, 1, typeof(BaseFightForm));
			// ReflashTowerNum takes only the form and pushes no result.
			obj.ReflashTowerNum();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Lua invokes __eq with both operands, so exactly two slots are expected.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, and casting null succeeds, so either side may be nil. A
			// wrapped object that is not a UnityEngine.Object makes the cast throw and lands in
			// the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, under which a destroyed object
			// compares equal to null. As a result, comparing a destroyed form with nil yields true
			// here.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(System.IntPtr L)
	{
		// There is no try block here; the receiver is not type-checked, and a nil receiver is
		// handled explicitly below.
		object obj = LuaInterface.ToLua.ToObject(L, 1);

		// A nil receiver pushes nil instead of raising an error, so tostring on a missing form
		// returns nil.
		if (obj != null)
		{
			LuaInterface.LuaDLL.lua_pushstring(L, obj.ToString());
		}
		else
		{
			LuaInterface.LuaDLL.lua_pushnil(L);
		}

		// Either branch pushes exactly one value, matching the return of 1.
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_lbl_waveinfo(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell whether the receiver itself was nil.
		object o = null;

		try
		{
			// ToObject does not check the type. A wrong type makes the cast below throw
			// InvalidCastException, while nil casts to null and then fails on the field read.
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// With a nil receiver this read throws NullReferenceException, which the catch reports
			// as indexing lbl_waveinfo on nil.
			UILabel ret = obj.lbl_waveinfo;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// When o is null the message names the field. For example, reading form.lbl_waveinfo
			// on a nil form gives "attempt to index lbl_waveinfo on a nil value". Any other
			// failure keeps the exception's own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lbl_waveinfo on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_lbl_time(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			UILabel ret = obj.lbl_time;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lbl_time on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_lbl_coins(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// Each UI field getter has the same shape; only the field read and its static type
			// change, which selects the Push overload used.
			UILabel ret = obj.lbl_coins;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lbl_coins on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_spr_coin(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			UISprite ret = obj.spr_coin;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index spr_coin on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_skillbuttons(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// The array is pushed as a single result, not spread into several stack values.
			SkillButtonItemSlot[] ret = obj.skillbuttons;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index skillbuttons on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_grid_skills(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// grid_skills follows the same unchecked-receiver pattern as the label getters.
			UIGrid ret = obj.grid_skills;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index grid_skills on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_obj_effect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// GameObject fields are pushed through the same Push call as the UI components.
			UnityEngine.GameObject ret = obj.obj_effect;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index obj_effect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_obj_collect_effect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			UnityEngine.GameObject ret = obj.obj_collect_effect;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index obj_collect_effect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_lbl_heroNum(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			UILabel ret = obj.lbl_heroNum;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lbl_heroNum on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_totallobohp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// Integer fields are pushed with lua_pushinteger, while delayTime below uses
			// lua_pushnumber because it is a float.
			int ret = obj.totallobohp;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index totallobohp on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mFightEnd(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// Booleans such as mFightEnd are pushed with lua_pushboolean, so Lua sees true or
			// false rather than a number.
			bool ret = obj.mFightEnd;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mFightEnd on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_remainTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// remainTime is an int and comes back to Lua as an integer.
			int ret = obj.remainTime;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index remainTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_btn_StartGame(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			UnityEngine.GameObject ret = obj.btn_StartGame;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index btn_StartGame on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_updateStartBtn(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// updateStartBtn is a plain bool field read; nothing on the form runs.
			bool ret = obj.updateStartBtn;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index updateStartBtn on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_currentWave(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			int ret = obj.currentWave;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index currentWave on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_delayTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// delayTime is a float, widened to a Lua number. It is the only non-integer numeric
			// field exposed here.
			float ret = obj.delayTime;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index delayTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TowerCanBuildNum(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// TowerCanBuildNum and TowerNum are separate int fields; reading one does not compute
			// or update the other.
			int ret = obj.TowerCanBuildNum;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TowerCanBuildNum on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TowerNum(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			int ret = obj.TowerNum;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TowerNum on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_currentluobohp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// currentluobohp is returned as stored; nothing here relates it to totallobohp.
			int ret = obj.currentluobohp;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index currentluobohp on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_currentCoin(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			int ret = obj.currentCoin;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index currentCoin on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TimeOut(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// TimeOut has no setter registered, so this getter is the only way Lua can reach it.
			UnityEngine.GameObject ret = obj.TimeOut;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TimeOut on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BuildTower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// BuildTower is read-only from Lua, because Register gives it no setter.
			System.Collections.Generic.List<uint> ret = obj.BuildTower;
			// BuildTower is pushed with PushObject rather than the typed Push used by the other
			// getters.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index BuildTower on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_lbl_waveinfo(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Setters follow the getter pattern: slot 1 is the form, taken without a type check,
			// and slot 2 is the new value.
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// CheckUnityObject verifies that slot 2 is a UILabel before the assignment, so a wrong
			// type raises an error and the field keeps its old value.
			UILabel arg0 = (UILabel)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UILabel));
			obj.lbl_waveinfo = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lbl_waveinfo on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_lbl_time(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// Same checked assignment as set_lbl_waveinfo, applied to lbl_time.
			UILabel arg0 = (UILabel)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UILabel));
			obj.lbl_time = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lbl_time on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_lbl_coins(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			UILabel arg0 = (UILabel)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UILabel));
			obj.lbl_coins = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lbl_coins on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_spr_coin(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// The sprite is type-checked as UISprite before it replaces spr_coin.
			UISprite arg0 = (UISprite)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UISprite));
			obj.spr_coin = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index spr_coin on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_skillbuttons(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// CheckObjectArray converts slot 2 into a SkillButtonItemSlot[], and the assignment
			// replaces the whole field rather than merging into the existing array.
			SkillButtonItemSlot[] arg0 = LuaInterface.ToLua.CheckObjectArray<SkillButtonItemSlot>(L, 2);
			obj.skillbuttons = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index skillbuttons on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_grid_skills(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// grid_skills must be a UIGrid; any other object in slot 2 raises an error before the
			// assignment.
			UIGrid arg0 = (UIGrid)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UIGrid));
			obj.grid_skills = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index grid_skills on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_obj_effect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// GameObject setters check the exact GameObject type; passing a component instead of
			// its GameObject raises an error.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.obj_effect = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index obj_effect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_obj_collect_effect(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.obj_collect_effect = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index obj_collect_effect on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_lbl_heroNum(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// Same checked UILabel assignment as the other label setters.
			UILabel arg0 = (UILabel)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UILabel));
			obj.lbl_heroNum = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index lbl_heroNum on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_totallobohp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// The int setters truncate like the method wrappers, so assigning 99.6 stores 99.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.totallobohp = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index totallobohp on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mFightEnd(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// Slot 2 is read as a bool and stored directly in mFightEnd; no fight-end method on
			// the form is called.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.mFightEnd = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mFightEnd on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_remainTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// remainTime is stored as a truncated int; this setter does not refresh any label on
			// the form.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.remainTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index remainTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_btn_StartGame(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// btn_StartGame is replaced outright; the previously referenced GameObject is not
			// touched by this setter.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.btn_StartGame = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index btn_StartGame on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_updateStartBtn(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// Slot 2 is read as a bool and stored in updateStartBtn.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.updateStartBtn = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index updateStartBtn on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_currentWave(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// Setting currentWave only changes the field; no event handler such as OnChangeBatch
			// runs.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.currentWave = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index currentWave on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_delayTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// delayTime is the only setter that keeps the fraction, narrowing the double to float,
			// so 0.25 stays 0.25.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.delayTime = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index delayTime on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_TowerCanBuildNum(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// TowerCanBuildNum is written on its own; TowerNum and the BuildTower list are left
			// unchanged.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.TowerCanBuildNum = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TowerCanBuildNum on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_TowerNum(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// TowerNum is written directly; ReflashTowerNum is not called here.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.TowerNum = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TowerNum on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_currentluobohp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Only the field is assigned here; no method on the form runs, and totallobohp is left
			// as it was.
			obj.currentluobohp = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index currentluobohp on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_currentCoin(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			BaseFightForm obj = (BaseFightForm)o;
			// Writing currentCoin only sets the field; unlike the SetCoins method wrapper, nothing
			// else on the form is called.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.currentCoin = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index currentCoin on a nil value" : e.Message);
		}
	}
}
