/*
 * Turns a raw byte into a phase label for WPF binding. It looks the byte up in a table of sixteen
 * entries, 0x00 to 0x0F, whose labels step by 22.5, so 0x04 gives "90.0"; any other byte is shown
 * as hex text. StepDataGraphic, declared here, holds the entries for the graphic form of this
 * converter. Conversion is one-way, and ConvertBack throws.
 */
using System;
using System.Windows.Data;
using System.Windows;


namespace Telririx.RcpCommon.RcpConverter
{
    /// <summary>
    /// Pairs one byte with the object to show for it; ByteToMatrixMultiPhaseGraphicConverter fills
    /// m_graphic with a resource found by key.
    /// </summary>
    public class StepDataGraphic
    {
        public byte      m_value;
        public Object    m_graphic;
    }

    [ValueConversion(typeof(byte), typeof(string))]
    public class ByteToMatrixMultiPhaseConverter : IValueConverter
    {
#pragma warning disable 0612, 0618
        /// <summary>
        /// Convert searches this table front to back, so the first entry for a byte wins. Every
        /// label is non-empty, which Convert relies on to tell a match from no match.
        /// </summary>
        public static StepData[] m_steps = new StepData[]
        {
            new StepData() {m_value = 0x00, m_label = "0.0"},
            new StepData() {m_value = 0x01, m_label = "22.5"},
            new StepData() {m_value = 0x02, m_label = "45.0"},
            new StepData() {m_value = 0x03, m_label = "67.5"},
            new StepData() {m_value = 0x04, m_label = "90.0"},
            new StepData() {m_value = 0x05, m_label = "112.5"},
            new StepData() {m_value = 0x06, m_label = "135.0"},
            new StepData() {m_value = 0x07, m_label = "157.5"},
            new StepData() {m_value = 0x08, m_label = "180.0"},
            new StepData() {m_value = 0x09, m_label = "202.5"},
            new StepData() {m_value = 0x0A, m_label = "225.0"},
            new StepData() {m_value = 0x0B, m_label = "247.5"},
            new StepData() {m_value = 0x0C, m_label = "270.0"},
            new StepData() {m_value = 0x0D, m_label = "292.5"},
            new StepData() {m_value = 0x0E, m_label = "315.0"},
            new StepData() {m_value = 0x0F, m_label = "337.5"},
        };

        public Object Convert(Object value, Type targetType, Object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // Convert.ToByte takes numbers or numeric strings. Null yields 0 and so "0.0", while
            // anything below 0 or above 255 throws OverflowException.
            byte val = System.Convert.ToByte(value);
            string value_out = "";

            foreach (StepData s in m_steps)
            {
                if (s.m_value == val)
                {
                    value_out = s.m_label;
                    break;
                }
            }

            if (string.IsNullOrEmpty(value_out))
            {
                // Unmatched bytes fall back to two lowercase hex digits, e.g. 0x1A becomes "0x1a".
                value_out = "0x" + val.ToString("x2");
            }
            return value_out;
        }

#pragma warning restore 0612, 0618

        public Object ConvertBack(Object value, Type targetType, Object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }

    }
}
