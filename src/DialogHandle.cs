using System.Windows;

namespace App
{
    internal static class DialogHandle
    {
        /// <summary>
        /// Shows the message in a message box and waits until the user closes it.
        /// </summary>
        internal static void ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            MessageBox.Show(text, caption, button, image);
        }
    }
}
