/*
 * Turns a bool into one of two named Style resources found through Application.Current. Both keys
 * must exist in the application's resources, because FindResource throws
 * ResourceReferenceKeyNotFoundException when a key is missing.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(bool), typeof(Style))]
    public class BoolToRedCustomButtonStyleConverter : IValueConverter
    {
        /// <summary>
        /// True gives the red selected style (e.g. scene store mode on), false the red unselected
        /// one.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool onoff = (bool)value;

            if (onoff)
            {
                // The resource keys are matched exactly, so renaming a style in the resources
                // breaks this lookup.
                return (Style)Application.Current.FindResource("RcpRedCustomButtonSelectedStyle");
            }
            else
            {
                return (Style)Application.Current.FindResource("RcpRedCustomButtonUnselectedStyle");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only Convert is supported, so the binding must be one-way.
            throw new NotSupportedException();
        }
    }
}
