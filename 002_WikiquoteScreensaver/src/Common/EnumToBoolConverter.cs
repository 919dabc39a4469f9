using System;
using System.Windows;
using System.Windows.Data;

namespace WikiquoteScreensaver.Common {
    /// <summary>
    /// A XAML converter for converting an enumeration type to a boolean and vice versa.
    /// </summary>
    [ValueConversion(typeof(Enum), typeof(bool))]
    public sealed class EnumToBoolConverter : IValueConverter {

        #region IValueConverter Members

        /// <summary>
        /// Converts from enumeration type to boolean.
        /// </summary>
        /// <param name="value">The enumeration type to convert.</param>
        /// <param name="targetType">The target type.</param>
        /// <param name="parameter">The parameter is used to determine to what to compare the passed value.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>Returns true or false depending on whether the given value equals the parameter.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            string parameterText = parameter as string;

            // Value must be a non-null enum value because it is dereferenced here. A value that is
            // not an enum makes Enum.IsDefined throw ArgumentException.
            if (parameterText != null
                && Enum.IsDefined(value.GetType(), value)) {
                // The parse is case-sensitive and throws ArgumentException if the parameter names
                // no member of value's type.
                object parameterValue = Enum.Parse(value.GetType(), parameterText);

                // For example, parameter "Left" with value Left gives true, and any other member
                // gives false.
                return parameterValue.Equals(value);
            }

            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// Converts back to the enumeration value named by the parameter.
        /// </summary>
        /// <param name="value">The boolean value.</param>
        /// <param name="targetType">The enumeration type.</param>
        /// <param name="parameter">The name of the enumeration value to return.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>Returns the enumeration value named by the parameter when the value is true, Binding.DoNothing when it is not, and DependencyProperty.UnsetValue without a parameter.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            string parameterText = parameter as string;

            if (parameterText == null) {
                return DependencyProperty.UnsetValue;
            }

            // Only a checked button writes back the member named by the parameter. A button that
            // becomes unchecked leaves the source as it is, so it cannot undo the new selection.
            if (!true.Equals(value)) {
                return Binding.DoNothing;
            }

            return Enum.Parse(targetType, parameterText);
        }

        #endregion
    }
}
