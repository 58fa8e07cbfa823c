/*
 * WPF converter that adds a numeric parameter to a bound width, never returning less than zero; it
 * converts one way only.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace Obrotro.GroupPolicy.Management.StudioUI.Converters
{
   public class LeftIndentableWidth : IValueConverter
   {
      public object Convert(object value, System.Type targetType, object parameter,
             System.Globalization.CultureInfo culture)
      {
         if (targetType != typeof(double))
            return null;
         double indent = 0;
         // Parameter text that does not parse leaves the indent at 0.
         double.TryParse(parameter.ToString(), out indent);
         double width = (double)value;

         // Width 100 with "-20" gives 80; with "-120" the sum -20 becomes 0.
         return Math.Max(width+indent, 0);
      }

      public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
      {
         throw new NotImplementedException();
      }

   }
}
