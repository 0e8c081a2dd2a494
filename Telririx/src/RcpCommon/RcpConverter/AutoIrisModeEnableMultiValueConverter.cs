using System;
using System.Linq;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    public class AutoIrisModeEnableMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// Values are Connect, ReserveIrisMbActive, Iris and AutoIrisOn, in that order; the bool
        /// converter parameter is the auto iris state in which the control works (false: manual
        /// iris only). Enabled when connected, iris/MB active, the iris value valid and auto iris
        /// in that state; an invalid AutoIrisOn counts as off.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool isEnabled = false;

            if (values.Count() >= 4)
            {
                bool connect = (bool)values[0];
                bool irisMbActive = (bool)values[1];
                CnaShortValue iris = (CnaShortValue)values[2];
                CnaBoolValue autoIrisOn = (CnaBoolValue)values[3];
                bool autoIris = autoIrisOn.m_valid && autoIrisOn.m_value;

                isEnabled = connect && irisMbActive && iris.m_valid && (autoIris == (bool)parameter);
            }
            return isEnabled;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
