/*
 * Maps a bool binding to the image button status: true gives On and false gives Off, so Error and
 * Break never come from here. ConvertBack throws, so the binding must be one-way.
 */
using System;
using System.Windows.Data;
using Telririx.RcpCommon.RcpResources;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(bool), typeof(RcpCustomImageButton.ButtonStatus))]
    public class BoolToButtonStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing fails if the value isn't a boxed bool, for example null or an unset value.
            bool onoff = (bool)value;

            return onoff ? RcpCustomImageButton.ButtonStatus.On : RcpCustomImageButton.ButtonStatus.Off;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
