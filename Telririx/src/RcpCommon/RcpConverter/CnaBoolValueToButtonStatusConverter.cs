/*
 * Maps a CnaBoolValue, a value paired with an m_valid flag, to the image button status for a
 * one-way binding; only Off and On can result.
 */
using System;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpResources;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaBoolValue), typeof(RcpCustomImageButton.ButtonStatus))]
    public class CnaBoolValueToButtonStatusConverter : IValueConverter
    {
        /// <summary>
        /// On only for a valid true value; false and invalid values show Off.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaBoolValue cbv = (CnaBoolValue)value;

            // m_valid is tested first, so whatever m_value holds while the value is invalid never
            // lights the button.
            return (cbv.m_valid && cbv.m_value) ? RcpCustomImageButton.ButtonStatus.On : RcpCustomImageButton.ButtonStatus.Off;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
