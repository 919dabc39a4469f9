using System;
using System.Windows;
using System.Windows.Media;
using WikiquoteScreensaver.Screensaver;

namespace WikiquoteScreensaver {
    /// <summary>
    /// Starts the screensaver with /s or with no argument; any other argument (/c, /p) ends the
    /// program at once.
    /// </summary>
    public sealed partial class App : Application {
        void Application_Startup(object sender, StartupEventArgs e) {
            if (e.Args.Length > 0 && !e.Args[0].StartsWith("/s", StringComparison.OrdinalIgnoreCase)) {
                Shutdown();
                return;
            }

            var window = new Window {
                WindowStyle = WindowStyle.None,
                ResizeMode = ResizeMode.NoResize,
                WindowState = WindowState.Maximized,
                Topmost = true,
                Background = Brushes.Black,
                Content = new ScreensaverPage()
            };
            // Preview events reach the window before the page's document viewer can handle them.
            window.PreviewKeyDown += (s, args) => Shutdown();
            window.PreviewMouseDown += (s, args) => Shutdown();
            window.Show();
        }
    }
}
