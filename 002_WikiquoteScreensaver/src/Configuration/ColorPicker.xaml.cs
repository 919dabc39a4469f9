/*
 * A dialog that edits a Color dependency property. On load it remembers the starting color. OK
 * closes the window and keeps whatever the property now holds. Cancel writes the remembered color
 * back before closing, so the caller sees the original value.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WikiquoteScreensaver.Configuration {
    /// <summary>
    /// Interaction logic for ColorPicker.xaml.
    /// </summary>
    public sealed partial class ColorPicker : Window {
        public static DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(ColorPicker));

        Color _oldColor;

        /// <summary>
        /// The constructor loads all elements in the XAML file by calling InitializeComponent().
        /// </summary>
        public ColorPicker() {
            InitializeComponent();
        }

        public Color Color {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        #region Event handling

        void OkButton_Click(object sender, RoutedEventArgs e) {
            Close();
        }

        void CancelButton_Click(object sender, RoutedEventArgs e) {
            // Restoring the value captured in ColorPicker_Loaded discards any changes made while
            // the dialog was open; if the window never loaded, this writes back the default Color.
            Color = _oldColor;
            Close();
        }

        void ColorPicker_Loaded(object sender, RoutedEventArgs e) {
            _oldColor = Color;
        }

        #endregion
    }
}
