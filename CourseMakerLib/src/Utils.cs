using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace CourseMakerLib
{
    /// <summary>
    /// Assorted file and image helpers.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Copy a directory with all of its files and subdirectories,
        /// overwriting files that already exist at the destination.
        /// </summary>
        /// <param name="Src">the directory to copy from</param>
        /// <param name="Dst">the directory to copy to</param>
        public static void CopyDirectory(string Src, string Dst)
        {
            // Throws on an empty destination string; otherwise a trailing separator is added so
            // names can be appended.
            if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
                Dst += Path.DirectorySeparatorChar;

            if (!Directory.Exists(Dst))
                Directory.CreateDirectory(Dst);

            string[] entries = Directory.GetFileSystemEntries(Src);
            foreach (string entry in entries) {
                // Subdirectories are copied by recursion; files that already exist are
                // overwritten.
                if (Directory.Exists(entry))
                    CopyDirectory(entry, Dst + Path.GetFileName(entry));
                else
                    File.Copy(entry, Dst + Path.GetFileName(entry), true);
            }
        }

        /// <summary>
        /// Load an image either from a local file or, when the address
        /// starts with http, from the web.
        /// </summary>
        /// <param name="address">the file name or web address</param>
        /// <returns>the loaded image</returns>
        public static Image LoadImageFromAddress(string address)
        {
            // Throws on an address shorter than four characters. Any address starting with "http",
            // including https, goes to the web.
            if (address.Substring(0, 4) != "http")
                return Image.FromFile(address);

            // The image may read from its stream for as long as it lives, so the download is held
            // in memory and the connection closed.
            Stream imageStream;
            using (WebClient client = new WebClient())
                imageStream = new MemoryStream(client.DownloadData(new Uri(address)));
            return Image.FromStream(imageStream);
        }
    }
}
