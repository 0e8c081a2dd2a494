/*
 * Shows master white gain as signed decibel text with one decimal, for a seven-segment style
 * display. The raw short scales linearly, with 32768 counts equal to 48 dB.
 */
using System;
using System.Windows.Data;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(Telririx.Common.CnaClassLibrary.CnaShortValue), typeof(string))]
    public class ShortToMasterWhiteGainPaintData7SegConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter,
                              System.Globalization.CultureInfo culture)
        {
            Telririx.Common.CnaClassLibrary.CnaShortValue v = (Telririx.Common.CnaClassLibrary.CnaShortValue)value;
            string value_out = string.Empty;

            if (v.m_valid == true)
            {
                // Example: 4096 × 48 / 32768 = 6.0 dB, and -32768 gives -48.0 dB.
                float value_dB = (float)(((double)v.m_value * 48) / 32768);

                // Sign and magnitude are written separately so the digits stay right-aligned in
                // four places: 6.0 becomes "  6.0" and -48.0 becomes "-48.0".
                value_out = string.Format("{0}{1,4:F1}", (value_dB < 0) ? "-" : " ", Math.Abs(value_dB));
                // Small negatives such as -1, about -0.0015 dB, round to "- 0.0"; this shows them
                // as a plain zero instead.
                if (value_out == "- 0.0")
                    value_out = "  0.0";
                value_out += "dB";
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
