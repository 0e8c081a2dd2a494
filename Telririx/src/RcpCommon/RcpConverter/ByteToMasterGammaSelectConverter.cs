/*
 * Converts a device byte to a gamma label for display and parses edited text back into a byte,
 * using the step table m_steps in both directions. Convert finds the table entry whose m_value
 * equals the byte and returns its label, or a hex string when there is no match. ConvertBack
 * parses the text as a float and searches the same table for a label with that numeric value. Any
 * change to m_steps therefore changes both what is shown and what is accepted.
 */
using System;
using System.Windows.Data;
using System.Windows;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(CnaByteValue), typeof(string))]
    public class ByteToMasterGammaSelectConverter : IValueConverter
    {
        /// <summary>
        /// Step table shared by both directions: byte 0 maps to "1", and each step up to 18 lowers
        /// the label by 0.05, ending at "0.10". Each label must parse as a float, because
        /// ConvertBack compares parsed labels.
        /// </summary>
        public static StepData[] m_steps = new StepData[]
        { 
            new StepData(){ m_value=0, m_label="1"},
            new StepData(){ m_value=1, m_label="0.95"},
            new StepData(){ m_value=2, m_label="0.90"},
            new StepData(){ m_value=3, m_label="0.85"},
            new StepData(){ m_value=4, m_label="0.80"},
            new StepData(){ m_value=5, m_label="0.75"},
            new StepData(){ m_value=6, m_label="0.70"},
            new StepData(){ m_value=7, m_label="0.65"},
            new StepData(){ m_value=8, m_label="0.60"},
            new StepData(){ m_value=9, m_label="0.55"},
            new StepData(){ m_value=10, m_label="0.50"},
            new StepData(){ m_value=11, m_label="0.45"},
            new StepData(){ m_value=12, m_label="0.40"},
            new StepData(){ m_value=13, m_label="0.35"},
            new StepData(){ m_value=14, m_label="0.30"},
            new StepData(){ m_value=15, m_label="0.25"},
            new StepData(){ m_value=16, m_label="0.20"},
            new StepData(){ m_value=17, m_label="0.15"},
            new StepData(){ m_value=18, m_label="0.10"},
        };

        #region IValueConverter メンバ

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CnaByteValue cbv = (CnaByteValue)value;
            // An empty string marks both an invalid input and a byte with no table entry. The
            // labels are never empty, so an empty string after the loop means no entry matched.
            string strValue = "";

            if (cbv.m_valid)
            {

                foreach (StepData data in m_steps)
                {
                    if (data.m_value == cbv.m_value)
                    {
                        strValue = data.m_label;
                        break;
                    }
                }
                if (string.IsNullOrEmpty(strValue))
                {
                    // Bytes outside the table show as two-digit lowercase hex. For example, 25
                    // gives "0x19".
                    strValue = "0x" + cbv.m_value.ToString("x2");
                }
            }

            // An invalid CnaByteValue yields an empty string.
            return strValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string inputValue = (string)value;
            // The result starts invalid and is returned unchanged when the text fails to parse or
            // matches no label.
            CnaByteValue cbv = new CnaByteValue { m_valid = false, m_value = 0x00 };
            float valueNum = 0;
            // Null or non-numeric text makes float.Parse throw. The catch swallows it, so the
            // invalid result is returned.
            try
            {
                valueNum = float.Parse(inputValue);

                foreach (StepData data in m_steps)
                {
                    // The comparison is numeric, not textual. "0.9" parses to the same float as
                    // "0.90", so it selects byte 2. "0.92" matches nothing and the result stays
                    // invalid.
                    if (valueNum == float.Parse(data.m_label))
                    {
                        cbv.m_value = data.m_value;
                        cbv.m_valid = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }

            return cbv;
        }

        #endregion
    }
}
