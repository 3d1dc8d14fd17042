/*
 * Shows row numbers in a WPF DataGrid's row headers through an attached boolean property. When the
 * property turns true, a handler object is created that writes each row's index plus an offset
 * read from ResourceData into its header as the row loads, and renumbers every row found in the
 * visual tree whenever the grid's item containers change. The handlers check the property on each
 * event and unhook themselves once it is false, so turning it off takes effect at the next event
 * rather than at once.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using FirstFloor.ModernUI.Presentation;
using System.Windows.Controls.Primitives;

namespace App
{
    public sealed class RowNumberBehavior
    {
        public RowNumberBehavior()
        {
        }

        public static DependencyProperty DisplayRowNumberProperty;

        static RowNumberBehavior()
        {
            // Registers the attached property under a name from StringResources, with a default
            // read from ResourceData; DisplayRowNumberChanged runs on each change of value.
            DisplayRowNumberProperty = DependencyProperty.RegisterAttached(StringResources.ReadString(4941), typeof(bool), typeof(RowNumberBehavior), new PropertyMetadata(ResourceData.ReadInt32(472) != 0, DisplayRowNumberChanged));
        }

        public static bool GetDisplayRowNumber(DependencyObject target)
        {
            return (bool)PropertyValueGetter.Invoke(target, DisplayRowNumberProperty);
        }

        public static void SetDisplayRowNumber(DependencyObject target, bool value)
        {
            PropertyValueSetter.Invoke(target, DisplayRowNumberProperty, value);
        }

        /// <summary>
        /// Only a change to true does work here, and each such change creates and attaches a new
        /// handler pair. A change to false relies on the handlers removing themselves. If sender is
        /// not a DataGrid, Grid is null.
        /// </summary>
        private static void DisplayRowNumberChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            RowHandlers handlers;
            GridHolder gridHolder = new GridHolder();
            gridHolder.Grid = sender as DataGrid;

            if ((bool)NewValueGetter.Call(ref e))
            {
                handlers = new RowHandlers();
                handlers.Holder = gridHolder;
                handlers.LoadingRowHandler = new EventHandler<DataGridRowEventArgs>(handlers.OnLoadingRow);
                LoadingRowAdder.Invoke(gridHolder.Grid, handlers.LoadingRowHandler);
                handlers.ItemsChangedHandler = new ItemsChangedEventHandler(handlers.OnItemsChanged);
                ItemsChangedAdder.Invoke(ContainerGeneratorGetter.Invoke(gridHolder.Grid), handlers.ItemsChangedHandler);
            }
        }

        /// <summary>
        /// Wraps the recursive overload and returns a fresh list; a parent that is not a
        /// DependencyObject is passed on as null.
        /// </summary>
        private static List<T> FindVisualChildren<T>(Object parent) where T : Visual
        {
            List<T> list = new List<T>();
            FindVisualChildren<T>(parent as DependencyObject, list);
            return list;
        }

        /// <summary>
        /// Walks the visual tree depth-first and adds every descendant of type T, including matches
        /// nested inside other matches, in the order found. The loop's start and step are read from
        /// ResourceData.
        /// </summary>
        private static void FindVisualChildren<T>(DependencyObject parent, List<T> results) where T : Visual
        {
            var count = ChildCounter.Call(parent);
            for (var i = ResourceData.ReadInt32(464); i < count; i += ResourceData.ReadInt32(468))
            {
                var childObject = ChildGetter.Call(parent, i);
                if (childObject is T)
                {
                    results.Add(childObject as T);
                }
                if (childObject != null)
                {
                    FindVisualChildren<T>(childObject, results);
                }
            }
        }

        /// <summary>
        /// Lets the handler object and the change callback share one grid reference.
        /// </summary>
        private sealed class GridHolder
        {
            public DataGrid Grid;
        }

        private sealed class RowHandlers
        {
            public GridHolder Holder;
            public EventHandler<DataGridRowEventArgs> LoadingRowHandler;
            public ItemsChangedEventHandler ItemsChangedHandler;
            /// <summary>
            /// Created on first use and shared by all handler instances, since RenumberRow keeps no
            /// per-grid state.
            /// </summary>
            private static Action<DataGridRow> renumberRow;

            public void OnLoadingRow(object sender, DataGridRowEventArgs e)
            {
                if (!DisplayRowNumberGetter.Call(Holder.Grid))
                {
                    LoadingRowRemover.Invoke(Holder.Grid, LoadingRowHandler);
                    return;
                }
                RowHeaderSetter.Invoke(RowGetter.Invoke(e), RowIndexGetter.Invoke(RowGetter.Invoke(e)) + ResourceData.ReadInt32(5936));
            }

            public void OnItemsChanged(object sender, ItemsChangedEventArgs e)
            {
                if (!DisplayRowNumberGetter.Call(Holder.Grid))
                {
                    ItemsChangedRemover.Invoke(ContainerGeneratorGetter.Invoke(Holder.Grid), ItemsChangedHandler);
                    return;
                }
                // Only rows currently present in the visual tree are found; rows generated later
                // get their header from OnLoadingRow.
                List<DataGridRow> rows = FindVisualChildren<DataGridRow>(Holder.Grid);
                if (renumberRow == null)
                {
                    renumberRow = new Action<DataGridRow>(RenumberRow);
                }
                RowListForEach.Invoke(rows, renumberRow);
            }

            private static void RenumberRow(DataGridRow row)
            {
                RowHeaderSetter.Invoke(row, RowIndexGetter.Invoke(row) + ResourceData.ReadInt32(5940));
            }
        }
    }
}
