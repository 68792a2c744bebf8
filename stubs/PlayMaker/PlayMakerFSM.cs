// Stand-in for PlayMaker: the component that holds a state machine and runs it in the frame loop.
using HutongGames.PlayMaker;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
    public Fsm Fsm { get; } = new Fsm();

    // The machine as the prefab saved it; when set, it makes the states on Start.
    public FsmTemplate fsm;

    void Awake() => Fsm.Owner = this;

    void Start()
    {
        fsm?.Build(Fsm);
        Fsm.Start();
    }

    void Update() => Fsm.Update();
}
