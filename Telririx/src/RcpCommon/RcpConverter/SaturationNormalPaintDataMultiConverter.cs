/*
 * Formats the normal saturation level as text, but only while the extended saturation state in
 * values[0] is valid and on. The level in values[1] is formatted by
 * ShortToNormalPaintDataConverter. Otherwise, or with fewer than two values, the result is an
 * empty string.
 */
using System;
using System.Windows.Data;
using System.Linq;

namespace Telririx.RcpCommon.RcpConverter
{
    public class SaturationNormalPaintDataMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            string str = "";
		
            if (values.Count() >= 2)
            {
                Telririx.Common.CnaClassLibrary.CnaBoolValue extSatOnCna = (Telririx.Common.CnaClassLibrary.CnaBoolValue)values[0];
                Telririx.Common.CnaClassLibrary.CnaShortValue satNormalCna = (Telririx.Common.CnaClassLibrary.CnaShortValue)values[1];

                // A new converter is built on each call; it carries no state between calls here.
                ShortToNormalPaintDataConverter converter = new ShortToNormalPaintDataConverter();

                if (extSatOnCna.m_valid && extSatOnCna.m_value)
                {
                    // The whole CnaShortValue is passed on, so its own validity is left to that
                    // converter.
                    str = (string)converter.Convert(satNormalCna, targetType, parameter, culture);
                }
            }
            return str;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
                                    System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
