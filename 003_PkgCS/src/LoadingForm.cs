/// <summary>
/// The loading screen that LevelMgr.LoadLevel pushes by name while a level loads.
/// </summary>
public class LoadingForm : Form
{
}
