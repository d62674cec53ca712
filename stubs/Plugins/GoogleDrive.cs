// Stand-in for Google Drive and the Google sign-in that the backup uses. Neither is rebuilt: the
// account's drive is a folder, setting DRIVE_DIR, else ./drive, kept apart from the data folder.
// Signing in picks the one account, named after that folder; while signed out the drive answers
// nothing and keeps nothing.
using System;
using System.IO;
using UnityEngine;

public static class GoogleDrive
{
    /// <summary>The signed-in account, or null when signed out.</summary>
    public static string account;

    static string Folder
    {
        get { var d = Path.GetFullPath(Environment.GetEnvironmentVariable("DRIVE_DIR") ?? Path.Combine(Directory.GetCurrentDirectory(), "drive")); Directory.CreateDirectory(d); return d; }
    }

    public static string SignIn()
    {
        account = new DirectoryInfo(Folder).Name;
        Debug.Log("[drive] signed in as " + account);
        return account;
    }

    public static void SignOut()
    {
        account = null;
        Debug.Log("[drive] signed out");
    }

    /// <summary>Creates or replaces the file; false while signed out.</summary>
    public static bool Upload(string name, byte[] bytes)
    {
        Debug.Log("[drive] upload " + name + (account == null ? ": not signed in" : ""));
        if (account == null) return false;
        File.WriteAllBytes(Path.Combine(Folder, name), bytes);
        return true;
    }

    /// <summary>The file's bytes; null when it is not on the drive or while signed out.</summary>
    public static byte[] Download(string name)
    {
        var path = Path.Combine(Folder, name);
        bool found = account != null && File.Exists(path);
        Debug.Log("[drive] download " + name + (account == null ? ": not signed in" : found ? "" : ": not found"));
        return found ? File.ReadAllBytes(path) : null;
    }
}
