using System.IO;

public static class ExtendedFileClass
{
    /// <summary>
    /// True when a file can be created in dir (it is deleted again at once).
    /// </summary>
    public static bool CheckDirWriteAccess(string dir)
    {
        try
        {
            using (File.Create(Path.Combine(dir, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose))
            {
            }
            return true;
        }
        catch
        {
            return false;
        }
    }
}
