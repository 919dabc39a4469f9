using System;
using System.Windows;
using System.Windows.Data;

namespace WikiquoteScreensaver.Common {
    /// <summary>
    /// A XAML converter for conversion from culture to the corresponding string.
    /// </summary>
    [ValueConversion(typeof(System.Globalization.CultureInfo), typeof(string))]
    public sealed class CultureToStringConverter : IValueConverter {
        #region IValueConverter Members

        /// <summary>
        /// Converts a culture to its corresponding string.
        /// </summary>
        /// <param name="value">The specific culture.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>Returns the native name of the specific culture, otherwise returns DependencyProperty.UnsetValue if unable to convert.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Any value that is not a CultureInfo, including null, yields UnsetValue. The binding
            // then falls back to its FallbackValue or the property default instead of showing
            // wrong text.
            if (value is System.Globalization.CultureInfo) {
                // NativeName is written in the culture's own language, for example "Deutsch
                // (Deutschland)" for de-DE, whatever the culture argument is.
                return (value as System.Globalization.CultureInfo).NativeName;
            }

            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// Converts back a string to its corresponding culture.
        /// </summary>
        /// <param name="value">The string.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">Not used.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>Returns the culture of the specific string, otherwise returns DependencyProperty.UnsetValue if the value is null.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            if (value == null) {
                return DependencyProperty.UnsetValue;
            }

            // The string is read as a culture name such as "de-DE", not the native name that
            // Convert produced. An unknown name throws CultureNotFoundException.
            return new System.Globalization.CultureInfo(value.ToString());
        }

        #endregion
    }
}
