/*
 * Decides whether a rollup flag shows in one column of a grouped grid. The column's position, less
 * one leading column, picks the matching cell in each ComparisonGroup of the group. Items are
 * scanned in order: a default-column cell hides the flag, a configured cell shows it, and if
 * neither appears the flag stays hidden.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels;

namespace Obrotro.GroupPolicy.Management.StudioUI.Converters
{
    public class RollupFlagVisibility : IMultiValueConverter
    {
        /// <summary>
        /// Number of columns before the first value column, so grid column 1 maps to cell 0.
        /// </summary>
        private const int StaticColumnOffset = 1;

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var column = values[0] as GridViewColumn;
            var columnCollection = values[1] as GridViewColumnCollection;
            var collectionViewGroup = values[2] as CollectionViewGroup;

            if (column == null || columnCollection == null || collectionViewGroup==null)
            {
                // Any missing or mistyped input shows the flag.
                return Visibility.Visible;
            }

            var valueCellIndex = ColumnToValueCellIndex(column, columnCollection);
            // A column not found in the collection gives -1 - 1 = -2, and the leading column gives
            // 0 - 1 = -1; both hide the flag.
            if (valueCellIndex < 0)
            {
                return Visibility.Hidden;
            }

            foreach(ComparisonGroup group in collectionViewGroup.Items)
            {
                // Assumes every group has a cell for each value column; an index past the end of
                // Cells is not checked here.
                var cell = group.Cells[valueCellIndex];
                if (cell.IsDefaultColumn)
                {
                    return Visibility.Hidden;
                }

                if (cell.IsConfigured)
                {
                    return Visibility.Visible;
                }
            }

            return Visibility.Hidden;
        }

        private static int ColumnToValueCellIndex(GridViewColumn column, GridViewColumnCollection columnCollection)
        {
            return columnCollection.IndexOf(column) - StaticColumnOffset;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
