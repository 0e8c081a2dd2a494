/*
 * Chooses the shutter mode button's style from two camera flags, looking the style up by resource
 * key in the application's resources on each call.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    public class ShutterModeOnMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// Values are ShutterSSMode and ShutterEcsMode; the button shows selected while either
        /// mode is valid and on, unselected otherwise.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unselected is the default, so fewer than two values, or flags that are off or
            // invalid, leave the button unselected. FindResource throws when the key is not in the
            // application's resources.
            Style value_out = (Style)Application.Current.FindResource("RcpBlueCustomButtonUnselectedStyle");

            if (values.Count() >= 2)
            {
                CnaBoolValue ssMode = (CnaBoolValue)values[0];
                CnaBoolValue ecsMode = (CnaBoolValue)values[1];

                if ((ssMode.m_valid && ssMode.m_value) || (ecsMode.m_valid && ecsMode.m_value))
                {
                    value_out = (Style)Application.Current.FindResource("RcpBlueCustomButtonSelectedStyle");
                }
            }
            return value_out;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
