namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// The QuickSIN page's editor of the result table's captions and colours: its logic stands
    /// in the .Designer half; this half gives the base class and the change delegate.
    /// </summary>
    public partial class QuickSINTextEditUserControl : System.Windows.Forms.UserControl
    {
        public delegate void ChangeDelegate();
    }
}
