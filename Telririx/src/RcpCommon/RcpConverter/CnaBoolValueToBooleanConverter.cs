using System;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaBoolValue), typeof(bool))]
    public class CnaBoolValueToBooleanConverter : IValueConverter
    {
        /// <summary>
        /// True when the value is valid and equals the bool converter parameter, e.g. parameter
        /// true shows a checkmark while the value is on. An invalid value gives false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaBoolValue cbv = (CnaBoolValue)value;

            return cbv.m_valid && (cbv.m_value == (bool)parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
