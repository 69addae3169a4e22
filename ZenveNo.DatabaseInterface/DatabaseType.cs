namespace ZenveNo.DatabaseInterface
{
    /// <summary>
    /// The kind of patient database the suite runs on.
    /// </summary>
    public enum DatabaseType
    {
        ia_pro_q,
        IAustria
    }
}
