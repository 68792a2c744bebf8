// Stand-in for NGUI: UIScrollBar, the slider that shows a scroll view's position.
public class UIScrollBar : UISlider
{
}
