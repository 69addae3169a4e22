namespace ZenveNo.UI
{
    using System.Windows.Forms;

    /// <summary>
    /// A date and time picker.
    /// </summary>
    public class DateTimePicker : System.Windows.Forms.DateTimePicker
    {
        public DateTimePicker()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
