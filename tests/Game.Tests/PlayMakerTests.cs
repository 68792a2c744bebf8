using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using Xunit;

/// <summary>The game's PlayMaker actions, run by a state machine in the frame loop.</summary>
[Collection("Engine")]
public class PlayMakerTests
{
    [Fact]
    public void Camera_glides_above_the_target_and_the_machine_moves_on()
    {
        LoginTests.NewScene();
        GameObject cam = new GameObject("Main Camera", typeof(Camera));
        cam.tag = "MainCamera";
        new GameObject("boss").transform.position = new Vector3(10f, 0f, 0f);
        FsmEvent done = new FsmEvent("GLIDED");
        SmoothToTarget glide = new SmoothToTarget { targetPatch = "boss", offSetX = 7f, offSetY = 10f, time = 0.1f, finishEvent = done };
        PlayMakerFSM fsm = new GameObject("Conversation").AddComponent<PlayMakerFSM>();
        fsm.Fsm.States = new[]
        {
            new FsmState { Name = "Glide", Actions = new FsmStateAction[] { glide }, Transitions = new[] { new FsmTransition { FsmEvent = done, ToState = "Talk" } } },
            new FsmState { Name = "Talk" },
        };
        fsm.Fsm.StartState = "Glide";

        Vector3 above = new Vector3(10f, 10f, 7f);
        Assert.True(EngineLoop.RunUntil(() => (cam.transform.position - above).magnitude < 0.001f, 300));
        Assert.Equal("Talk", fsm.Fsm.ActiveState.Name);
    }
}
