using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace App
{
    internal static class RichTextLoader
    {
        /// <summary>
        /// Replaces the box's document with the RTF file at path.
        /// </summary>
        internal static void LoadRtf(RichTextBox box, string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                new TextRange(box.Document.ContentStart, box.Document.ContentEnd).Load(stream, DataFormats.Rtf);
            }
        }
    }
}
