/*
 * Bind must run once on a fresh LuaState before scripts use the game types; LuaManager.InitStart
 * does this. Each BeginModule opens a nested Lua table and needs a matching EndModule, and the
 * registrations between the two land in that table.
 */
using LuaInterface;

/// <summary>
/// Registers the game's Lua bindings (the *Wrap classes) in a LuaState; a wrapped type of a
/// namespace goes into the module of each part of its namespace.
/// </summary>
public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        // The null module is the global table. Wrappers of types with no namespace go into it, and
        // the last EndModule closes it.
        L.BeginModule(null);
        BaseFightFormWrap.Register(L);
        FightFormWrap.Register(L);
        FormManagerWrap.Register(L);
        FormTypeWrap.Register(L);
        GangDataManagerWrap.Register(L);
        GangInfoWrap.Register(L);
        GuideWrap.Register(L);
        HospitalFormWrap.Register(L);
        LevelMapBaseFormWrap.Register(L);
        LuaCommunicationUtilWrap.Register(L);
        MObjWrap.Register(L);
        PlayerGameInfoWrap.Register(L);
        ResDataSingleton_TutorialDataManagerWrap.Register(L);
        SLGMapLevelWrap.Register(L);
        TutorialDataManagerWrap.Register(L);
        TutorialDataWrap.Register(L);
        TutorialTriggerDataWrap.Register(L);
        UIItemGridWrap.Register(L);
        L.BeginModule("LuaInterface");
        LuaInterface_EventObjectWrap.Register(L);
        LuaInterface_LuaOutWrap.Register(L);
        L.EndModule();
        // Assets opens a chain of nested modules: Scripts, and inside Scripts the Common,
        // Framework.ResDataModule, Info and Logical.Online modules. The EndModule calls must match
        // these exactly, or later registrations go into the wrong module.
        L.BeginModule("Assets");
        L.BeginModule("Scripts");
        L.BeginModule("Common");
        Assets_Scripts_Common_MonoSingleton_FormManagerWrap.Register(L);
        Assets_Scripts_Common_MonoSingleton_LuaCommunicationUtilWrap.Register(L);
        Assets_Scripts_Common_Singleton_PlayerGameInfoWrap.Register(L);
        L.EndModule();
        L.BeginModule("Framework");
        L.BeginModule("ResDataModule");
        Assets_Scripts_Framework_ResDataModule_LevelDataManagerWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("Info");
        Assets_Scripts_Info_CurrentLevelInfoWrap.Register(L);
        L.EndModule();
        L.BeginModule("Logical");
        L.BeginModule("Online");
        Assets_Scripts_Logical_Online_OnlineModuleWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
        L.EndModule();
        L.BeginModule("System");
        L.BeginModule("Collections");
        L.BeginModule("Generic");
        // Each closed generic type gets its own wrapper, named after its type arguments, under
        // System.Collections.Generic.
        System_Collections_Generic_Dictionary_uint_TutorialTriggerDataWrap.Register(L);
        System_Collections_Generic_KeyValuePair_uint_TutorialTriggerDataWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
        L.EndModule();
    }
}
