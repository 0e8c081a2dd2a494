using System;
using System.Windows;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaByteValue), typeof(Visibility))]
    public class SceneBtnVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// The value is the number of scene files the camera offers and the converter parameter
        /// the button's scene number (int, from 1): buttons up to that count are shown, the others
        /// collapse. An invalid count shows none.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaByteValue count = (CnaByteValue)value;

            return (count.m_valid && (int)parameter <= count.m_value) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
