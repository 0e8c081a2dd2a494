using System;
using System.Linq;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    public class ShutterModeEnableMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// Values are ReservePanelActive, Parallel, ShutterOn, the mode's own on flag and the
        /// mode's value (Shutter, a CnaByteValue, or ShutterEcs, a CnaShortValue). The mode button
        /// is enabled while the panel is active (either of the first two) and the three camera
        /// values are valid, which is what Cnalib.SendShutterModeCom needs to switch the mode.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool isEnabled = false;

            if (values.Count() >= 5)
            {
                bool panelActive = (bool)values[0] || (bool)values[1];
                CnaBoolValue shutterOn = (CnaBoolValue)values[2];
                CnaBoolValue modeOn = (CnaBoolValue)values[3];
                bool dataValid = false;

                if (values[4].GetType() == typeof(CnaByteValue))
                {
                    dataValid = ((CnaByteValue)values[4]).m_valid;
                }
                else if (values[4].GetType() == typeof(CnaShortValue))
                {
                    dataValid = ((CnaShortValue)values[4]).m_valid;
                }

                isEnabled = panelActive && shutterOn.m_valid && modeOn.m_valid && dataValid;
            }
            return isEnabled;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
