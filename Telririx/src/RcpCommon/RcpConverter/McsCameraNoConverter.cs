using System;
using System.Windows.Data;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(bool), typeof(string))]
    public class McsCameraNoConverter : IValueConverter
    {
        /// <summary>
        /// The value is the camera's Connect flag and the converter parameter the panel's camera
        /// number (int): the number is shown while the camera is connected and the display is
        /// blank otherwise.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool connect = (bool)value;
            string str = string.Empty;

            if (connect)
            {
                str = ((int)parameter).ToString();
            }
            return str;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
