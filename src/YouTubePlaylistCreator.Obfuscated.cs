using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Navigation;

namespace App
{
    /// <summary>
    /// Handles the RelayCommand.Executed event.
    /// </summary>
    public delegate void CommandExecutedEventHandler(object sender, CommandEventArgs args);

    /// <summary>
    /// Handles the RelayCommand.Executing event.
    /// </summary>
    public delegate void CommandExecutingEventHandler(object sender, CancelCommandEventArgs args);

    internal static class Holder107
    {
        internal static void Call(AboutControl control)
        {
            control.InitializeComponent();
        }
    }

    internal static class HandledSetter
    {
        internal static void Invoke(RoutedEventArgs e, bool value)
        {
            e.Handled = value;
        }
    }

    internal static class Zinnia
    {
        internal static Uri Invoke(RequestNavigateEventArgs e)
        {
            return e.Uri;
        }
    }

    internal static class Holder010
    {
        internal static string Invoke(Uri uri)
        {
            return uri.AbsoluteUri;
        }
    }

    internal static class UriFactory
    {
        internal static ProcessStartInfo Call(string fileName)
        {
            return new ProcessStartInfo(fileName);
        }
    }

    internal static class Isle
    {
        internal static Process Call(ProcessStartInfo startInfo)
        {
            return Process.Start(startInfo);
        }
    }

    internal static class SchemaValidator
    {
        internal static Uri Call(string uriString, UriKind kind)
        {
            return new Uri(uriString, kind);
        }
    }

    internal static class SelfInstanceHolder098
    {
        internal static void Call(object component, Uri resourceLocator)
        {
            Application.LoadComponent(component, resourceLocator);
        }
    }

    internal static class Holder029
    {
        internal static void Invoke(Hyperlink link, RequestNavigateEventHandler handler)
        {
            link.RequestNavigate += handler;
        }
    }

    internal static class ClickAdder
    {
        internal static void Invoke(Hyperlink link, RoutedEventHandler handler)
        {
            link.Click += handler;
        }
    }

    internal static class Holder001
    {
        internal static DateTime Invoke()
        {
            return DateTime.Now;
        }
    }

    internal static class AssemblySource
    {
        internal static Assembly Invoke()
        {
            return Assembly.GetExecutingAssembly();
        }
    }

    internal static class SharedInstanceHolder025
    {
        internal static AssemblyName InvokeOn(Assembly assembly)
        {
            return assembly.GetName();
        }
    }

    internal static class Holder0342
    {
        internal static Version Invoke(AssemblyName name)
        {
            return name.Version;
        }
    }

    internal static class VersionText
    {
        internal static string InvokeOn(Version version)
        {
            return version.ToString();
        }
    }

    internal static class GeometryParser
    {
        internal static Geometry Invoke(string source)
        {
            return Geometry.Parse(source);
        }
    }

    internal static class Holder0802
    {
        internal static void Invoke(Geometry value)
        {
            AppSettings.IconPath = value;
        }
    }

    internal static class SelfInstanceHolder048
    {
        internal static void Invoke(string value)
        {
            AppSettings.Company = value;
        }
    }

    internal static class Holder102
    {
        internal static void Invoke(string value)
        {
            AppSettings.CompanyUrl = value;
        }
    }

    internal static class BrushCache
    {
        internal static void Invoke(string value)
        {
            AppSettings.CompanyFaqUrl = value;
        }
    }

    internal static class Holder1302
    {
        internal static void Invoke(string value)
        {
            AppSettings.Title = value;
        }
    }

    internal static class SettingHolder
    {
        internal static void Invoke(string value)
        {
            AppSettings.ShortTitle = value;
        }
    }

    internal static class RandomSource
    {
        internal static int Invoke()
        {
            return new Random().Next();
        }
    }

    internal static class Holder137
    {
        internal static void InvokeOn(MenuItem item, string value)
        {
            item.Name = value;
        }
    }

    internal static class Holder007
    {
        internal static void InvokeOn(MenuItem item, string value)
        {
            item.Group = value;
        }
    }

    internal static class Holder0902
    {
        internal static void InvokeOn(MenuItem item, int value)
        {
            item.Number = value;
        }
    }

