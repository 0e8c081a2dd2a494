/*
 * Converts between a preset matrix byte, held in a CnaByteValue with a validity flag, and its
 * name. Convert looks the byte up among nine names, 0x00 to 0x08, and ConvertBack finds the name
 * in the same m_steps table to rebuild the byte, so both directions share one list.
 */
using System;
using System.Windows.Data;
using System.Windows;


namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(Telririx.Common.CnaClassLibrary.CnaByteValue), typeof(string))]
    public class ByteToPresetMatrixConverter : IValueConverter
    {
#pragma warning disable 0612, 0618
        public static StepData[] m_steps = new StepData[]
        {
            new StepData() {m_value = 0x00, m_label = "(Default)"},
            new StepData() {m_value = 0x01, m_label = "240M"},
            new StepData() {m_value = 0x02, m_label = "ITU-709"},
            new StepData() {m_value = 0x03, m_label = "WIDE"},
            new StepData() {m_value = 0x04, m_label = "NTSC"},
            new StepData() {m_value = 0x05, m_label = "EBU"},
            new StepData() {m_value = 0x06, m_label = "ITU-601"},
            new StepData() {m_value = 0x07, m_label = "High Sat"},
            new StepData() {m_value = 0x08, m_label = "FL"},
        };

        public Object Convert(Object value, Type targetType, Object parameter,
                              System.Globalization.CultureInfo culture)
        {
            Telririx.Common.CnaClassLibrary.CnaByteValue val = (Telririx.Common.CnaClassLibrary.CnaByteValue)value;
            string value_out = "";

            // An invalid value shows as an empty string, whatever byte it holds.
            if (val.m_valid == true)
            {
                foreach (StepData s in m_steps)
                {
                    if (s.m_value == val.m_value)
                    {
                        value_out = s.m_label;
                        break;
                    }
                }

                if (string.IsNullOrEmpty(value_out))
                {
                    // Bytes past the table show as hex, e.g. 0x0C becomes "0x0c".
                    value_out = "0x" + val.m_value.ToString("x2");
                }
            }
            return value_out;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter,
                                  System.Globalization.CultureInfo culture)
        {

            // A value that is not a string makes this cast throw; a null string matches no name.
            string str = (string)value;

            // Starts invalid, so text matching no name, including the hex form Convert writes for
            // unknown bytes, returns m_valid false and m_value 0.
            Telririx.Common.CnaClassLibrary.CnaByteValue ret = new Telririx.Common.CnaClassLibrary.CnaByteValue()
            {
                m_valid = false,
                m_value = 0
            };

            foreach (StepData s in m_steps)
            {
                // The comparison ignores case, so "itu-709" yields 0x02 with m_valid true.
                if (String.Compare(str, s.m_label, true) == 0)
                {
                    ret.m_value = s.m_value;
                    ret.m_valid = true;
                    break;
                }
            }

            return ret;
        }
#pragma warning restore 0612, 0618
    }
}
