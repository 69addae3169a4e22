namespace ZenveNo.DatabaseInterface
{
    /// <summary>
    /// Gender of a client. 0 is not set.
    /// </summary>
    public enum Gender
    {
        Male = 1,
        Female = 2
    }
}
