using System;
using System.Linq;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    public class BridgeCameraNoMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// values[0] is the CCU camera number and values[1] the CHU camera number of the bridge;
        /// they fill the two digits of the camera number display in that order. A number that is
        /// not valid leaves its digit blank.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string str = string.Empty;

            if (values.Count() >= 2)
            {
                CnaIntValue ccuNo = (CnaIntValue)values[0];
                CnaIntValue chuNo = (CnaIntValue)values[1];

                str = (ccuNo.m_valid ? ccuNo.m_value.ToString() : " ")
                    + (chuNo.m_valid ? chuNo.m_value.ToString() : " ");
            }
            return str;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
