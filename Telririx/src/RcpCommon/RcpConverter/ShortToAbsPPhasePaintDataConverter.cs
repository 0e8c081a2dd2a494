/*
 * Converts a signed device short to an absolute phase in whole degrees (0 to 359) for display, and
 * converts entered degrees back. Convert negates the short, reads it as unsigned 16 bits and
 * scales it down. ConvertBack scales the degrees up, negates them and moves the value 182 further
 * from zero.
 */
using System;
using Telririx.Common.CnaClassLibrary;
using System.Windows.Data;

namespace Telririx.RcpCommon.RcpConverter
{
    /// <summary>
     /// CnaShortValueよりECS色位相（-360(他)°～360(正)°）のstringへの変換クラス
     /// 機材から渡されたshortの値をView用に変換する
     /// </summary>
    [ValueConversion(typeof(CnaShortValue),typeof(string))]
    public class ShortToAbsPPhasePaintDataConverter : IValueConverter
    {

        #region IValueConverter メンバ
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaShortValue csv = (CnaShortValue)value;
            string strValue = "";
                        
            if (csv.m_valid)
            {                
                // Shortから360deg内部単位にする
                int data = csv.m_value;
                // 65536 units equal 360 degrees, and integer division truncates at each step. For
                // example, -16384 becomes 16384, then 128, then 90, giving "90". 16384 negates to
                // -16384, reads as 49152, then 384, then 270. The largest unsigned value, 65535,
                // gives 359.
                data = (int)(((UInt16)(data *-1)/128)*90/128);//ECS絶対色位相（-360(他)°～360(正)°）
                strValue = data.ToString();
            }
            return strValue;
        }


        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string inputValue = (string)value;
            CnaShortValue csv = new CnaShortValue() { m_valid=false, m_value=0x00};
            int data = 0;
            try
            {
                data = int.Parse(inputValue);
                // Text outside 0 to 359, or text that is not an integer, leaves the result
                // invalid.
                if (0 <= data && data <= 359) // 0～359°
                {
                    // 360deg内部単位から
                    data = (int)(data * 128/90*128*-1);//ECS絶対色位相（-360(他)°～360(正)°）	
                    // Tracing 270: 34560 becomes 384, then 49152, then -49152, and the offset
                    // makes -49334. In the default unchecked context, the short cast keeps the low
                    // 16 bits, giving 16202. Convert turns 16202 back into 270. An input of 0
                    // stays 0.
                    if (data > 0)
                    {
                        data = data - (-182);	//データがプラスの時は-182を引く
                    }
                    else if (data < 0)
                    {
                        data = data + (-182);		//データがマイナスの時は-182を足す
                    }

                    csv.m_value = (short)data;
                    csv.m_valid = true;
                }
            }
            catch (Exception)
            {
            }

            return csv;
        }
        #endregion
    }
}
