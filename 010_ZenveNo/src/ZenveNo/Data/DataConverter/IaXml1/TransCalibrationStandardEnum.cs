namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Calibration standard of a channel's transducer, read by member name from an IaXml1 session file.
    /// </summary>
    public enum TransCalibrationStandardEnum
    {
        TransCalibrationStandardNone
    }
}
