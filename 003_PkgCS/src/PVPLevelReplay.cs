using UnityEngine;
using Assets.Scripts.Common;

using Assets.Scripts.UI;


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
