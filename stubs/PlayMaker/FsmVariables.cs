// Stand-in for PlayMaker: the variables of one state machine, and the global set shared by all.
namespace HutongGames.PlayMaker
{
    public sealed class FsmVariables
    {
        public static FsmVariables GlobalVariables { get; } = new FsmVariables();

        public FsmBool[] BoolVariables { get; set; } = new FsmBool[0];
        public FsmInt[] IntVariables { get; set; } = new FsmInt[0];
        public FsmFloat[] FloatVariables { get; set; } = new FsmFloat[0];
        public FsmString[] StringVariables { get; set; } = new FsmString[0];
        public FsmVector3[] Vector3Variables { get; set; } = new FsmVector3[0];
        public FsmColor[] ColorVariables { get; set; } = new FsmColor[0];
    }
}
