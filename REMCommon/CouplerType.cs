namespace REMCommon
{
    /// <summary>
    /// The coupler a RECD is measured in.
    /// </summary>
    public enum CouplerType
    {
        HD_Flat,
        HD_Tubephone
    }
}
