// Stand-in for PlayMaker: the component that holds a state machine and runs it in the frame loop.
using HutongGames.PlayMaker;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
    public Fsm Fsm { get; } = new Fsm();

    void Awake() => Fsm.Owner = this;

    void Start() => Fsm.Start();

    void Update() => Fsm.Update();
}
