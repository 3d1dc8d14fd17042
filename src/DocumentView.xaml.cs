/*
 * Shows an RTF document from the Resources folder beside the executing assembly, loading it into
 * the content box once, during construction.
 */
namespace App
{
    using System.IO;
    using System.Reflection;
    using System.Windows.Controls;
    using FirstFloor.ModernUI.Presentation;

    /// <summary>
    /// Interaction logic for DocumentView.xaml
    /// </summary>
    public sealed partial class DocumentView : UserControl
    {
        public DocumentView()
        {
            this.InitializeComponent();
            // The directory comes from the assembly location, not the current working directory.
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string path = Path.Combine(dir, "Resources\\TOS_PlaylistCreator.rtf");
            RichTextLoader.LoadRtf(this.contentBox, path);
        }
    }
}
