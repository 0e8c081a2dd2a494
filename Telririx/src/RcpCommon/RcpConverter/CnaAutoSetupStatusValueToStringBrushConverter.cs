using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaAutoSetupStatusValue), typeof(TextBlock))]
    public class CnaAutoSetupStatusValueToStringBrushConverter : IValueConverter
    {
        /// <summary>
        /// Label content for an auto setup status: its word in the brush that goes with it. A
        /// failed, interrupted or refused run is written in the indicator colour, every other
        /// status in the normal foreground; an invalid status gives an empty text in the disabled
        /// colour. A new TextBlock is made on every call, since one element can have only one
        /// parent.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaAutoSetupStatusValue status = (CnaAutoSetupStatusValue)value;
            string text = string.Empty;
            string brush = "rcpBrushFgDisable";

            if (status.m_valid)
            {
                brush = "rcpBrushForeground";
                switch (status.m_value)
                {
                    case AutoSetupStatus.AUTO_START:
                        text = "START";
                        break;
                    case AutoSetupStatus.AUTO_EXECUTE:
                        text = "EXECUTE";
                        break;
                    case AutoSetupStatus.AUTO_STANDBY:
                        text = "STANDBY";
                        break;
                    case AutoSetupStatus.AUTO_CANCEL_STANDBY:
                        text = "CANCEL";
                        break;
                    case AutoSetupStatus.AUTO_OK:
                        text = "OK";
                        break;
                    case AutoSetupStatus.AUTO_NG:
                        text = "NG";
                        brush = "rcpBrushPanelIndicatorOn";
                        break;
                    case AutoSetupStatus.AUTO_BREAK:
                        text = "BREAK";
                        brush = "rcpBrushPanelIndicatorOn";
                        break;
                    case AutoSetupStatus.AUTO_BUSY:
                        text = "BUSY";
                        brush = "rcpBrushPanelIndicatorOn";
                        break;
                }
            }

            return new TextBlock { Text = text, Foreground = (Brush)Application.Current.FindResource(brush) };
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
