namespace ZALNERO.REM.TestUI.Properties
{
    /// <summary>
    /// The screens' user interface texts (the resource class the combined response/gain and
    /// input/output screen reads). No text table ships with the suite, so each text is its key,
    /// given through the screens' Language.
    /// </summary>
    internal class ResourceUserInterfaceText
    {
        internal static string TextLabelOffsetAdjustmentPopupMenu
        {
            get { return Language.GetString("TextLabelOffsetAdjustmentPopupMenu"); }
        }
    }
}
