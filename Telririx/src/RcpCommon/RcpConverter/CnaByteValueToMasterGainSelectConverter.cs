/*
 * Converts camera gain settings in both directions between raw stored values and the text shown in
 * WPF bindings. Two classes map a byte step code to a label through a static table. One writes
 * labels like "12 dB" and falls back to hex for unknown codes. The other writes space-padded
 * labels like " 12dB" and has no fallback. A third scales a signed short linearly into dB text
 * with one decimal place. Each ConvertBack catches its parse failures and returns a value marked
 * invalid.
 */
namespace Telririx.RcpCommon.RcpConverter
{
    using System;
    using System.Windows;
    using System.Windows.Data;
    using Telririx.Common.CnaClassLibrary;

    [ValueConversion(typeof(CnaByteValue), typeof(string))]
    public class CnaByteValueToMasterGainSelectConverter : IValueConverter
    {

        /// <summary>
        /// Step codes run without gaps from 0x00 to 0x16, and each step adds 3 dB, so code n reads
        /// as (3n - 6) dB; for example, 0x06 gives "12 dB". ConvertBack relies on every label being
        /// an integer followed by exactly the two characters "dB".
        /// </summary>
        public static StepData[] m_steps = new StepData[23]
        {
            new StepData{ m_value=0x00,   m_label="-6 dB"},
            new StepData{ m_value=0x01,   m_label="-3 dB"},
            new StepData{ m_value=0x02,   m_label="0 dB"},
            new StepData{ m_value=0x03,   m_label="3 dB"},
            new StepData{ m_value=0x04,   m_label="6 dB"},
            new StepData{ m_value=0x05,   m_label="9 dB"},
            new StepData{ m_value=0x06,   m_label="12 dB"},
            new StepData{ m_value=0x07,   m_label="15 dB"},
            new StepData{ m_value=0x08,   m_label="18 dB"},
            new StepData{ m_value=0x09,   m_label="21 dB"},
            new StepData{ m_value=0x0A,   m_label="24 dB"},
            new StepData{ m_value=0x0B,   m_label="27 dB"},
            new StepData{ m_value=0x0C,   m_label="30 dB"},
            new StepData{ m_value=0x0D,   m_label="33 dB"},
            new StepData{ m_value=0x0E,   m_label="36 dB"},
            new StepData{ m_value=0x0F,   m_label="39 dB"},
            new StepData{ m_value=0x10,   m_label="42 dB"},
            new StepData{ m_value=0x11,   m_label="45 dB"},
            new StepData{ m_value=0x12,   m_label="48 dB"},
            new StepData{ m_value=0x13,   m_label="51 dB"},
            new StepData{ m_value=0x14,   m_label="54 dB"},
            new StepData{ m_value=0x15,   m_label="57 dB"},
            new StepData{ m_value=0x16,   m_label="60 dB"},
        };

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // get CnaByteValue.
            CnaByteValue val = (CnaByteValue)value;

            // create label string.
            string label = string.Empty;
            // An invalid input skips the lookup and returns the empty string.
            if (val.m_valid)
            {
                // find value in steps
                foreach (StepData sd in m_steps)
                {
                    if (sd.m_value == val.m_value)
                    {
                        label = sd.m_label;
                        break;
                    }
                }

                // not found
                if (string.IsNullOrEmpty(label))
                {
                    // A valid code outside the table, such as 0x20, shows as lowercase hex padded
                    // to two digits: 0x1F would show as "0x1f". This works only because no table
                    // label is empty, since the empty string also marks "not found".
                    label = "0x" + val.m_value.ToString("x2");
                }
            }

            return label;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // set value string.
            string valuetext = (string)value;

            // create object.
            CnaByteValue val = new CnaByteValue { m_valid = false, m_value = 0 };

