/*
 * A popup panel holds widgets for one player's rank details. showMsg activates it, and a click on
 * the background object hides it again. The click listener is wired once in Awake.
 */
using UnityEngine;
using Assets.Scripts.Common;
using RESINFO;

public class PlayerRankInfo : Form 
{
    public UISprite spr_icon = null;
    public GameObject obj_backgroubd = null;
    public UILabel lbl_level = null;
    public UILabel lbl_name = null;
    public UILabel lbl_score = null;
    public UILabel lbl_Probability = null;
    public UILabel lbl_serverName = null;

    private void Awake()
    {
        UIEventListener.Get(obj_backgroubd).onClick = OnClickBack;
    }

    public void showMsg()
    {
        this.gameObject.SetActive(true);
    }

    private void OnClickBack(GameObject btn)
    {
        this.gameObject.SetActive(false);
    }
}
