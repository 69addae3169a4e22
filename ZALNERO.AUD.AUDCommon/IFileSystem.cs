namespace ZALNERO.AUD.AUDCommon
{
    /// <summary>
    /// The module's data folders as the MHA settings page is given them; the page keeps it and
    /// reads nothing of it.
    /// </summary>
    public interface IFileSystem
    {
    }
}
