using System.Windows.Controls;

namespace App
{
 /// <summary>
 /// Interaction logic for MainWindowControl.xaml
 /// </summary>
 public sealed partial class MainWindowControl : UserControl
 {
  public MainWindowControl()
  {
   // This loads the XAML. rootControl and themeToggle stay null until it has run.
   InitializeComponent();
  }
 }
}
