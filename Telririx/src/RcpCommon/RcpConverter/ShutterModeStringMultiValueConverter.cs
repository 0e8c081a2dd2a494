using System;
using System.Linq;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    public class ShutterModeStringMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// Values are ShutterOn, ShutterEcsOn and ShutterSlsOn; the header word is the active mode
        /// ("SS", "SLS" or "ECS") while the shutter is on, "OFF" while it is off, and empty while
        /// ShutterOn is invalid.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string str = "";

            if (values.Count() >= 3)
            {
                switch (ShutterModeMultiValueConverter.GetShutterMode((CnaBoolValue)values[0], (CnaBoolValue)values[1], (CnaBoolValue)values[2]))
                {
                    case ShutterModeType.OFF:
                        str = "OFF";
                        break;
                    case ShutterModeType.SHUTTER:
                        str = "SS";
                        break;
                    case ShutterModeType.SLS:
                        str = "SLS";
                        break;
                    case ShutterModeType.ECS:
                        str = "ECS";
                        break;
                }
            }
            return str;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
