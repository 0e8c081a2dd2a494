using System;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    /// <summary>
    /// CnaShortValueより正規化タイプ（-99～99）のstringへの変換クラス
    /// The full short range is scaled onto -99..99, e.g. 16384 shows as 50 and -32768 as -99.
    /// </summary>
    [ValueConversion(typeof(CnaShortValue), typeof(string))]
    public class ShortToNormalPaintDataConverter : IValueConverter
    {
        private const double NORMAL_MAX = 99.0;

        /// <summary>
        /// Device value to normalised value, rounded to the nearest step.
        /// </summary>
        public static int ToNormal(short value)
        {
            return (int)Math.Round(value * NORMAL_MAX / short.MaxValue, MidpointRounding.AwayFromZero);
        }

        #region IValueConverter メンバ

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaShortValue csv = (CnaShortValue)value;
            // An invalid value shows nothing.
            string strValue = "";

            if (csv.m_valid)
            {
                strValue = ToNormal(csv.m_value).ToString();
            }
            return strValue;
        }

        /// <summary>
        /// Typed text (-99..99) back to the device value, used by RcpAnalogItemControl for an
        /// absolute entry. Text that does not parse, or lies outside the range, gives an invalid
        /// value.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string inputValue = (string)value;
            CnaShortValue csv = new CnaShortValue() { m_valid = false, m_value = 0 };
            int data = 0;

            if (int.TryParse(inputValue, out data) && -NORMAL_MAX <= data && data <= NORMAL_MAX)
            {
                csv.m_value = (short)Math.Round(data * short.MaxValue / NORMAL_MAX, MidpointRounding.AwayFromZero);
                csv.m_valid = true;
            }
            return csv;
        }
        #endregion
    }
}
