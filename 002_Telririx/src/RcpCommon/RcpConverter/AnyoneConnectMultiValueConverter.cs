using System;
using System.Linq;
using System.Windows.Data;

namespace Telririx.RcpCommon.RcpConverter
{
    public class AnyoneConnectMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// One Connect flag per camera; true while at least one camera is connected.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return values.Any(connect => (bool)connect);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
