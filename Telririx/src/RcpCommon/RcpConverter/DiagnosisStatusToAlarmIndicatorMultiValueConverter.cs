/*
 * Chooses the alarm indicator image from three bound values: an enable flag, a diagnosis status
 * array and a second diagnosis status array. The On image appears only when the flag is true and
 * some board index in either valid array is down, lost-line or same-address. In every other case,
 * including fewer than three values, the Off image is returned. The conversion is one-way.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpConverter
{
    public class DiagnosisStatusToAlarmIndicatorMultiValueConverter : IMultiValueConverter
    {
        #region IMultiValueConverter メンバ

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool visiable = false;

            // The values must be in this order: bool, array, array. Any extra values are ignored.
            if (values.Count() >= 3)
            {
                bool m_enable = (bool)values[0];

                CnaDiagnosisStatusArrayValue m_diagnosys_status = (CnaDiagnosisStatusArrayValue)values[1];
                CnaDiagnosisStatusArrayValue pad_diagnosys_status = (CnaDiagnosisStatusArrayValue)values[2];
                if (m_enable)
                {
                    // This outer check skips the scan when neither array is valid. Inside the
                    // loop, each array is still tested only when its own m_valid is set.
                    if (m_diagnosys_status.m_valid || pad_diagnosys_status.m_valid)
                    {
                        // Both arrays are scanned index by index up to DIAGNOSIS_MAX_BOARD_NUM, so
                        // each valid array's m_value needs at least that many entries. The scan
                        // stops at the first alarming status in either array.
                        for (int i = 0; i < Cnalib.DIAGNOSIS_MAX_BOARD_NUM; i++)
                        {
                            if ((m_diagnosys_status.m_valid && ( (m_diagnosys_status.m_value[i].m_status == DiagnosisStatus.DIAG_DOWN) || (m_diagnosys_status.m_value[i].m_status == DiagnosisStatus.DIAG_LOST_LINE)  || (m_diagnosys_status.m_value[i].m_status == DiagnosisStatus.DIAG_SAME_ADDRESS)))
                                || (pad_diagnosys_status.m_valid && ((pad_diagnosys_status.m_value[i].m_status == DiagnosisStatus.DIAG_DOWN) || (pad_diagnosys_status.m_value[i].m_status == DiagnosisStatus.DIAG_LOST_LINE) || (pad_diagnosys_status.m_value[i].m_status == DiagnosisStatus.DIAG_SAME_ADDRESS)))
                                )
                            {
                                visiable = true;
                                break;
                            }
                        }
                    }
                }
            }

            // Both images come from application resources by key.
            ImageSource data = null;

            if (visiable)
            {
                data = (ImageSource)Application.Current.FindResource("Indicator_Alarm_On");

            }
            else
            {
                data = (ImageSource)Application.Current.FindResource("Indicator_Alarm_Off");
            }

            return data;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
