using System;
using System.Windows.Data;
using WikiquoteScreensaver.Properties;
using WikiquoteScreensaver.Configuration;

namespace WikiquoteScreensaver.Common {
    /// <summary>
    /// A XAML converter for converting from file argument to the file description of the path.
    /// </summary>
    [System.Windows.Data.ValueConversion(typeof(string), typeof(string))]
    public sealed class PlaylistFilenameToFilenameDescriptionConverter : System.Windows.Data.IValueConverter {

        #region IValueConverter Members

        /// <summary>
        /// Converts from a playlist filename to its description.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>It returns the filename of the file path.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            string filenameDescription = null;

            string filename = value as string;
            // Null means the playlist has no file yet, so the localized "Untitled" text is shown.
            // A value that is not a string also becomes null through the as-cast and lands here.
            if(filename == null) {
                filenameDescription = Properties.Resources.Untitled;
            }
            else if(filename == QuotesManager.DefaultXmlQuotesFile) {
                // The comparison is exact and case-sensitive, so the default file path spelled any
                // other way is shown as it is.
                filenameDescription = Properties.Resources.Configuration;
            }
            else {
                // The full path is returned unchanged, not just the file name.
                filenameDescription = filename;
            }

            return filenameDescription;
        }

        /// <summary>
        /// Throws an exception because this converter is non-reversible.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>None.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // One-way only, so a binding that tries to write back through this converter throws.
            throw new NotSupportedException();
        }

        #endregion

    }
}
