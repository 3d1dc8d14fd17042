/*
 * Hosts the items view, creating a new ItemsViewModel as the data context each time the control is
 * constructed, after its XAML is initialized.
 */
using Google.Apis.YouTube.v3.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;

namespace App
{
    using System.Windows;
    using System.Windows.Controls;
    using FirstFloor.ModernUI.Presentation;

    /// <summary>
    /// Interaction logic for ItemsView.xaml
    /// </summary>
    public sealed partial class ItemsView : UserControl
    {
        public ItemsView()
        {
            InitializeComponent();
            DataContext = new ItemsViewModel();
        }
    }
}
