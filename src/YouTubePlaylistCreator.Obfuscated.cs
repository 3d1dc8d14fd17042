/*
 * Wraps single framework operations, each in a small static class whose one method forwards its
 * arguments to one WPF, .NET or app call and returns the result. The calls cover event handler
 * attachment, URI and process launching, assembly version lookup, vector geometry parsing,
 * DataGrid row events, visual tree traversal and element layout. Several wrappers assign
 * properties on AppSettings, SessionState or MenuItem, so anything that later reads those
 * properties sees the most recent value passed in. Apart from those assignments, the classes share
 * no state and need no particular call order.
 */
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

    internal static class AboutControlInitializer
    {
        internal static void Call(AboutControl control)
        {
            // InitializeComponent loads the control's markup-defined content, so named child
            // elements are only usable after this call.
            control.InitializeComponent();
        }
    }

    internal static class HandledSetter
    {
        internal static void Invoke(RoutedEventArgs e, bool value)
        {
            // Setting true marks the routed event as handled, so later handlers on its route that
            // did not ask for handled events are skipped.
            e.Handled = value;
        }
    }

    internal static class RequestUriGetter
    {
        internal static Uri Invoke(RequestNavigateEventArgs e)
        {
            return e.Uri;
        }
    }

    internal static class AbsoluteUriGetter
    {
        internal static string Invoke(Uri uri)
        {
            // AbsoluteUri throws InvalidOperationException when the Uri is relative, so callers
            // must pass an absolute one.
            return uri.AbsoluteUri;
        }
    }

    internal static class StartInfoFactory
    {
        internal static ProcessStartInfo Call(string fileName)
        {
            return new ProcessStartInfo(fileName);
        }
    }

    internal static class ProcessStarter
    {
        internal static Process Call(ProcessStartInfo startInfo)
        {
            // Process.Start may return null when no new process resource is started, so the result
            // cannot be assumed non-null.
            return Process.Start(startInfo);
        }
    }

    internal static class UriFactory
    {
        internal static Uri Call(string uriString, UriKind kind)
        {
            // The Uri constructor throws UriFormatException when the string does not match the
            // requested kind, such as a relative path with UriKind.Absolute.
            return new Uri(uriString, kind);
        }
    }

    internal static class ComponentLoader
    {
        internal static void Call(object component, Uri resourceLocator)
        {
            // LoadComponent expects a relative resource Uri and fills the existing component
            // object from that markup rather than creating a new one.
            Application.LoadComponent(component, resourceLocator);
        }
    }

    internal static class RequestNavigateAdder
    {
        internal static void Invoke(Hyperlink link, RequestNavigateEventHandler handler)
        {
            // Each call adds another subscription, so attaching the same handler twice makes it
            // run twice for one navigation.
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
            // DateTime.Now is local time with Kind set to Local, so it shifts with the machine's
            // time zone.
            return DateTime.Now;
        }
    }

    internal static class AssemblySource
    {
        internal static Assembly Invoke()
        {
            // GetExecutingAssembly returns the assembly holding this code, not the caller's
            // assembly, so the version read through it is always this assembly's.
            return Assembly.GetExecutingAssembly();
        }
    }

    internal static class AssemblyNameGetter
    {
        internal static AssemblyName InvokeOn(Assembly assembly)
        {
            return assembly.GetName();
        }
    }

    internal static class VersionGetter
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
            // Geometry.Parse reads WPF path markup, so "M 0,0 L 10,10" yields a single line
            // segment; malformed text throws FormatException.
            return Geometry.Parse(source);
        }
    }

    internal static class IconPathSetter
    {
        internal static void Invoke(Geometry value)
        {
            // Each setter replaces the stored AppSettings value, so the last call wins for every
            // later reader.
            AppSettings.IconPath = value;
        }
    }

    internal static class CompanySetter
    {
        internal static void Invoke(string value)
        {
            AppSettings.Company = value;
        }
    }

    internal static class CompanyUrlSetter
    {
        internal static void Invoke(string value)
        {
            AppSettings.CompanyUrl = value;
        }
    }

    internal static class CompanyFaqUrlSetter
    {
        internal static void Invoke(string value)
        {
            AppSettings.CompanyFaqUrl = value;
        }
    }

    internal static class TitleSetter
    {
        internal static void Invoke(string value)
        {
            AppSettings.Title = value;
        }
    }

    internal static class ShortTitleSetter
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
            // Next() returns a value from 0 up to int.MaxValue - 1, never negative.
            return new Random().Next();
        }
    }

    internal static class MenuItemNameSetter
    {
        internal static void InvokeOn(MenuItem item, string value)
        {
            item.Name = value;
        }
    }

    internal static class MenuItemGroupSetter
    {
        internal static void InvokeOn(MenuItem item, string value)
        {
            item.Group = value;
        }
    }

    internal static class MenuItemNumberSetter
    {
        internal static void InvokeOn(MenuItem item, int value)
        {
            item.Number = value;
        }
    }

    internal static class MenuItemCategorySetter
    {
        internal static void InvokeOn(MenuItem item, string value)
        {
            item.Category = value;
        }
    }

    internal static class MenuItemPeriodSetter
    {
        internal static void InvokeOn(MenuItem item, string value)
        {
            item.Period = value;
        }
    }

    internal static class MenuItemCurrencySetter
    {
        internal static void InvokeOn(MenuItem item, string value)
        {
            item.Currency = value;
        }
    }

    internal static class PropertyValueGetter
    {
        internal static object Invoke(DependencyObject target, DependencyProperty property)
        {
            // GetValue returns the effective value as object, so callers must cast or unbox it to
            // the property's type.
            return target.GetValue(property);
        }
    }

    internal static class PropertyValueSetter
    {
        internal static void Invoke(DependencyObject target, DependencyProperty property, bool value)
        {
            // SetValue stores a local value, which takes precedence over style and inherited
            // values until it is cleared.
            target.SetValue(property, value);
        }
    }

    internal static class NewValueGetter
    {
        /// <summary>
        /// Passing the struct by ref avoids copying it; NewValue holds the property value after the
        /// change.
        /// </summary>
        internal static object Call(ref DependencyPropertyChangedEventArgs e)
        {
            return e.NewValue;
        }
    }

    internal static class LoadingRowAdder
    {
        internal static void Invoke(DataGrid grid, EventHandler<DataGridRowEventArgs> handler)
        {
            // Removal through LoadingRowRemover only works with this same delegate instance, so
            // callers must keep the reference they attached.
            grid.LoadingRow += handler;
        }
    }

    internal static class LoadingRowRemover
    {
        internal static void Invoke(DataGrid grid, EventHandler<DataGridRowEventArgs> handler)
        {
            // Removing a handler that is not attached has no effect and does not throw.
            grid.LoadingRow -= handler;
        }
    }

    internal static class ContainerGeneratorGetter
    {
        internal static ItemContainerGenerator Invoke(DataGrid grid)
        {
            return grid.ItemContainerGenerator;
        }
    }

    internal static class ItemsChangedAdder
    {
        internal static void Invoke(ItemContainerGenerator generator, ItemsChangedEventHandler handler)
        {
            // ItemsChanged fires when the generator's item containers change, which lets a
            // subscriber refresh data derived from row containers.
            generator.ItemsChanged += handler;
        }
    }

    internal static class ItemsChangedRemover
    {
        internal static void Invoke(ItemContainerGenerator generator, ItemsChangedEventHandler handler)
        {
            generator.ItemsChanged -= handler;
        }
    }

    internal static class DisplayRowNumberGetter
    {
        internal static bool Call(DataGrid grid)
        {
            return RowNumberBehavior.GetDisplayRowNumber(grid);
        }
    }

    internal static class RowGetter
    {
        internal static DataGridRow Invoke(DataGridRowEventArgs e)
        {
            return e.Row;
        }
    }

    internal static class RowIndexGetter
    {
        internal static int Invoke(DataGridRow row)
        {
            // GetIndex returns -1 when the row is not associated with a DataGrid, so a header
            // built from it would show -1.
            return row.GetIndex();
        }
    }

    internal static class RowHeaderSetter
    {
        internal static void Invoke(DataGridRow row, object header)
        {
            // Header accepts any object, so an int such as 3 is shown through its ToString text,
            // "3".
            row.Header = header;
        }
    }

    internal static class RowListForEach
    {
        internal static void Invoke(List<DataGridRow> rows, Action<DataGridRow> action)
        {
            // List.ForEach throws InvalidOperationException if the action adds or removes rows
            // from the same list during iteration.
            rows.ForEach(action);
        }
    }

    internal static class ChildCounter
    {
        internal static int Call(DependencyObject parent)
        {
            // This count bounds the index passed to ChildGetter: valid indexes run from 0 to count
            // - 1, and anything outside throws ArgumentOutOfRangeException.
            return VisualTreeHelper.GetChildrenCount(parent);
        }
    }

    internal static class ChildGetter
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
            // The group starts empty, so it acts as an identity transform until children are
            // added.
            return new GeneralTransformGroup();
        }
    }

    internal static class TranslateTransformFactory
    {
        internal static TranslateTransform Call(double offsetX, double offsetY)
        {
            // Offsets add to each point, so with (5, -3) the point (10, 10) maps to (15, 7).
            return new TranslateTransform(offsetX, offsetY);
        }
    }

    internal static class ElementMeasurer
    {
        internal static void Invoke(UIElement element, Size availableSize)
        {
            // Measure must run before DesiredSize is read and before Arrange, because layout
            // computes desired size first and final placement second.
            element.Measure(availableSize);
        }
    }

    internal static class DesiredSizeGetter
    {
        internal static Size Invoke(UIElement element)
        {
            // DesiredSize stays at zero until the element has been measured.
            return element.DesiredSize;
        }
    }

    internal static class ElementArranger
    {
        internal static void Invoke(UIElement element, Rect finalRect)
        {
            // Arrange gives the element its final position and size; calling it before Measure
            // leaves the desired size unset.
            element.Arrange(finalRect);
        }
    }

    internal static class ParentGetter
    {
        internal static DependencyObject Call(FrameworkElement element)
        {
            // Parent is the logical-tree parent, which is null for a root element or for elements
            // created from a template.
            return element.Parent;
        }
    }

    internal static class StringListFactory
    {
        internal static List<string> Call()
        {
            // A fresh empty list is returned on every call, so separate callers never share one
            // instance through this factory.
            return new List<string>();
        }
    }

    internal static class PlayListsSetter
    {
        internal static void Call(List<string> value)
        {
            // Assigning replaces whatever SessionState.PlayLists held before, so earlier contents
            // are no longer reachable through that property.
            SessionState.PlayLists = value;
        }
    }
}
