namespace InputOutputCurves
{
    /// <summary>
    /// The input/output view's resource texts; the resource file is not present, so each text is its key.
    /// </summary>
    internal static class Resources
    {
        public static string Times_New_Roman
        {
            get { return "Times_New_Roman"; }
        }
    }
}