            // Any failure inside is swallowed, such as a null value throwing on EndsWith or text
            // that isn't an integer. It leaves val invalid with value 0, so callers must check
            // m_valid.
            try
            {
                // convert string to int.
                int newValue = 0;
                // The dB suffix is optional and is matched ignoring case. Int32.Parse accepts the
                // trailing space left behind by default, so "12 dB", "12dB" and "12" all parse to
                // 12.
                if (valuetext.EndsWith("dB", StringComparison.CurrentCultureIgnoreCase))
                {
                    newValue = System.Int32.Parse(valuetext.Substring(0, valuetext.Length - 2));
                }
                else
                {
                    newValue = System.Int32.Parse(valuetext);
                }

                foreach (StepData sd in m_steps)
                {
                    // Each label is parsed again after cutting its last two characters, so "-6 dB"
                    // becomes "-6 " and parses to -6. Only exact table values match: 12 stops at
                    // code 0x06, while 13 finds nothing and the result stays invalid.
                    if (newValue == System.Int32.Parse(sd.m_label.Substring(0, sd.m_label.Length - 2)))
                    {
                        val.m_value = sd.m_value;
                        val.m_valid = true;
                        break;
                    }
                }
            }
            catch
            {

            }
            return val;
        }
    }

    [ValueConversion(typeof(CnaByteValue), typeof(string))]
    public class CnaByteValueToMasterGainSelect7segConverter : IValueConverter
    {
 
        /// <summary>
        /// These are the same codes as the table above, but each label is five characters long,
        /// with the number right-aligned and no space before dB, e.g. "- 6dB" and " 12dB".
        /// </summary>
        public static StepData[] m_steps = new StepData[23]
        {
            new StepData{ m_value=0x00,   m_label="- 6dB"},
            new StepData{ m_value=0x01,   m_label="- 3dB"},
            new StepData{ m_value=0x02,   m_label="  0dB"},
            new StepData{ m_value=0x03,   m_label="  3dB"},
            new StepData{ m_value=0x04,   m_label="  6dB"},
            new StepData{ m_value=0x05,   m_label="  9dB"},
            new StepData{ m_value=0x06,   m_label=" 12dB"},
            new StepData{ m_value=0x07,   m_label=" 15dB"},
            new StepData{ m_value=0x08,   m_label=" 18dB"},
            new StepData{ m_value=0x09,   m_label=" 21dB"},
            new StepData{ m_value=0x0A,   m_label=" 24dB"},
            new StepData{ m_value=0x0B,   m_label=" 27dB"},
            new StepData{ m_value=0x0C,   m_label=" 30dB"},
            new StepData{ m_value=0x0D,   m_label=" 33dB"},
            new StepData{ m_value=0x0E,   m_label=" 36dB"},
            new StepData{ m_value=0x0F,   m_label=" 39dB"},
            new StepData{ m_value=0x10,   m_label=" 42dB"},
            new StepData{ m_value=0x11,   m_label=" 45dB"},
            new StepData{ m_value=0x12,   m_label=" 48dB"},
            new StepData{ m_value=0x13,   m_label=" 51dB"},
            new StepData{ m_value=0x14,   m_label=" 54dB"},
            new StepData{ m_value=0x15,   m_label=" 57dB"},
            new StepData{ m_value=0x16,   m_label=" 60dB"},
        };

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // get CnaByteValue.
            CnaByteValue val = (CnaByteValue)value;

            // create label string.
            string label = string.Empty;
            // Here a valid code missing from the table gives the empty string, the same as an
            // invalid input, with no hex fallback.
            if (val.m_valid)
            {
                // find value in steps
                foreach (StepData sd in m_steps)
                {
                    if (sd.m_value == val.m_value)
                    {
                        label = sd.m_label;
                        break;
                    }
                }
            }

            return label;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // set value string.
            string valuetext = (string)value;

            // create object.
            CnaByteValue val = new CnaByteValue { m_valid = false, m_value = 0 };

            try
            {
                // convert string to int.
                int newValue = 0;
                // The text is parsed as a bare integer without stripping dB, so "12" works, but
                // "12dB" throws inside the try and returns an invalid value.
                newValue = System.Int32.Parse(valuetext);

                foreach (StepData sd in m_steps)
                {
                    // Labels are cut before "dB" and all spaces are removed so the padded forms
                    // parse: "- 6dB" becomes "- 6" and then "-6". Without the Replace, Int32.Parse
                    // would throw on the first entry and every conversion would end in the catch.
                    if (newValue == System.Int32.Parse(sd.m_label.Substring(0, sd.m_label.Length - 2).Replace(" ", "")))
                    {
                        val.m_value = sd.m_value;
                        val.m_valid = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return val;
        }
    }

    [ValueConversion(typeof(CnaShortValue), typeof(string))]
    public class CnaShortValueToMasterWhiteGainPaintDataConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // get CnaShortValue.
            CnaShortValue val = (CnaShortValue)value;

            // create label string.
            string label = string.Empty;
            // The raw short maps linearly to dB: 8192 gives 8192 * 48 / 32768 = 12.0, shown as
            // "12.0 dB". An invalid input returns the empty string.
            if (val.m_valid)
            {
                // make label string.
                label = ((float)((val.m_value * 48.0) / 32768.0)).ToString("F1");
                // A small negative raw value such as -1 gives about -0.0015, which can format as
                // "-0.0"; it is rewritten so that zero shows without a sign.
                if (label == "-0.0")
                {
                    label = "0.0";
                }
                label += " dB";
            }
            return label;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // set value string.
            string valuetext = (string)value;

            // create object.
            CnaShortValue val = new CnaShortValue { m_valid = false, m_value = 0 };

            try
            {
                // convert string to float.
                float newValue = 0;
                // This uses the same optional, case-insensitive dB suffix as the byte converter.
                // Single.Parse tolerates the space left from "12.5 dB" and uses the current
                // culture's decimal separator.
                if (valuetext.EndsWith("dB", StringComparison.CurrentCultureIgnoreCase))
                {
                    newValue = System.Single.Parse(valuetext.Substring(0, valuetext.Length - 2));
                }
                else
                {
                    newValue = System.Single.Parse(valuetext);
                }

                // Only -6 to 24 dB inclusive is accepted, which is raw -4096 to 16384. Anything
                // outside that range stays invalid, even though Convert can display a wider range.
                if (-6.0f <= newValue && newValue <= 24.0f)
                {
                    // The cast truncates toward zero: 1.0 dB gives 682.67 and stores 682, which
                    // Convert shows again as "1.0 dB" (682 * 48 / 32768 = 0.999).
                    val.m_value = (short)(newValue * 32768.0 / 48.0);
                    val.m_valid = true;
                }
            }
            catch
            {

            }
            return val;
        }
    }
}
