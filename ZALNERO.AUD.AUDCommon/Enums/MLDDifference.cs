namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// How the MLD result is formed from the two mean intensities.
    /// </summary>
    public enum MLDDifference
    {
        AddMeanIntensities,
        AverageMeanIntensities
    }
}
