/// <summary>
/// Operations of the expedition request (bOpType), as the protocol's EXPEDITION_OP: 1 move, 2 open box, 3 clear buff,
/// 4 lower the difficulty, 5 reset, 6 take buff.
/// </summary>
public enum EXPEDITION_OP_REQ_TYPE
{
    EXPEDITION_OPREQTYPE_RESET = PkgCS.EXPEDITION_OP.EXPEDITION_OP_RESET,
    EXPEDITION_OPREQTYPE_SETDIFF = PkgCS.EXPEDITION_OP.EXPEDITION_OP_DEC_DIFFLVL,
}
