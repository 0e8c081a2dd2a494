/*
 * Converts a device short to a relative phase in whole degrees (0 to 359) for display, and
 * converts entered degrees back. Convert reads the short as unsigned 16 bits and scales it to
 * degrees with truncating integer division. ConvertBack reverses the scaling and adds 182 to
 * positive results.
 */
using System;
using Telririx.Common.CnaClassLibrary;
using System.Windows.Data;

namespace Telririx.RcpCommon.RcpConverter
{
    /// <summary>
     /// CnaShortValueよりECS色位相（0～360deg）のstringへの変換クラス
     /// 機材から渡されたshortの値をView用に変換する
     /// </summary>
    [ValueConversion(typeof(CnaShortValue),typeof(string))]
    public class ShortToRelPPhasePaintDataConverter : IValueConverter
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
                // 65536 units equal 360 degrees. 16384 gives 90. -16384 reads as 49152 and gives
                // 270.
                data = (int)(((UInt16)data)/128)*90/128;//ECS相対色位相（0～360deg）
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
                    data = (int)(data *128/90*128);//ECS相対色位相（0～360deg）
                    // For example, 90 becomes 16384 and then 16566. 270 becomes 49334, which the
                    // short cast stores as -16202 in the default unchecked context, and Convert
                    // reads that back as 270. An input of 0 stays 0.
                    if (data > 0)
                    {
                        data = data + 182;	//データがプラスの時は182を足す
                    }
                    else if (data < 0)
                    {
                        data = data - 182;		//データがマイナスの時は182を引く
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
