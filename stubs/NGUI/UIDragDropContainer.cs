// Stand-in for NGUI: UIDragDropContainer, marks where dragged items may be dropped.
using UnityEngine;

public class UIDragDropContainer : MonoBehaviour
{
}
