/*
 * Wraps System.IO reads and writes so that GetPath resolves every name against
 * Application.persistentDataPath. Path.Combine returns its second argument unchanged when that
 * argument is rooted, which is how a full path passes through. The writers create any missing
 * folders first.
 */
using System.IO;
using UnityEngine;

/// <summary>
/// Files for Lua: a name is taken under the app's data path, a full path as it is.
/// </summary>
public class FileHelper
{
    public static string GetPath(string fullPath)
    {
        return Path.Combine(Application.persistentDataPath, fullPath);
    }

    public static byte[] LoadBinaryFromFile(string fileName)
    {
        return File.ReadAllBytes(GetPath(fileName));
    }

    public static string LoadTextFromFile(string fileName)
    {
        return File.ReadAllText(GetPath(fileName));
    }

    public static void WriteBinaryToFile(string fileName, byte[] data)
    {
        WriteBinaryToPath(GetPath(fileName), data);
    }

    public static void WriteBinaryToPath(string path, byte[] data)
    {
        // WriteBinaryToFile already passes in a combined, rooted path, so this second GetPath
        // leaves it as it is.
        path = GetPath(path);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, data);
    }

    public static void WriteTextToFile(string fileName, string content)
    {
        string path = GetPath(fileName);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, content);
    }

    public static void DeleteFile(string fileName)
    {
        // File.Delete does nothing when the file is absent, but it throws
        // DirectoryNotFoundException when the folder is missing.
        File.Delete(GetPath(fileName));
    }

    public static bool CheckPathExists(string dir)
    {
        return Directory.Exists(GetPath(dir));
    }

    public static bool CheckFileExists(string fileName)
    {
        return File.Exists(GetPath(fileName));
    }

    public static void SaveTextureToFile(Texture2D texture, string fullPath)
    {
        WriteBinaryToPath(fullPath, texture.EncodeToPNG());
    }

    public static Texture2D LoadTexture(string path)
    {
        // The 2x2 size is a placeholder, because LoadImage resizes the texture to the PNG or JPG
        // it decodes.
        Texture2D texture = new Texture2D(2, 2);
        texture.LoadImage(File.ReadAllBytes(GetPath(path)));
        return texture;
    }
}
