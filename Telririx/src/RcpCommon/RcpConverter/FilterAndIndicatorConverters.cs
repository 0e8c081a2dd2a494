/*
 * Converts filter positions and external-power states for display. The ND and CC converters follow
 * one pattern. In Convert, a static step table maps a byte code to a label, with hex fallback for
 * valid codes outside the table. In ConvertBack, the label is found ignoring case and its code is
 * returned. A visibility converter shows the CC up/down buttons only for codes in the CC table's
 * range. Two indicator converters pick on or off images from application resources by key.
 */
namespace Telririx.RcpCommon.RcpConverter
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Media;
    using Telririx.Common.CnaClassLibrary;

    //-----------------------------------------------------
    #region ND Filter
    //-----------------------------------------------------
    [ValueConversion(typeof(CnaByteValue), typeof(string))]
    public class CnaByteValueToNdFilterConverter : IValueConverter
    {
        /// <summary>
        /// Codes 0x00 to 0x04 show as the positions "1" to "5"; for example, 0x02 reads "3".
        /// </summary>
        public static StepData[] m_steps = new StepData[5]
        {
            new StepData{ m_value=0x00,   m_label="1"},
            new StepData{ m_value=0x01,   m_label="2"},
            new StepData{ m_value=0x02,   m_label="3"},
            new StepData{ m_value=0x03,   m_label="4"},
            new StepData{ m_value=0x04,   m_label="5"},
        };

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // get CnaByteValue.
            CnaByteValue val = (CnaByteValue)value;

            // create label string.
            string label = string.Empty;
            if (val.m_valid)
            {
                // find value in steps
                foreach (StepData sd in m_steps)
                {
                    if (sd.m_value == val.m_value)
                    {
                        label += sd.m_label;
                        break;
                    }
                }

                // not found
                if (string.IsNullOrEmpty(label))
                {
                    // A valid code not in the table, such as 0x07, shows as "0x07"; an invalid
                    // input returns the empty string.
                    label += "0x" + val.m_value.ToString("x2");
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

            // The whole text is matched against labels ignoring case, with no parsing, so nothing
            // throws. Null or " 3" matches no label and returns invalid with value 0, while "3"
            // returns 0x02.
            foreach (StepData sd in m_steps)
            {
                if (String.Compare(valuetext, sd.m_label, true) == 0)
                {
                    val.m_value = sd.m_value;
                    val.m_valid = true;
                    break;
                }
            }

            return val;
        }
    }
    #endregion
    //-----------------------------------------------------

    //-----------------------------------------------------
    #region CC Filter
    //-----------------------------------------------------
    [ValueConversion(typeof(CnaByteValue), typeof(string))]
    public class CnaByteValueToCcFilterConverter : IValueConverter
    {
        public static StepData[] m_steps = new StepData[5]
        {
            new StepData{ m_value=0x00,   m_label="A"},
            new StepData{ m_value=0x01,   m_label="B"},
            new StepData{ m_value=0x02,   m_label="C"},
            new StepData{ m_value=0x03,   m_label="D"},
            new StepData{ m_value=0x04,   m_label="E"},
        };

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // get CnaByteValue.
            CnaByteValue val = (CnaByteValue)value;

            // create label string.
            string label = string.Empty;
            if (val.m_valid)
            {
                // find value in steps
                foreach (StepData sd in m_steps)
                {
                    if (sd.m_value == val.m_value)
                    {
                        label += sd.m_label;
                        break;
                    }
                }
                // not found
                if (string.IsNullOrEmpty(label))
                {
                    label += "0x" + val.m_value.ToString("x2");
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

            foreach (StepData sd in m_steps)
            {
                // Case is ignored, so "c" and "C" both return 0x02. Hex text that Convert produces
                // for unknown codes matches no label and gives an invalid value.
                if (String.Compare(valuetext, sd.m_label, true) == 0)
                {
                    val.m_value = sd.m_value;
                    val.m_valid = true;
                    break;
                }
            }

            return val;
        }
    }

    [ValueConversion(typeof(CnaByteValue), typeof(Visibility))]
    public class CCFilterToUpDownButtonVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // get CnaByteValue.
            CnaByteValue val = (CnaByteValue)value;

            // The buttons are visible only for valid codes 0 to 4, the same range as the CC step
            // table. Hidden, unlike Collapsed, keeps the buttons' layout space while they are not
            // shown.
            return (val.m_valid && 0 <= val.m_value && val.m_value <= 4) ? Visibility.Visible : Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    #endregion
    //-----------------------------------------------------

    #region Power Indicator

    [ValueConversion(typeof(bool), typeof(ImageSource))]
    public class BoolToParallelIndicatorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool onoff = (bool)value;

            // false selects the off image and true the on image; both keys must exist in the
            // application resources or FindResource throws.
            if (!onoff)
            {
                return (ImageSource)Application.Current.FindResource("Indicator_Para_Off");
            }
            else
            {
                return (ImageSource)Application.Current.FindResource("Indicator_Para_On");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class LExtOrDExtToExtIndicatorMultiValueConverter : IMultiValueConverter
    {

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string indicatorsource = "Indicator_Ext_Off";
            if (values.Count() >= 2)
            {
                CnaByteValue lext = (CnaByteValue)values[0];
                CnaByteValue dext = (CnaByteValue)values[1];

                // The indicator is on when either value is valid and non-zero; for example, an
                // invalid first value with a valid second value of 1 turns it on. With fewer than
                // two values it stays off.
                if ((lext.m_valid && lext.m_value != 0) || (dext.m_valid && dext.m_value != 0))
                {
                    indicatorsource = "Indicator_Ext_On";
                }
            }

            return (ImageSource)Application.Current.FindResource(indicatorsource);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    #endregion
}
