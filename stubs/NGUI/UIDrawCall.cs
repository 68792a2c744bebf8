// Stand-in for NGUI: UIDrawCall, the batch a widget would be drawn in (never made: nothing is drawn).
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
    public int renderQueue;
}
