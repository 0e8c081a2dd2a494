using System;
using System.Windows;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaBoolValue), typeof(Visibility))]
    public class AutoIrisModeVisibleConverter : IValueConverter
    {
        /// <summary>
        /// The iris up/down buttons are shown while auto iris is on, when the iris slider is
        /// disabled (AutoIrisModeEnableMultiValueConverter), and hidden otherwise. An invalid
        /// value counts as off. Hidden keeps the buttons' layout space.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaBoolValue cbv = (CnaBoolValue)value;

            return (cbv.m_valid && cbv.m_value) ? Visibility.Visible : Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
