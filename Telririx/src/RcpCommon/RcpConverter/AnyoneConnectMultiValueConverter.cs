using System;
using System.Linq;
using System.Windows.Data;

namespace Telririx.RcpCommon.RcpConverter
{
    public class AnyoneConnectMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// One flag per camera (Connect); true while the flag of at least one camera is set.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return values.Any(flag => (bool)flag);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
