/*
 * Decides whether camera-control widgets are enabled by combining several bound states in WPF
 * multi-bindings. The main converter reads a byte of check flags from the binding parameter. It
 * requires each selected condition: connection, camera power on, an active panel, an active iris
 * master, and a valid readiness value; checks that aren't selected pass automatically. Two smaller
 * converters apply fixed rules on their own value layouts. The slider-tick converter reuses the
 * main converter's result to choose an enabled or disabled tick image from application resources.
 * Every ConvertBack throws NotSupportedException.
 */
namespace Telririx.RcpCommon.RcpConverter
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Media;
    using Telririx.Common.CnaClassLibrary;

    public class EnableMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// These are bit flags, combined into the byte passed as the converter parameter; for
        /// example, CHECK_CONNECT | CHECK_CAMPW | CHECK_VALID is 1 + 2 + 16 = 19.
        /// </summary>
        public enum CheckType
        {
            CHECK_NONE = 0,
            CHECK_CONNECT = 1, //0x001
            CHECK_CAMPW = 2, //0x002
            CHECK_PANELACTIVE = 4, //0x004
            CHECK_IRISMBACTIVE = 8, //0x008
            CHECK_VALID = 16, //0x010
        }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // check type
            bool chkConnect = false;
            bool chkCampw = false;
            bool chkPanelActive = true;
            bool chkIrisMBActive = false;
            bool chkValid = true;
            // With no parameter, the defaults above require only the panel-active and valid
            // checks. A parameter must be a boxed byte, since unboxing a boxed int or CheckType
            // value throws InvalidCastException. Any flag not set in the parameter turns its check
            // off.
            if (parameter != null)
            {
                byte check = (byte)parameter;

                chkConnect = (check & (byte)CheckType.CHECK_CONNECT) != 0;
                chkCampw = (check & (byte)CheckType.CHECK_CAMPW) != 0;
                chkPanelActive = (check & (byte)CheckType.CHECK_PANELACTIVE) != 0;
                chkIrisMBActive = (check & (byte)CheckType.CHECK_IRISMBACTIVE) != 0;
                chkValid = (check & (byte)CheckType.CHECK_VALID) != 0;

            }

            /* check power */
            bool campw = false;
            // values[2] is read only when the power check is on. Power counts only if the status
            // is valid and equals CAMPW_ON.
            if (chkCampw)
            {
                CnaCameraPowerStatusValue statusCamPw = (CnaCameraPowerStatusValue)values[2];
                campw = (statusCamPw.m_valid && statusCamPw.m_value == CameraPowerStatus.CAMPW_ON);
            }

            // check valid.
            bool isvalid = false;
            if (chkValid)
            {
                // The readiness value sits at values[6], and it must not be null because GetType
                // is called on it. Its exact runtime type selects how validity is read, so a
                // subclass of a listed type matches nothing. With fewer than seven values, or a
                // type not listed, the valid check is dropped rather than failed.
                if (values.Count() >= 7)
                {
                    // IAmasterxxx
                    if (values[6].GetType() == typeof(CnaIntValue))
                    {
                        CnaIntValue ready = (CnaIntValue)values[6];
                        isvalid = ready.m_valid;
                    }
                    // IBmasterxxx
                    else if (values[6].GetType() == typeof(CnaShortValue))
                    {
                        CnaShortValue ready = (CnaShortValue)values[6];
                        isvalid = ready.m_valid;
                    }
                    // Ahuemasterxxx
                    else if (values[6].GetType() == typeof(CnaByteValue))
                    {
                        CnaByteValue ready = (CnaByteValue)values[6];
                        isvalid = ready.m_valid;
                    }
                    // Btestpattern
                    else if (values[6].GetType() == typeof(CnaBoolValue))
                    {
                        CnaBoolValue ready = (CnaBoolValue)values[6];
                        isvalid = ready.m_valid;
                    }
                    // Sversion
                    else if (values[6].GetType() == typeof(CnaStringValue))
                    {
                        CnaStringValue val = (CnaStringValue)values[6];
                        isvalid = val.m_valid;
                    }
                    // Sversion
                    else if (values[6].GetType() == typeof(CnaStringValue[]))
                    {
                        CnaStringValue[] val = (CnaStringValue[])values[6];
                        // An array counts as valid if any element is valid; an empty or
                        // all-invalid array leaves isvalid false.
                        for (int i = 0; i < val.Count(); i++)
                        {
                            if (val[i].m_valid)
                            {
                                isvalid = val[i].m_valid;
                                break;
                            }
                        }
                    }
                    // cpowerupdown
                    else if (values[6].GetType() == typeof(CnaCameraPowerStatusValue))
                    {
                        CnaCameraPowerStatusValue val = (CnaCameraPowerStatusValue)values[6];
                        isvalid = val.m_valid;
                    }
                    else if (values[6].GetType() == typeof(CnaAutoSetupStatusValue))
                    {
                        CnaAutoSetupStatusValue val = (CnaAutoSetupStatusValue)values[6];
                        isvalid = val.m_valid;
                        // While auto setup is executing or on standby, the panel-active and
                        // iris-master checks are turned off, so those two conditions no longer
                        // block enabling.
                        if (val.m_valid
                            && (val.m_value == AutoSetupStatus.AUTO_EXECUTE || val.m_value == AutoSetupStatus.AUTO_STANDBY))
                        {
                            // Panel, IrisWhite is disabled.
                            chkPanelActive = false;
                            chkIrisMBActive = false;
                        }
                    }
                    else if (values[6].GetType() == typeof(FtStat))
                    {
                        FtStat val = (FtStat)values[6];
                        // A transfer status always counts as valid. Downloading or preparing turns
                        // off the panel and iris checks in the same way as auto setup.
                        isvalid = true;
                        if (val == FtStat.FTSTAT_DOWNLOADING || val == FtStat.FTSTAT_PREPARING)
                        {
                            // Panel, IrisWhite is disabled.
                            chkPanelActive = false;
                            chkIrisMBActive = false;
                        }
                    }

                    else
                    {
                        chkValid = false;
                    }
                }
                else
                {
                    chkValid = false;
                }
            }

            bool isenabled = false;
            // The result is true only if every enabled check holds. A check that is turned off
            // passes through the ternary's true branch and its value is never cast. So values[1],
            // [3], [4] and [5] must be bools only when their checks are on. For example, with
            // parameter 19, being connected and powered on with a valid readiness value gives
            // true, whatever the panel bools hold.
            if (chkConnect ? (bool)values[1] : true)
            {
                if (chkCampw ? campw : true)
                {
                    // Either panel flag is enough; values[4] is read only when values[3] is false.
                    if (chkPanelActive ? ((bool)values[3] || (bool)values[4]) : true)
                    {
                        if (chkIrisMBActive ? (bool)values[5] : true)
                        {
                            if (chkValid ? isvalid : true)
                            {
                                // enabled.
                                isenabled = true;
                            }
                        }
                    }
                }
            }

            return isenabled;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class CharacterEnableMultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool isEnabled = false;
            // All three values must be valid, and with fewer than three values the result is
            // false. Only m_valid is checked, never the profile or gamma values themselves.
            if (values.Count() >= 3)
            {
                CnaBoolValue valid = (CnaBoolValue)values[0];
                CnaByteValue profile = (CnaByteValue)values[1];
                CnaByteValue gamma = (CnaByteValue)values[2];

                if (valid.m_valid && profile.m_valid && gamma.m_valid)
                {
                    isEnabled = true;
                }
            }

            return isEnabled;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class AutoSetupEnableMultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool isEnabled = false;
            if (values.Count() >= 5)
            {
                bool isconnected = (bool)values[0];
                CnaCameraPowerStatusValue camerapower = (CnaCameraPowerStatusValue)values[1];
                bool whitemb = (bool)values[2];
                bool panel = (bool)values[3];
                CnaAutoSetupStatusValue autosetupstatus = (CnaAutoSetupStatusValue)values[4];

                // The result is true in two cases. One is connected, powered on, and either the
                // white-MB or the panel flag set. The other is auto setup being valid and in
                // standby or executing, even while disconnected. With fewer than five values the
                // result is false.
                if ((isconnected && camerapower.m_valid && camerapower.m_value == CameraPowerStatus.CAMPW_ON
                    && (whitemb || panel))
                    ||
                    (autosetupstatus.m_valid && (autosetupstatus.m_value == AutoSetupStatus.AUTO_STANDBY || autosetupstatus.m_value == AutoSetupStatus.AUTO_EXECUTE))
                )
                {
                    isEnabled = true;
                }
            }

            return isEnabled;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class SliderTickEnableMultiValueConverter : IMultiValueConverter
    {
        public enum TickType
        {
            TICK_NONE = 0,
            TICK_LONG,
            TICK_SHORT,
            TICK_DARK_LONG,
        }
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            /* parameter param 
               [0] : TICK display type (comes from TickType)
               [1] : check type (Comes from Check Type)
            */
            TickType tickType = TickType.TICK_NONE;
            bool flgEnable = false;
            // The parameter must be an object array. Element 0 is the TickType, and element 1, if
            // present, is the check-flag byte forwarded to EnableMultiValueConverter, so both
            // converters read the same values layout. A null or empty array leaves TICK_NONE, and
            // the method returns null without checking enablement.
            object[] checkType = (object[])parameter;
            if (checkType != null && checkType.Count() > 0)
            {
                tickType = (TickType)checkType[0];
                // check connect, cam power and value valid.
                EnableMultiValueConverter emvc = new EnableMultiValueConverter();
                // Without a second element, the enable check runs with a null parameter, which
                // means the default panel-active and valid checks.
                if (checkType.Count() >= 2)
                {
                    flgEnable = (bool)emvc.Convert(values, null, checkType[1], null);
                }
                else
                {
                    // default value.
                    flgEnable = (bool)emvc.Convert(values, null, null, null);
                }
            }

            // get tick image
            ImageSource tick = null;
            // Each tick type maps to a pair of resource keys, and TICK_NONE returns null.
            // FindResource throws if a key is missing from the application resources.
            if (tickType == TickType.TICK_LONG)
            {
                if (flgEnable)
                {
                    tick = (ImageSource)Application.Current.FindResource("SliderTick_Long_Enable");
                }
                else
                {
                    tick = (ImageSource)Application.Current.FindResource("SliderTick_Long_Disable");
                }
            }
            else if (tickType == TickType.TICK_SHORT)
            {
                if (flgEnable)
                {
                    tick = (ImageSource)Application.Current.FindResource("SliderTick_Short_Enable");
                }
                else
                {
                    tick = (ImageSource)Application.Current.FindResource("SliderTick_Short_Disable");
                }
            }
            else if (tickType == TickType.TICK_DARK_LONG)
            {
                if (flgEnable)
                {
                    tick = (ImageSource)Application.Current.FindResource("SliderTick_Dark_Long_Enable");
                }
                else
                {
                    tick = (ImageSource)Application.Current.FindResource("SliderTick_Dark_Long_Disable");
                }
            }

            return tick;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
