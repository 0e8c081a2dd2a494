using System;
using System.Windows;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaAutoSetupStatusValue), typeof(Style))]
    public class CnaAutoSetupStatusValueToCustomButtonStyleConverter : IValueConverter
    {
        /// <summary>
        /// The button look follows the auto setup status: the executing style while a run is
        /// measuring, executing or waiting, the selected style after a normal end, the red style
        /// after an abnormal end, an interruption or a refused run, and the unselected style
        /// otherwise and for an invalid status.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaAutoSetupStatusValue status = (CnaAutoSetupStatusValue)value;
            string style = "RcpBlueCustomButtonUnselectedStyle";

            if (status.m_valid)
            {
                switch (status.m_value)
                {
                    case AutoSetupStatus.AUTO_START:
                    case AutoSetupStatus.AUTO_EXECUTE:
                    case AutoSetupStatus.AUTO_STANDBY:
                    case AutoSetupStatus.AUTO_CANCEL_STANDBY:
                        style = "RcpBlueCustomButtonExecutingStyle";
                        break;
                    case AutoSetupStatus.AUTO_OK:
                        style = "RcpBlueCustomButtonSelectedStyle";
                        break;
                    case AutoSetupStatus.AUTO_NG:
                    case AutoSetupStatus.AUTO_BREAK:
                    case AutoSetupStatus.AUTO_BUSY:
                        style = "RcpRedCustomButtonSelectedStyle";
                        break;
                }
            }
            return (Style)Application.Current.FindResource(style);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
