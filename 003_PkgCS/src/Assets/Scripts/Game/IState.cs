namespace Assets.Scripts.Game
{
    /// <summary>
    /// One state of the game flow: set up and torn down once, entered and left, covered by another
    /// state and resumed, and updated every frame while it is the current one.
    /// </summary>
    public interface IState
    {
        void InitializeState();
        void UninitializeState();
        void OnStateEnter();
        void OnStateLeave();
        void OnStateOverride();
        void OnStateResume();
        void OnUpdate();
    }
}
