using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Files the game keeps on the device, under LocalStoragePath/folder/fileName.
/// </summary>
public static class Utility
{
    public static string LocalStoragePath
    {
        get { return Application.persistentDataPath; }
    }

    public static void SaveFile(string folder, string fileName, byte[] data)
    {
        string path = Path.Combine(LocalStoragePath, folder, fileName);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, data);
    }

    /// <summary>
    /// Null when the file does not exist.
    /// </summary>
    public static byte[] ReadFile(string folder, string fileName)
    {
        string path = Path.Combine(LocalStoragePath, folder, fileName);
        return File.Exists(path) ? File.ReadAllBytes(path) : null;
    }

    /// <summary>
    /// Time since the file was last written; TimeSpan.MaxValue when it does not exist, so any age
    /// limit rejects it.
    /// </summary>
    public static TimeSpan GetFileWriteAge(string folder, string fileName)
    {
        string path = Path.Combine(LocalStoragePath, folder, fileName);
        return File.Exists(path) ? DateTime.Now - File.GetLastWriteTime(path) : TimeSpan.MaxValue;
    }
}
