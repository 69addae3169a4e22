using System;
using System.IO;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  /// <summary>
  /// Files of a unit attached to this PC: plain paths of the local file system. Its folders lie
  /// under the program's folder (Application) or the common application data folder, in a
  /// subfolder named after the location.
  /// </summary>
  public class FileHandler : IFileHandler
  {
    public bool UsesRemoteFileBrowser
    {
      get { return false; }
    }

    public string GetFolderPath(DirectoryLocation location)
    {
      if (location == DirectoryLocation.Application)
      {
        return AppDomain.CurrentDomain.BaseDirectory;
      }
      return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), location.ToString());
    }

    public string[] GetDirectoryNames(string path)
    {
      return Directory.GetDirectories(path);
    }

    public string[] GetFileNames(string path)
    {
      return Directory.GetFiles(path);
    }

    public string[] GetFileNames(string path, string filter)
    {
      return Directory.GetFiles(path, filter);
    }

    public byte[] GetFile(string path)
    {
      return File.ReadAllBytes(path);
    }

    public void SetFile(string path, byte[] data)
    {
      File.WriteAllBytes(path, data);
    }

    public void DeleteFile(string path)
    {
      File.Delete(path);
    }

    public void CreateDirectory(string path)
    {
      Directory.CreateDirectory(path);
    }

    public void DeleteDirectory(string path)
    {
      Directory.Delete(path, true);
    }
  }
}
