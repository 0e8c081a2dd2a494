using System;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaShortValue), typeof(double))]
    public class CnaShortValueToSliderValueConverter : IValueConverter
    {
        /// <summary>
        /// The slider runs on the device value itself, so RcpWindow.GetSliderCommandData can send
        /// the slider position unchanged. An invalid value puts the thumb at its rest position:
        /// the converter parameter when one is given (the iris passes 0x4000, the middle of its
        /// 0..0x7FFF range), otherwise 0, the middle of the signed paint values.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaShortValue csv = (CnaShortValue)value;
            double position = 0.0;

            if (csv.m_valid)
            {
                position = csv.m_value;
            }
            else if (parameter != null)
            {
                position = System.Convert.ToDouble(parameter);
            }
            return position;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
