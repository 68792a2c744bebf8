/*
 * Holds one progress entry for a grid slot: the raw entry, its title, its reward title and its
 * state, all set once in the constructor and read-only afterwards.
 */
using Assets.Scripts.Info.Activity;
using RESINFO;

public class UIActivityProgressData : UIItemData
{
    private RESINFO.ResActivityProgressInfo _progressData;
    private string _title;
    private string _rewardTitle;
    private ActivityProgressState _state;


    public RESINFO.ResActivityProgressInfo progressData
    {
        get
        {
            return _progressData;
        }
    }

    public string title
    {
        get
        {
            return _title;
        }
    }

    public string rewardTitle
    {
        get
        {
            return _rewardTitle;
        }
    }

    public ActivityProgressState state
    {
        get
        {
            return _state;
        }
    }

    public UIActivityProgressData(RESINFO.ResActivityProgressInfo progress, string name, string rwTitle, ActivityProgressState instate)
    {
        _progressData = progress;
        _title = name;
        // The state is captured here and does not follow later changes to the activity.
        _state = instate;
        _rewardTitle = rwTitle;
    }
}
