namespace ZenveNo.UI
{
    /// <summary>
    /// The rounded frame that holds a page's content.
    /// </summary>
    public class ContentFrame : Panel
    {
        public ContentFrame()
        {
            RoundCorners = Corners.All;
            BackColor = Colors.ContentframeDark;
        }
    }
}
