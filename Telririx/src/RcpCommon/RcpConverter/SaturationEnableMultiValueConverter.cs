/*
 * Decides whether a control is enabled from eight bound values, where values[6] is the saturation
 * state. While that state is valid and on, the other seven values go to EnableMultiValueConverter
 * for the decision. Otherwise, or with fewer than eight values, the result is false.
 */
using System.Linq;

using System;
using System.Text;
using System.Windows.Data;

namespace Telririx.RcpCommon.RcpConverter
{
    public class SaturationEnableMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// check if Saturation is on
        /// if Saturation is not ON, the control is disabled
        /// if Saturation is ON, use the normal enable converter with the Extended Saturation value
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter,
                               System.Globalization.CultureInfo culture)
        {
            bool value_out = false;

            if (values.Count() >= 8)
            {

                Telririx.Common.CnaClassLibrary.CnaBoolValue sat_on_cna = (Telririx.Common.CnaClassLibrary.CnaBoolValue)values[6];

                if (sat_on_cna.m_valid && sat_on_cna.m_value)
                {
                    // Copies values[0] to values[5] in place and moves values[7] into slot 6, so
                    // values[6] is left out of the array passed on.
                    object[] new_values = new object[7];

                    for (int i = 0; i < 6; i++)
                    {
                        new_values[i] = values[i];
                    }
                    new_values[6] = values[7];

                    EnableMultiValueConverter enable_conv = new EnableMultiValueConverter();
                    // The enable converter's result must be a boxed bool or this unboxing throws.
                    value_out = (bool)enable_conv.Convert(new_values, targetType, parameter, culture);
                }
                else
                {
                    value_out = false;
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
