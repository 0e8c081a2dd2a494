using System;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaShortValue), typeof(string))]
    public class ShortToNormalPaintData7SegConverter : IValueConverter
    {
        /// <summary>
        /// Same -99..99 scale as ShortToNormalPaintDataConverter, laid out for the sign and two
        /// digit segments: the sign column holds '-' or a space and the magnitude is right-aligned,
        /// so -5 gives "- 5" and 12 gives " 12". An invalid value gives an empty string.
        /// </summary>
        public Object Convert(Object value, Type targetType, Object parameter,
                              System.Globalization.CultureInfo culture)
        {
            CnaShortValue v = (CnaShortValue)value;
            string value_out = string.Empty;

            if (v.m_valid == true)
            {
                int normal = ShortToNormalPaintDataConverter.ToNormal(v.m_value);
                value_out = string.Format("{0}{1,2}", (normal < 0) ? "-" : " ", Math.Abs(normal));
            }

            return value_out;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
