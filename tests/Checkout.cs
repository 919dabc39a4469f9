using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Tests
{
    // Files of this checkout, and resources of the projects that the tests were built with.
    static class Checkout
    {
        // The checkout's root, one folder above this file.
        public static string Path(string relativePath, [CallerFilePath] string thisFile = "") =>
            System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetDirectoryName(thisFile)), relativePath);

        // The entries of an embedded .resources of a project's net48 build, in this build's configuration.
        public static Dictionary<string, object> Resources(string projectFolder, string assemblyFile, string baseName)
        {
            var configuration = typeof(Checkout).Assembly.GetCustomAttribute<AssemblyConfigurationAttribute>().Configuration;
            var assembly = Assembly.LoadFrom(Path($"{projectFolder}/bin/{configuration}/net48/{assemblyFile}"));
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream(baseName + ".resources")))
            {
                return reader.Cast<DictionaryEntry>().ToDictionary(entry => (string)entry.Key, entry => entry.Value);
            }
        }
    }
}
