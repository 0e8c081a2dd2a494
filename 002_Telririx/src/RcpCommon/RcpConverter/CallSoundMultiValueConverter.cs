using System;
using System.Linq;
using System.Windows.Data;

namespace Telririx.RcpCommon.RcpConverter
{
    public class CallSoundMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// One Call flag per camera; true, so the call sound plays, while any camera calls.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return values.Any(call => (bool)call);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
