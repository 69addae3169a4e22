namespace ZenveNo.DatabaseInterface
{
    /// <summary>
    /// The patient database the suite stores its sessions in.
    /// </summary>
    public interface IDatabase
    {
        /// <summary>
        /// The client now open, or null.
        /// </summary>
        IClient CurrentClient { get; }

        DatabaseType DatabaseType { get; }

        /// <summary>
        /// The clinic details, or null when the database holds none.
        /// </summary>
        IClinic GetClinic();

        /// <summary>
        /// A further service of the database (e.g. IExportHelpers), or null when it has none.
        /// </summary>
        T GetInterface<T>() where T : class;
    }
}
