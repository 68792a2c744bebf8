-- Starts a tutorial when the game reports the event of one of its trigger rows (TutorialTriggerConfig).
-- A row matches an event of its triggerType whose first parameter is its triggerValue, in the level
-- that its condition names (0: anywhere). Its tutorial starts after the row's delay (ms), once: the end
-- of the tutorial sets the row's completion flag, and a row whose flag is set does not start again.
TutorialTriggerMgr = {}

-- The row whose tutorial waits out its delay, and the seconds left.
local waiting, left = nil, 0

-- Flags below 128 are the newcomer's tutorials, in order: the one due is PlayerGameInfo.CurrentTutorialFlag.
local function Due(trigger)
    local player = PlayerGameInfo.Instance()
    if trigger.flagId < 128 then
        return trigger.flagId == player.CurrentTutorialFlag
    end
    return not player:IsCompletedFlagId(trigger.flagId)
end

-- Called by the game: an event happened (a level started, a form opened ...), with its parameters.
function TutorialTriggerMgr.TriggerTutorial(eventType, param1, param2)
    -- One tutorial at a time; CurrentTutorialId is 1000 when the tutorials are off.
    if waiting ~= nil or TutorialMgr.Running() or PlayerGameInfo.Instance().CurrentTutorialId ~= 0 then
        return
    end
    local level = Assets.Scripts.Info.CurrentLevelInfo.CurrentLevel
    local trigger = LuaUtil.Find(TutorialDataManager.Instance():GetAllTriggerData(), function(t)
        return t.active ~= 0 and t.triggerType == eventType and t.triggerValue == param1
            and (t.condition == 0 or t.condition == level) and Due(t)
    end)
    if trigger ~= nil then
        waiting, left = trigger, trigger.delay / 1000
    end
end

-- Called by TutorialMgr.Update each fixed frame: starts the waiting tutorial when its delay is over.
function TutorialTriggerMgr.Update(dt)
    if waiting == nil then
        return
    end
    left = left - dt
    if left <= 0 then
        local trigger = waiting
        waiting = nil
        TutorialMgr.Start(trigger)
    end
end

-- Called by the game before a scene switch or a restart: nothing waits or runs into the next scene.
function TutorialTriggerMgr.StopCoroutine()
    waiting = nil
    TutorialMgr.Stop()
end
