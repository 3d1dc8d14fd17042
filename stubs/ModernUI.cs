// Stand-in for ModernUI for WPF (FirstFloor.ModernUI), which NuGet does not serve here. It holds
// only what the program calls: the current theme source and the dark theme's source. It applies no
// theme; the namespaces below it are named only in using directives.
using System;

namespace FirstFloor.ModernUI.Presentation
{
    /// <summary>
    /// Keeps the theme that the program asks for.
    /// </summary>
    public sealed class AppearanceManager
    {
        private static readonly AppearanceManager current = new AppearanceManager();

        /// <summary>
        /// The source of the dark theme.
        /// </summary>
        public static readonly Uri DarkThemeSource = new Uri("/Themes/Dark.xaml", UriKind.Relative);

        /// <summary>
        /// The one shared instance.
        /// </summary>
        public static AppearanceManager Current
        {
            get { return current; }
        }

        /// <summary>
        /// The source of the theme in use.
        /// </summary>
        public Uri ThemeSource { get; set; }
    }
}

namespace FirstFloor.ModernUI.Windows
{
}

namespace FirstFloor.ModernUI.Windows.Controls
{
}

namespace FirstFloor.ModernUI.Windows.Converters
{
}
