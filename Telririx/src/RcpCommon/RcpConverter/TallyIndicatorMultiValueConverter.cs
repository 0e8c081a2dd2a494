using System;
using System.Linq;
using System.Windows.Data;

namespace Telririx.RcpCommon.RcpConverter
{
    public class TallyIndicatorMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// Folds the red (values[0]) and green (values[1]) tally flags into the byte code the
        /// panels' Tally property takes: Cc_tally_iris RED, GREEN or BOTH, and 0 when neither is on.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            byte tally = 0;

            if (values.Count() >= 2)
            {
                bool red = (bool)values[0];
                bool green = (bool)values[1];

                if (red && green)
                {
                    tally = (byte)Cc_tally_iris.TALLY_BOTH;
                }
                else if (red)
                {
                    tally = (byte)Cc_tally_iris.TALLY_RED;
                }
                else if (green)
                {
                    tally = (byte)Cc_tally_iris.TALLY_GREEN;
                }
            }
            return tally;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
