// Stand-in for NGUI: UIPopupList, a choice among text items drawn with an atlas and a font.
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
    public UIAtlas atlas;
    public Font trueTypeFont;

    public Object ambigiousFont { get { return trueTypeFont; } set { trueTypeFont = value as Font; } }
}
