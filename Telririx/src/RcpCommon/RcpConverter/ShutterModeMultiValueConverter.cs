using System;
using System.Linq;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    public class ShutterModeMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// The camera's shutter mode from its ShutterOn, ShutterEcsOn and ShutterSlsOn flags, with
        /// the priority CnaValue.UpdateShutterModes uses: with the shutter on, SLS before ECS, else
        /// plain SHUTTER; OFF when the shutter is off and NONE while ShutterOn is invalid. A flag
        /// that is set but invalid counts as off.
        /// </summary>
        public static ShutterModeType GetShutterMode(CnaBoolValue shutterOn, CnaBoolValue ecsOn, CnaBoolValue slsOn)
        {
            if (!shutterOn.m_valid)
            {
                return ShutterModeType.NONE;
            }
            if (!shutterOn.m_value)
            {
                return ShutterModeType.OFF;
            }
            if (slsOn.m_valid && slsOn.m_value)
            {
                return ShutterModeType.SLS;
            }
            if (ecsOn.m_valid && ecsOn.m_value)
            {
                return ShutterModeType.ECS;
            }
            return ShutterModeType.SHUTTER;
        }

        /// <summary>
        /// Values are ShutterOn, ShutterEcsOn and ShutterSlsOn; true (checkmark shown) when the
        /// camera is in the ShutterModeType given as converter parameter.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool isMode = false;

            if (values.Count() >= 3)
            {
                isMode = GetShutterMode((CnaBoolValue)values[0], (CnaBoolValue)values[1], (CnaBoolValue)values[2]) == (ShutterModeType)parameter;
            }
            return isMode;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
