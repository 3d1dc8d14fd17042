/*
 * Starts the WPF application with the dark theme selected, but only when this process registers
 * first under a fixed identifier. After the application's run loop ends, it releases that
 * single-instance registration.
 */
namespace App
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using FirstFloor.ModernUI.Presentation;
    using FirstFloor.ModernUI.Windows.Controls;

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public sealed partial class App2 : Application, IComponentHost
    {
        [STAThread]
        public static void Main()
        {
            AppearanceManager.Current.ThemeSource = AppearanceManager.DarkThemeSource;
            // A later instance that finds the identifier already held skips the whole block, so
            // Main returns without building or running an application.
            if (SingleInstance<App2>.InitializeAsFirstInstance("7d5dc4a5-0717-4e7f-8edf-72dcf69e83c"))
            {
                var application = new App2();
                application.InitializeComponent();
                application.Run();

                // Allow single instance code to perform cleanup operations
                SingleInstance<App2>.Cleanup();
            }
        }

        /// <summary>
        /// Arguments are ignored, and the method returns true for any input, including an empty
        /// list.
        /// </summary>
        public bool TryHandleArguments(IList<string> args)
        {
            // Do nothing                        
            return true;
        }

        private void OnStartup(object sender, StartupEventArgs e)
        {
        }
    }
}
