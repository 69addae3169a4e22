namespace ZenveNo.HardwareControl.Resources
{
  /// <summary>
  /// The control's message texts. Their resource table is not in the repo: each text is a neutral
  /// placeholder, its own key (with the format argument the caller fills in).
  /// </summary>
  public static class Strings
  {
    public static string ReadingFromTooManyInputs
    {
      get { return "ReadingFromTooManyInputs {0}"; }
    }
  }
}
