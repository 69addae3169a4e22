namespace ZenveNo.Data.DataConverter.IaXml2
{
    /// <summary>
    /// How the tone of a curve was presented; written and read by member name.
    /// </summary>
    public enum PulseType
    {
        /// <summary> Continuous tone. </summary>
        CONST = 0
    }
}
