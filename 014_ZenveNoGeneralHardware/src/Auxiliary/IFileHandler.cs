/*
 * File and directory operations on folders resolved from DirectoryLocation. Files move as whole
 * byte arrays, and UsesRemoteFileBrowser reports whether browsing is remote.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IFileHandler
  {
    bool UsesRemoteFileBrowser { get; }
    string GetFolderPath(DirectoryLocation location);
    string[] GetDirectoryNames(string path);
    string[] GetFileNames(string path);
    string[] GetFileNames(string path, string filter);
    byte[] GetFile(string path);
    void SetFile(string path, byte[] data);
    void DeleteFile(string path);
    void CreateDirectory(string path);
    void DeleteDirectory(string path);
  }
}
