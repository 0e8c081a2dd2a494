/*
 * Chooses between the blue selected and unselected Style resources by camera power status, for
 * one-way binding only. Both keys are looked up in Application.Current's resources on every
 * conversion, so they must exist there or FindResource throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaCameraPowerStatusValue), typeof(Style))]
    public class CnaCameraPowerStatusValueToCustomButtonStyleConverter : IValueConverter
    {
        /// <summary>
        /// Selected while the camera power is on; off, stand-by, unknown and invalid give the
        /// unselected style.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaCameraPowerStatusValue power = (CnaCameraPowerStatusValue)value;

            // Both conditions must hold. Any other CameraPowerStatus member, and any status with
            // m_valid false, falls through to the else branch.
            if (power.m_valid && power.m_value == CameraPowerStatus.CAMPW_ON)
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
            // ConvertBack always throws NotSupportedException, so the binding must be OneWay.
            throw new NotSupportedException();
        }
    }
}
