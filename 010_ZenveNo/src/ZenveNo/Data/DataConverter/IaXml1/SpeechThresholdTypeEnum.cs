namespace ZenveNo.Data.DataConverter.IaXml1
{
    /// <summary>
    /// Method of a speech threshold (the method element), read by member name from an IaXml1 session file.
    /// </summary>
    public enum SpeechThresholdTypeEnum
    {
        stUnknown
    }
}
