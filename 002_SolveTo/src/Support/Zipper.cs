/*
 * Extracts every entry of a zip archive into a folder with DotNetZip, disposing the archive
 * afterward.
 */
using Ionic.Zip;

namespace SolveTo.Support
{
    public static class Zipper
    {
        public static void UnZip(string unZipPath, string zipFileName)
        {
            using (ZipFile zip = ZipFile.Read(zipFileName))
            {
                zip.ExtractAll(unZipPath);
            }
        }
    }
}
