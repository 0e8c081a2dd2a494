using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaCameraPowerStatusValue), typeof(Brush))]
    public class CnaCameraPowerStatusValueToPowerUpBrushConverter : IValueConverter
    {
        /// <summary>
        /// The power label is drawn in the indicator colour while the camera power is up, in the
        /// normal foreground for any other known status and in the disabled colour while the
        /// status is invalid.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaCameraPowerStatusValue power = (CnaCameraPowerStatusValue)value;
            string brush = "rcpBrushFgDisable";

            if (power.m_valid)
            {
                brush = (power.m_value == CameraPowerStatus.CAMPW_ON) ? "rcpBrushPanelIndicatorOn" : "rcpBrushForeground";
            }
            return (Brush)Application.Current.FindResource(brush);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
