using System;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaByteValue), typeof(bool))]
    public class CnaByteValueToSceneRecallNoConverter : IValueConverter
    {
        /// <summary>
        /// True when the recalled scene number is valid and equals the button's scene number,
        /// given as the (int) converter parameter.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaByteValue recalled = (CnaByteValue)value;

            return recalled.m_valid && recalled.m_value == (int)parameter;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
