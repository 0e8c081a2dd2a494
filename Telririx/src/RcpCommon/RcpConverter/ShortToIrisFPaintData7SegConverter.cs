/*
 * Converts an iris value into F-number text for a seven-segment style display, using the tables in
 * Iris7SegData. An invalid value shows as an empty string.
 */
using System;
using System.Windows.Data;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(Telririx.Common.CnaClassLibrary.CnaShortValue), typeof(string))]
    public class ShortToIrisFPaintData7SegConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter,
                              System.Globalization.CultureInfo culture)
        {
            Telririx.Common.CnaClassLibrary.CnaShortValue v = (Telririx.Common.CnaClassLibrary.CnaShortValue)value;
            string value_out = "";

            if (v.m_valid == true)
            {
                if (v.m_value < 0)
                {
                    // Any negative value shows the FCLOSE entry, whatever its size.
                    value_out = Iris7SegData.fno_str[(int)Iris7SegData.FNumbers.FCLOSE];
                }
                else
                {
                    // Integer division groups values in steps of 32: 0 to 31 give index 0, 100
                    // gives 3, and 32767 gives 1023. That index picks the enum entry, whose number
                    // then indexes fno_str.
                    int map = v.m_value / 32;
                    Iris7SegData.FNumbers enu = Iris7SegData.fno_conv_table[map];
                    value_out = Iris7SegData.fno_str[(int)enu];
                }
            }

            return value_out;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }

    }
}
