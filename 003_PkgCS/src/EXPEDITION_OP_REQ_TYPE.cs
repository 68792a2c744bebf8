/// <summary>
/// Operations of the expedition request (bOpType): 1 move, 2 open box, 3 clear buff, 4 reset,
/// 5 set difficulty, 6 take buff.
/// </summary>
public enum EXPEDITION_OP_REQ_TYPE
{
    EXPEDITION_OPREQTYPE_RESET = 4,
    EXPEDITION_OPREQTYPE_SETDIFF = 5,
}
