/*
 * Gives ON/OFF text for saturation from three bound states. When extended saturation in values[0]
 * is valid and on, the text follows the combined state in values[2]; otherwise it follows the
 * plain saturation state in values[1]. If the state to be shown is invalid, or there are fewer
 * than three values, the result is an empty string.
 */
using System;
using System.Windows.Data;
using System.Linq;

namespace Telririx.RcpCommon.RcpConverter
{
    public class SaturationOnToStringMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            string str = "";
		
            if (values.Count() >= 3)
            {
                Telririx.Common.CnaClassLibrary.CnaBoolValue extSatOnCna = (Telririx.Common.CnaClassLibrary.CnaBoolValue)values[0];
                Telririx.Common.CnaClassLibrary.CnaBoolValue satOnCna = (Telririx.Common.CnaClassLibrary.CnaBoolValue)values[1];
                Telririx.Common.CnaClassLibrary.CnaBoolValue extSatOrSatOnCna = (Telririx.Common.CnaClassLibrary.CnaBoolValue)values[2];

                if (extSatOnCna.m_valid && extSatOnCna.m_value)
                {
                    if (extSatOrSatOnCna.m_valid)
                    {
                        // With extended saturation on but values[2] invalid, the text stays empty.
                        str = extSatOrSatOnCna.m_value ? "ON" : "OFF";
                    }
                }
                else if (satOnCna.m_valid)
                {
                    // This branch is also reached when the extended state is invalid; e.g.
                    // extended invalid with plain valid and on gives "ON".
                    str = satOnCna.m_value ? "ON" : "OFF";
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
