// Stand-in for the SocialConnector plug-in (not the plug-in), in place of the phone's share sheet:
// it prints what it was handed and whether the image file is there.
using System;
using System.IO;

namespace SocialConnector
{
    public static class SocialConnector
    {
        public static void Share(string text, string url, string textureUrl) =>
            Console.WriteLine("share: text=" + text.Replace("\n", " ") + " url=" + url + " image=" + textureUrl + " (" + (File.Exists(textureUrl) ? "file exists" : "no file") + ")");
    }
}
