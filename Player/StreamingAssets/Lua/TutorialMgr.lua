-- Runs the steps of a tutorial (TutorialConfig). A step's command is "verb|Form-...-target|GuideForm":
-- the guide form (Guide, GuideTop, GuideBottom, GuideLeft or GuideRight; Guide when left out) shows the
-- step's text at its offsets, and the game ends the step (EndTutorial) when the player touches the
-- target; the next step follows after the step's delay (ms). A "wait" step has no target: it shows for
-- its delay. After the last step the trigger row's completion flag goes to the server and the row's
-- command runs.
TutorialMgr = {}

local trigger, step, guideName = nil, nil, nil
-- What runs when the running delay is over, and the seconds left.
local due, left = nil, 0

-- What a trigger row's command does when its tutorial ends: the first levels start and end this way.
local commands = {
    StartGame = function(form) form:StartGame(true) end,
    BuildOneTowerThenStartGame = function(form) form:BuildOneTowerThenStartGame() end,
    FightEnd = function(form) form:FightEnd() end,
}

local function After(ms, fn)
    due, left = fn, ms / 1000
end

local function HideGuide()
    local forms = FormManager.Instance()
    if guideName ~= nil and forms:IsTopmostFormByName(guideName) then
        forms:PopForm()
    end
    guideName = nil
end

local function Finish()
    local done = trigger
    trigger, step, due = nil, nil, nil
    local player = PlayerGameInfo.Instance()
    player.CurrentTutorialId = 0
    if done.flagId < 128 then
        player.CurrentTutorialFlag = player.CurrentTutorialFlag + 1
    end
    LuaCommunicationUtil.Instance():SendTutorialCompleteFlagId(done.flagId, true)
    local command, form = commands[done.command], FightForm.Instance
    if command ~= nil and form ~= nil then
        command(form)
    end
end

local Show

-- Ends the showing step; the next one follows after delay ms.
local function End(delay)
    local ended = step
    step, due = nil, nil
    HideGuide()
    if ended.nextId == 0 then
        return Finish()
    end
    After(delay, function() Show(ended.nextId) end)
end

Show = function(id)
    step = TutorialDataManager.Instance():GetTutorialData(id)
    if step == nil then
        return Finish()
    end
    PlayerGameInfo.Instance().CurrentTutorialId = id
    local parts = LuaUtil.Split(step.command, "|")
    guideName = (parts[3] ~= nil and parts[3] ~= "") and parts[3] or "Guide"
    local guide = FormManager.Instance():PushGuide(guideName)
    if guide ~= nil then
        guide:SetContent(step)
    end
    if parts[1] == "wait" then
        After(step.delay, function() End(0) end)
    end
end

-- Called by TutorialTriggerMgr: the trigger row's tutorial starts at its first step.
function TutorialMgr.Start(row)
    trigger = row
    Show(row.tutorialId)
end

function TutorialMgr.Running()
    return trigger ~= nil
end

-- Called by the game when the player did what the showing step asks.
function TutorialMgr.EndTutorial()
    if step ~= nil then
        End(step.delay)
    end
end

-- Called by the game each fixed frame.
function TutorialMgr.Update(dt)
    TutorialTriggerMgr.Update(dt)
    if due == nil then
        return
    end
    left = left - dt
    if left <= 0 then
        local fn = due
        due = nil
        fn()
    end
end

-- Called by TutorialTriggerMgr.StopCoroutine: the running tutorial is dropped unfinished.
function TutorialMgr.Stop()
    if trigger == nil then
        return
    end
    HideGuide()
    trigger, step, due = nil, nil, nil
    PlayerGameInfo.Instance().CurrentTutorialId = 0
end
