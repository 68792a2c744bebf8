/// <summary>
/// How a message box is shown.
/// </summary>
public enum eMessageBoxType
{
    Immediately,
}

public partial class MessageBox
{
    /// <summary>
    /// The content of a two-button message box: its text, the labels of its buttons and the
    /// listener of the first button.
    /// </summary>
    public class ShowMessageBoxOptions
    {
        public string text = "";
        public Response didFinishCallback;
        public ButtonInfo button1Info = new ButtonInfo();
        public ButtonInfo button2Info = new ButtonInfo();
    }

    public class ButtonInfo
    {
        public string text = "";
    }
}
