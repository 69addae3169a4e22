namespace ZenveNo.UI
{
    /// <summary>
    /// A horizontal scroll bar; its PaintTypes name the scroll bar looks a ScrollPanel can take.
    /// </summary>
    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
        public enum PaintTypes
        {
            Default,
            MultipleBars
        }
    }
}
