using System;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpResources;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaAutoSetupStatusValue), typeof(RcpCustomImageButton.ButtonStatus))]
    public class CnaAutoSetupStatusValueToButtonStatusConverter : IValueConverter
    {
        /// <summary>
        /// The AWB/ABB lamp is On while a run is measuring, executing or waiting, Error when it
        /// ended abnormally or could not run, Break when it was interrupted, and Off otherwise,
        /// including a normal end and an invalid status.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaAutoSetupStatusValue status = (CnaAutoSetupStatusValue)value;
            RcpCustomImageButton.ButtonStatus button = RcpCustomImageButton.ButtonStatus.Off;

            if (status.m_valid)
            {
                switch (status.m_value)
                {
                    case AutoSetupStatus.AUTO_START:
                    case AutoSetupStatus.AUTO_EXECUTE:
                    case AutoSetupStatus.AUTO_STANDBY:
                    case AutoSetupStatus.AUTO_CANCEL_STANDBY:
                        button = RcpCustomImageButton.ButtonStatus.On;
                        break;
                    case AutoSetupStatus.AUTO_NG:
                    case AutoSetupStatus.AUTO_BUSY:
                        button = RcpCustomImageButton.ButtonStatus.Error;
                        break;
                    case AutoSetupStatus.AUTO_BREAK:
                        button = RcpCustomImageButton.ButtonStatus.Break;
                        break;
                }
            }
            return button;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
