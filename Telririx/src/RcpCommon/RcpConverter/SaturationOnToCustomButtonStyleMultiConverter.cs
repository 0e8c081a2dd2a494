/*
 * Chooses between the selected and unselected blue custom button styles from two bound states. The
 * selected style is returned only when the extended saturation state in values[0] and the combined
 * state in values[1] are both valid and on. Every other case, including fewer than two values,
 * gives the unselected style.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Linq;

namespace Telririx.RcpCommon.RcpConverter
{
    public class SaturationOnToCustomButtonStyleMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // This default remains when there are too few values or values[1] is invalid. Styles
            // are looked up again on each call, and FindResource throws if a key is missing.
            Style value_out = (Style)Application.Current.FindResource("RcpBlueCustomButtonUnselectedStyle");

            if (values.Count() >= 2)
            {
                Telririx.Common.CnaClassLibrary.CnaBoolValue extSatOnCna = (Telririx.Common.CnaClassLibrary.CnaBoolValue)values[0];
                Telririx.Common.CnaClassLibrary.CnaBoolValue extSatOrSatOnCna = (Telririx.Common.CnaClassLibrary.CnaBoolValue)values[1];

                if (extSatOnCna.m_valid && extSatOnCna.m_value)
                {
                    if (extSatOrSatOnCna.m_valid)
                    {
                        value_out = extSatOrSatOnCna.m_value ? (Style)Application.Current.FindResource("RcpBlueCustomButtonSelectedStyle") : (Style)Application.Current.FindResource("RcpBlueCustomButtonUnselectedStyle");
                    }
                }
                else
                {
                    value_out = (Style)Application.Current.FindResource("RcpBlueCustomButtonUnselectedStyle");
                }
            }

            return value_out;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
                                    System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

    }
}
