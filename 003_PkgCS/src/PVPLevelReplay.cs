using UnityEngine;
using Assets.Scripts.Common;
using Assets.Scripts.Sound;
using Assets.Scripts.Level;
using Assets.Scripts.Framework.FSM;
using Assets.Scripts.Framework.ModularFSM;

using CSProtocol;
using Assets.Scripts.UI;
using Assets.Scripts.Jump;


/// <summary>
/// Component with empty Start and Update.
/// </summary>
public class PVPLevelReplay : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
