/*
 * Formats a shutter byte for display, either as a shutter angle or as a shutter speed fraction.
 * The broadcast format type comes from the converter parameter or from the third bound value. That
 * type indexes ss_angle_info_table. When formatting is enabled and the table entry allows angles,
 * the byte indexes that entry's angle list. Otherwise the byte indexes ss_freq. Out-of-range bytes
 * show placeholder text, and invalid values show an empty string.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Windows;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    /// <summary>
    /// One row per format type: angle_disp_enb says whether angles are shown, and name holds the
    /// angle labels indexed by the shutter byte.
    /// </summary>
    public class SS_AngleNameInformation
    {
        public bool angle_disp_enb;
        public string[] name;
    }

    public class ShutterMultiValueConverter : IMultiValueConverter
    {
        /// <summary>
        /// Shown on the speed path when the byte is past the end of ss_freq.
        /// </summary>
        public static string seg_non_data = "------";
        /// <summary>
        /// Shown on the angle path when the byte is past the end of the chosen angle list.
        /// </summary>
        public static string ss_angle_unknown_name = "****";
        /// <summary>
        /// Each angle list has 18 entries, indexed by the shutter byte, the same length as ss_freq.
        /// "----" marks steps that have no angle in that format.
        /// </summary>
        public static string[] ss_angle_1080_60I =
        {
            "360", "216", "173", "86", "43", "22", "11", "7", "5", "4", "2",
            "----", "----", "----", "----", "----",
            "225",
            "180",
        };
        public static string[] ss_angle_1080_50I =
        {
            "300", "180", "144", "72", "36", "18", "9", "6", "5", "4", "2",
            "----", "----", "----", "----",
            "360",
            "188",
            "150",
        };
        public static string[] ss_angle_1080_30P =
        {
            "180", "108", "86", "43", "22", "11", "5", "4", "3", "2", "1",
            "338",
            "327",
            "270",
            "225",
            "216",
            "113",
            "90",
        };
        public static string[] ss_angle_1080_25P =
        {
            "150", "90", "72", "36", "18", "9", "5", "3", "2", "2", "1",
            "281",
            "273",
            "225",
            "188",
            "180",
            "94",
            "75",
        };
        public static string[] ss_angle_1080_24P =
        {
            "144", "86", "69", "35", "17", "9", "4", "3", "2", "2", "1",
            "270",
            "262",
            "216",
            "180",
            "173",
            "90",
            "72",
        };
        public static string[] ss_angle_1080_50P =
        {
            "300", "180", "144", "72", "36", "18", "9", "6", "5", "4", "2",
            "----", "----", "----", "----",
            "360",
            "188",
            "150",
        };

        /// <summary>
        /// Indexed by the integer value of the format type, from 0x00 through 0x15. Every row with
        /// angle_disp_enb false has a null name. Convert checks that flag before touching name, so
        /// those rows always take the speed path.
        /// </summary>
        public static SS_AngleNameInformation[] ss_angle_info_table =
        {
            new SS_AngleNameInformation { angle_disp_enb = false,        name=null},                          //0x00:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_60I},          //0x01:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_50I},          //0x02:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_60I},          //0x03:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_60I},          //0x04:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_60I},          //0x05:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_50I},          //0x06:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_30P},          //0x07:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_30P},          //0x08:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_25P},          //0x09:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_24P},          //0x0a:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_24P},          //0x0b:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_60I},          //0x0c:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_60I},          //0x0d:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_50P},          //0x0e:
            new SS_AngleNameInformation { angle_disp_enb = false,        name=null},                 //0x0f:
            new SS_AngleNameInformation { angle_disp_enb = false,        name=null},                 //0x10:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_60I},          //0x11:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_50I},          //0x12:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_30P},          //0x13:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_24P},          //0x14:
            new SS_AngleNameInformation { angle_disp_enb = true,         name=ss_angle_1080_25P},          //0x15:
        };

        /// <summary>
        /// Speed labels indexed by the shutter byte. They are used when angles are disabled or
        /// unavailable. For example, byte 0 shows "1/60".
        /// </summary>
        public static string[] ss_freq = 
        {
            "1/60",
            "1/100",
            "1/125",
            "1/250",
            "1/500",
            "1/1000",
            "1/2000",
            "1/3000",
            "1/4000",
            "1/5000",
            "1/10K",
            "1/32",
            "1/33",
            "1/40",
            "1/48",
            "1/50",
            "1/96",
            "1/120",
        };

        #region IMultiValueConverter メンバ

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // The first two bound values must be a CnaByteValue and a bool.
            CnaByteValue valueRef = (CnaByteValue)values[0];
            bool formatEnable = (bool)values[1];

            CHU_BloadCastFormatType formatType = CHU_BloadCastFormatType.BCF_UNKNOWN;

            // A non-null parameter takes precedence over the third bound value, which is then
            // never read. The parameter must unbox to CHU_BloadCastFormatType.
            if (parameter != null)
            {
                formatType = (CHU_BloadCastFormatType)parameter;            
            }
            else
            {
                formatType = (CHU_BloadCastFormatType)values[2];
            }

            string strValue = "";

            if (valueRef.m_valid)
            {
                // The speed path is taken when formatting is off, the type is negative or past the
                // table end, or the row disables angles. For example, type 0x0f gives "1/60" for
                // byte 0.
                if ((!formatEnable) || (formatType < 0) || (ss_angle_info_table.Count() <= (int)formatType) || (!ss_angle_info_table[(int)formatType].angle_disp_enb))
                {
                    if (valueRef.m_value >= ss_freq.Count())
                    {
                        strValue = seg_non_data;
                    }
                    else
                    {
                        strValue = ss_freq[valueRef.m_value];
                    }
                }
                else
                {
                    // For example, type 0x02 with byte 16 gives ss_angle_1080_50I[16], which is
                    // "188". Byte 20 gives "****".
                    if (ss_angle_info_table[(int)formatType].name.Count() <= valueRef.m_value)
                    {
                        strValue = ss_angle_unknown_name;
                    }
                    else
                    {
                        strValue = ss_angle_info_table[(int)formatType].name[valueRef.m_value];
                    }
                }
            }

            return strValue;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
