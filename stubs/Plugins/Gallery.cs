// Stand-in for the phone's camera and photo gallery. Nothing is shot or browsed: the picture the
// user would choose is the file named by the setting GALLERY_PICTURE. With no setting, or no such
// file, the user backed out and nothing is handed over.
using System;
using System.IO;

public static class Gallery
{
    /// <summary>The chosen picture's file, or null when none was chosen.</summary>
    public static string PickImage()
    {
        var path = Environment.GetEnvironmentVariable("GALLERY_PICTURE");
        return path != null && File.Exists(path) ? path : null;
    }

    /// <summary>The camera's shot: the same picture, or null when the user backed out.</summary>
    public static string TakePhoto() => PickImage();
}
