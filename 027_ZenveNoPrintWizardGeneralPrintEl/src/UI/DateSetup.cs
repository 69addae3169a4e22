/*
 * Lets the user pick a date/time format and a culture for a printed date, plus font, wrap and
 * fit-to-size options kept by the embedded font editor, and shows a live preview. The format combo
 * index and the culture combo selection feed the two fields, and a one-second timer passes them to
 * UpdateDateOutput. The public properties set the fields and controls together, so a caller can
 * load saved settings before showing the dialog and read them back afterwards.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;

using ZenveNo.PrintWizard.GeneralPrintElements.Data;

namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
  public partial class DateSetup : ZenveNo.UI.GradientForm
  {
    private DateTimeFormat dateTimeFormat;
    private CultureInfo cultureInfo;

    public DateSetup()
    {
      InitializeComponent();

      dateTimeFormat = DateTimeFormat.GeneralDateLongTime;
      cultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;

      // Only specific cultures are listed, so a neutral culture set through the CultureInfo
      // property never has a matching entry.
      foreach ( CultureInfo cInfo in System.Globalization.CultureInfo.GetCultures( CultureTypes.SpecificCultures ) )
        comboBoxCultureInfo.Items.Add( cInfo );
    }

    /// <summary>
    /// Checking the box locks the culture list and selects the thread's CurrentCulture; if that
    /// culture is not listed, IndexOf gives -1 and the selection is cleared.
    /// </summary>
    private void checkBoxCurrentCulture_CheckedChanged( object sender, EventArgs e )
    {
      labelCultureInfo.Enabled = comboBoxCultureInfo.Enabled = !checkBoxCurrentCulture.Checked;

      if ( checkBoxCurrentCulture.Checked )
        comboBoxCultureInfo.SelectedIndex =
          comboBoxCultureInfo.Items.IndexOf( System.Threading.Thread.CurrentThread.CurrentCulture );
    }

    private void timerOutput_Tick( object sender, EventArgs e )
    {
      // Turning the timer off and on again restarts the one-second interval after each refresh.
      this.timerOutput.Enabled = false;
      UpdateDateOutput();
      this.timerOutput.Enabled = true;
    }

    private void comboBoxFormat_SelectedIndexChanged( object sender, EventArgs e )
    {
      // Relies on the designer's item order matching the enum values, e.g. index 0 gives value 0.
      // A cleared selection gives -1, which GetFormat sends to "G" through its default case.
      dateTimeFormat = (DateTimeFormat) comboBoxFormat.SelectedIndex;
    }

    private void comboBoxCultureInfo_SelectedIndexChanged( object sender, EventArgs e )
    {
      // A cleared selection (culture not listed) keeps the culture already set.
      if ( comboBoxCultureInfo.SelectedItem != null )
        cultureInfo = (CultureInfo) comboBoxCultureInfo.SelectedItem;
    }

    public static CultureInfo GetCultureInfo( string cultureInfo )
    {
      // Null, empty or unknown names fall back to the thread's UI culture instead of throwing.
      if ( cultureInfo == null || cultureInfo == string.Empty )
        return System.Threading.Thread.CurrentThread.CurrentUICulture;

      try { return new CultureInfo( cultureInfo ); }
      catch ( ArgumentException ) { return System.Threading.Thread.CurrentThread.CurrentUICulture; }
    }

    /// <summary>
    /// Maps each format to a standard .NET date/time specifier; any value not listed is treated as
    /// general date with long time.
    /// </summary>
    public static string GetFormat( DateTimeFormat format )
    {
      switch ( format )
      {
        case DateTimeFormat.FullDateLongTime:
          return "F";
        case DateTimeFormat.FullDateShortTime:
          return "f";
        default:
        case DateTimeFormat.GeneralDateLongTime:
          return "G";
        case DateTimeFormat.GeneralDateShortTime:
          return "g";
        case DateTimeFormat.LongDate:
          return "D";
        case DateTimeFormat.LongTime:
          return "T";
        case DateTimeFormat.Month:
          return "M";
        case DateTimeFormat.ShortDate:
          return "d";
        case DateTimeFormat.ShortTime:
          return "t";
        case DateTimeFormat.Year:
          return "Y";
      }
    }

    private void UpdateDateOutput()
    {
      // A neutral culture is not passed on; the thread's current culture formats the preview
      // instead.
      if ( !cultureInfo.IsNeutralCulture )
        textBoxOutput.Text = System.DateTime.Now.ToString( GetFormat( dateTimeFormat ), cultureInfo );
      else
        textBoxOutput.Text = System.DateTime.Now.ToString( GetFormat( dateTimeFormat ) );
    }

    public Font TextFont
    {
      get { return fontEditor.GetFont(); }
      set { fontEditor.SetFont( value ); }
    }

    public bool TextWrap
    {
      get { return fontEditor.Wrap; }
      set { fontEditor.Wrap = value; }
    }

    public bool EnableTextWrap
    {
      get { return fontEditor.EnableWrap; }
      set { fontEditor.EnableWrap = value; }
    }

    public bool FitToSize
    {
      get { return fontEditor.FitToSize; }
      set { fontEditor.FitToSize = value; }
    }

    public bool EnableFitToSize
    {
      get { return fontEditor.EnableFitToSize; }
      set { fontEditor.EnableFitToSize = value; }
    }

    public DateTimeFormat Format
    {
      get { return dateTimeFormat; }
      // Setting the combo index raises its handler, which writes the same value back; the preview
      // is then refreshed at once.
      set { dateTimeFormat = value; comboBoxFormat.SelectedIndex = (int) dateTimeFormat; UpdateDateOutput(); }
    }

    public string CultureInfo
    {
      get { return cultureInfo.Name; }
      set
      {
        cultureInfo = GetCultureInfo( value );
        comboBoxCultureInfo.SelectedIndex = comboBoxCultureInfo.Items.IndexOf( cultureInfo );
        UpdateDateOutput();
      }
    }

    public bool UseCurrentCulture
    {
      get { return checkBoxCurrentCulture.Checked; }
      set { checkBoxCurrentCulture.Checked = value; }
    }
  }
}
