using System;
using System.IO;

namespace WikiquoteScreensaver.Configuration {
    /// <summary>
    /// Where the quotes are kept.
    /// </summary>
    internal static class QuotesManager {
        /// <summary>
        /// The default XML file containing all the quotes.
        /// </summary>
        internal static readonly string DefaultXmlQuotesFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            Properties.Settings.Default.XmlQuotesFile);
    }
}