    internal static class Talon
    {
        internal static void InvokeOn(MenuItem item, string value)
        {
            item.Category = value;
        }
    }

    internal static class DeviceMonitor
    {
        internal static void InvokeOn(MenuItem item, string value)
        {
            item.Period = value;
        }
    }

    internal static class Holder0452
    {
        internal static void InvokeOn(MenuItem item, string value)
        {
            item.Currency = value;
        }
    }

    internal static class YAxisScale
    {
        internal static object Invoke(DependencyObject target, DependencyProperty property)
        {
            return target.GetValue(property);
        }
    }

    internal static class Holder0312
    {
        internal static void Invoke(DependencyObject target, DependencyProperty property, bool value)
        {
            target.SetValue(property, value);
        }
    }

    internal static class ScrollCache
    {
        internal static object Call(ref DependencyPropertyChangedEventArgs e)
        {
            return e.NewValue;
        }
    }

    internal static class SharedInstanceHolder088
    {
        internal static void Invoke(DataGrid grid, EventHandler<DataGridRowEventArgs> handler)
        {
            grid.LoadingRow += handler;
        }
    }

    internal static class Holder0972
    {
        internal static void Invoke(DataGrid grid, EventHandler<DataGridRowEventArgs> handler)
        {
            grid.LoadingRow -= handler;
        }
    }

    internal static class Bluff
    {
        internal static ItemContainerGenerator Invoke(DataGrid grid)
        {
            return grid.ItemContainerGenerator;
        }
    }

    internal static class Holder0432
    {
        internal static void Invoke(ItemContainerGenerator generator, ItemsChangedEventHandler handler)
        {
            generator.ItemsChanged += handler;
        }
    }

    internal static class SharedInstanceHolder101
    {
        internal static void Invoke(ItemContainerGenerator generator, ItemsChangedEventHandler handler)
        {
            generator.ItemsChanged -= handler;
        }
    }

    internal static class Holder0332
    {
        internal static bool Call(DataGrid grid)
        {
            return RowNumberBehavior.GetDisplayRowNumber(grid);
        }
    }

    internal static class Holder0592
    {
        internal static DataGridRow Invoke(DataGridRowEventArgs e)
        {
            return e.Row;
        }
    }

    internal static class DiskBlock
    {
        internal static int Invoke(DataGridRow row)
        {
            return row.GetIndex();
        }
    }

    internal static class SharedInstanceHolder120
    {
        internal static void Invoke(DataGridRow row, object header)
        {
            row.Header = header;
        }
    }

    internal static class Holder0372
    {
        internal static void Invoke(List<DataGridRow> rows, Action<DataGridRow> action)
        {
            rows.ForEach(action);
        }
    }

    internal static class ChildCounter
    {
        internal static int Call(DependencyObject parent)
        {
            return VisualTreeHelper.GetChildrenCount(parent);
        }
    }

    internal static class ChunkReader
    {
        internal static DependencyObject Call(DependencyObject parent, int index)
        {
            return VisualTreeHelper.GetChild(parent, index);
        }
    }

    internal static class TransformGroupFactory
    {
        internal static GeneralTransformGroup Call()
        {
            return new GeneralTransformGroup();
        }
    }

    internal static class SelfInstanceHolder029
    {
        internal static TranslateTransform Call(double offsetX, double offsetY)
        {
            return new TranslateTransform(offsetX, offsetY);
        }
    }

    internal static class SharedInstanceHolder115
    {
        internal static void Invoke(UIElement element, Size availableSize)
        {
            element.Measure(availableSize);
        }
    }

    internal static class SharedInstanceHolder043
    {
        internal static Size Invoke(UIElement element)
        {
            return element.DesiredSize;
        }
    }

    internal static class Holder0242
    {
        internal static void Invoke(UIElement element, Rect finalRect)
        {
            element.Arrange(finalRect);
        }
    }

    internal static class Holder068
    {
        internal static DependencyObject Call(FrameworkElement element)
        {
            return element.Parent;
        }
    }

    internal static class Holder0662
    {
        internal static List<string> Call()
        {
            return new List<string>();
        }
    }

    internal static class Beacon
    {
        internal static void Call(List<string> value)
        {
            SessionState.PlayLists = value;
        }
    }
}
