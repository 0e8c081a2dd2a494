/*
 * Selects the close indicator image for a CnaBoolValue. "Indicator_Close_On" is used only when the
 * value is valid and true, and "Indicator_Close_Off" in every other case. Both images are looked
 * up by key in the application resources. The conversion is one-way.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaBoolValue), typeof(ImageSource))]
    public class CnaBoolValueToCloseIndicatorConverter : IValueConverter
    {
        #region IValueConverter メンバ

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaBoolValue cbv = (CnaBoolValue)value;


            // An invalid value shows the Off image, whatever its m_value.
            if((!cbv.m_valid) || (!cbv.m_value))
            {
				return (ImageSource)Application.Current.FindResource("Indicator_Close_Off");
            }
            else
            {
				return (ImageSource)Application.Current.FindResource("Indicator_Close_On");
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The image cannot be mapped back, so two-way bindings are not supported.
            throw new NotSupportedException();
        }

        #endregion
    }
}
