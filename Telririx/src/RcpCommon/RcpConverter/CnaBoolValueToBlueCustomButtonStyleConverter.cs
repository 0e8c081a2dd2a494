using System;
using System.Windows;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaBoolValue), typeof(Style))]
    public class CnaBoolValueToBlueCustomButtonStyleConverter : IValueConverter
    {
        /// <summary>
        /// A valid true value gives the selected style, false the unselected one. A converter
        /// parameter of true inverts this (true:Inverse); no parameter or false keeps it. An
        /// invalid value always gives the unselected style.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaBoolValue cbv = (CnaBoolValue)value;
            bool inverse = (parameter != null) && (bool)parameter;

            if (cbv.m_valid && (cbv.m_value != inverse))
            {
                return (Style)Application.Current.FindResource("RcpBlueCustomButtonSelectedStyle");
            }
            else
            {
                return (Style)Application.Current.FindResource("RcpBlueCustomButtonUnselectedStyle");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
