/*
 * Declares a MonoSingleton of its own type with an empty constructor and nothing else.
 */
using Assets.Scripts.Common;

public class ResMesh2DMgr : MonoSingleton<ResMesh2DMgr>
{
    #region Constructors and Destructors
    public ResMesh2DMgr()
    {

    }
    #endregion


}
