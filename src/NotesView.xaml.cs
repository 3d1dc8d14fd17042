/*
 * Shows the notes RTF document from the Resources folder next to the executing assembly, loading
 * it into the notes box once, at construction.
 */
namespace App
{
    using System.IO;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Shapes;
    using FirstFloor.ModernUI.Presentation;

    /// <summary>
    /// Interaction logic for NotesView.xaml
    /// </summary>
    public sealed partial class NotesView : UserControl
    {
        public NotesView()
        {
            InitializeComponent();
            // System.IO.Path is spelled out because the System.Windows.Shapes import also brings a
            // Path type, and the short name would be ambiguous.
            var dir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var path = System.IO.Path.Combine(dir, @"Resources\TOS_YTPlDownloader.rtf");            
            RichTextLoader.LoadRtf(notesBox, path);
        }
    }
}
