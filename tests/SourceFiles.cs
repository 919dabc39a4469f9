using System.IO;
using System.Runtime.CompilerServices;

namespace Tests
{
    static class SourceFiles
    {
        // The checkout's root, one folder above this file.
        public static string Path(string relativePath, [CallerFilePath] string thisFile = "") =>
            System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(thisFile)), relativePath);
    }
}
