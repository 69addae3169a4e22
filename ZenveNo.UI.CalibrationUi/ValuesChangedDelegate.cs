namespace ZenveNo.UI.CalibrationUi
{
    /// <summary>
    /// Tells a listener that a control's calibration values changed. It carries no details.
    /// </summary>
    public delegate void ValuesChangedDelegate();
}
