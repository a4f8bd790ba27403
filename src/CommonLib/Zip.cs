using System.IO.Compression;

namespace CommonLib
{
    public static class Zip
    {
        /// <summary>
        /// Packs every file under _Folder into the zip file _ZipFile.
        /// </summary>
        public static void Compress(string _Folder, string _ZipFile)
        {
            ZipFile.CreateFromDirectory(_Folder, _ZipFile);
        }
    }
}
