/*
 * Turns a grouped row's CollectionViewGroup into a flag visibility: Visible when any
 * ComparisonGroup in it has IsDifferent set, otherwise Hidden. It converts only toward the view;
 * ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Obrotro.GroupPolicy.Management.StudioUI.ResultPanes.ViewModels;

namespace Obrotro.GroupPolicy.Management.StudioUI.Converters
{
    public class DifferenceFlagVisibility : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var collectionViewGroup = value as CollectionViewGroup;
            if (collectionViewGroup == null)
            {
                return Visibility.Hidden;
            }

            // The cast throws on any item that is not a ComparisonGroup, and an empty group yields
            // Hidden.
            return collectionViewGroup.Items.Cast<ComparisonGroup>().Any(x=>x.IsDifferent)?Visibility.Visible:Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
