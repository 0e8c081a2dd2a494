/*
 * Keeps two kinds of per-camera state in Cnalib up to date: the current-format entries in
 * CnaValueArray and ten tables of raw captured data. UpdateMfCurrentFormat first calls
 * UpdateMfSystemCurrentFormat. It then handles the camera transmit slot and sixteen output slots
 * the same way: it looks up a status number, then that number's name and permission level, through
 * the GetMfn* or GetMf* family chosen by new_ver. It stores the result in the camera's entry, or
 * marks the entry invalid when no name comes back. Captured items arrive through
 * _CaptCallBackCnaProc and go to SetCaptData, where the group byte picks a CaptData table and the
 * address byte indexes it; GetCaptData reads back only entries flagged as existing.
 * ClearAllCaptData drops those flags, InvalidateAllOpticalLevels clears two optical levels per
 * camera, and the static wrappers at the end forward to same-named functions with IntPtr.Zero.
 */
namespace Telririx.Common.CnaClassLibrary
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows;
    using System.Xml.Serialization;

    //
    // Summary:
    //     Cnalib class implements functions of CNALIB.
    public partial class Cnalib : INotifyPropertyChanged
    {
        #region "Method_Private"
        /// <summary>
        /// Updates the MultiFormat current format based on system status for the specified camera.
        ///
        /// The method retrieves the system status value either from the flexible (MFN) or from the fixed (MF) system status,
        /// and updates the corresponding current format information in the CnaValueArray for the given camera index.
        ///
        /// Parameters:
        ///   cam_no   - Camera index.
        ///   new_ver  - Controls which status type to use.
        /// </summary>
        private void UpdateMfSystemCurrentFormat(int cam_no, bool new_ver)
        {
            // Starts from STAT_EOF; it is replaced by ON or OFF only when this camera's
            // CcuBcSystemFreq1000 is marked valid, so an unreported value never steers the system
            // lookup.
            OnOffStat sys_onoff_stat = OnOffStat.STAT_EOF;

            // The bool in m_value is read only behind this m_valid check; while the entry is
            // invalid, its content is ignored entirely.
            if (this.CnaValueArray[cam_no].CcuBcSystemFreq1000.m_valid)
            {
                // true maps to STAT_ON and false to STAT_OFF. The system status is the only lookup
                // in this file that receives a state other than STAT_EOF, so it is the one entry
                // whose result can depend on this flag.
                sys_onoff_stat = (this.CnaValueArray[cam_no].CcuBcSystemFreq1000.m_value) ? OnOffStat.STAT_ON : OnOffStat.STAT_OFF;
            }

            // Both branches below assign all three locals, so these starting values are
            // overwritten before any read; they mirror the resets used by the output blocks in
            // UpdateMfCurrentFormat.
            int status_num = -1;
            string status_name = string.Empty;
            MultiFormatPermissionLevel pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            // 전용(고정) stat 변수에 의한 System 제원
            if (new_ver)
            {
                // Order matters: the number is fetched first because the name and permission
                // lookups both take status_num as input, together with the same status type and
                // on/off state.
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_SYSTEM_STATUS, sys_onoff_stat);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_SYSTEM_STATUS, status_num, sys_onoff_stat);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_SYSTEM_STATUS, status_num, sys_onoff_stat);
            }
            else
            {
                // Fixed-format path: the same three-step lookup through the MultiFormatStatusType
                // family, with the identical on/off state.
                status_num = this.GetMfStatus(MultiFormatStatusType.MF_SYSTEM_STATUS, sys_onoff_stat);
                status_name = this.GetMfStatusName(MultiFormatStatusType.MF_SYSTEM_STATUS, status_num, sys_onoff_stat);
                pl_level = this.GetMfStatusPermission(MultiFormatStatusType.MF_SYSTEM_STATUS, status_num, sys_onoff_stat);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                // Success is judged only by a non-empty name; the number and permission are stored
                // exactly as returned. The current entry is taken into a local, its fields are
                // set, and then it is written back through the property.
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfSystemCurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                // Validity is raised together with the new data; the else branch is the only place
                // in this method where it is cleared.
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfSystemCurrentFormat = cna_mf_value;
            }
            else
            {
                // On a null or empty name the -1/empty defaults are never stored; the entry is
                // replaced by its own Valid(false) result instead.
                this.CnaValueArray[cam_no].MfSystemCurrentFormat = this.CnaValueArray[cam_no].MfSystemCurrentFormat.Valid(false);
            }
        }

        /// <summary>
        /// Updates the current multi-format values for a specified camera based on different output configurations.
        ///
        /// The method performs the following steps:
        ///  - Updates the system format and camera transmit output format.
        ///  - Iterates through up to 16 different output states (fixed and/or new flexible formats) to update
        ///    the respective current format values for that camera.
        /// </summary>
        /// <param name="cam_no">The index of the camera whose current format is being updated.</param>
        /// <param name="new_ver">Determines whether to use the new format type (true) or the original (false).</param>
        private void UpdateMfCurrentFormat(int cam_no, bool new_ver)
        {
            // System Format
            this.UpdateMfSystemCurrentFormat(cam_no, new_ver);

            // Refreshes eighteen current-format entries of one camera in a fixed order: system
            // first, through UpdateMfSystemCurrentFormat, then camera transmit, then Output 1 to
            // Output 16. The three locals declared here are shared by all seventeen blocks in this
            // method. With new_ver false, only Outputs 1 to 3 get a lookup here, so camera
            // transmit and Outputs 4 to 16 keep an empty name and end up invalid. Example: new_ver
            // false for Output 5 leaves status_name as string.Empty, so MfOutput5CurrentFormat
            // becomes Valid(false).
            int status_num = -1;
            string status_name = string.Empty;
            MultiFormatPermissionLevel pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            // Camera Transmit
            // 전용(고정) stat 변수에 의한 카메라제원_카메라 PON
            if (new_ver)
            {
                // Camera transmit has a lookup only in the new status family. It and every output
                // pass STAT_EOF, so none of them follow the system frequency flag read in
                // UpdateMfSystemCurrentFormat.
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_CAMERA_TRANSMIT, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_CAMERA_TRANSMIT, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_CAMERA_TRANSMIT, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 CnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                // Same copy, fill and write-back sequence as the system entry, this time targeting
                // MfCameraTransmitCurrentFormat.
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfCameraTransmitCurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfCameraTransmitCurrentFormat = cna_mf_value;
            }
            else
            {
                // Taken every time new_ver is false, because status_name still holds the
                // string.Empty it was declared with.
                this.CnaValueArray[cam_no].MfCameraTransmitCurrentFormat = this.CnaValueArray[cam_no].MfCameraTransmitCurrentFormat.Valid(false);
            }

            #region Output 1

            // 전용(고정) stat 변수에 의한 Output 1 제원
            if (new_ver)
            {
                // No reset of the shared locals comes before Output 1; this works only because
                // both branches assign all three. If either branch became conditional, the camera
                // transmit name could be stored here.
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT1_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT1_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT1_STATUS, status_num, OnOffStat.STAT_EOF);
            }
            else
            {
                // Fixed-format lookup; Outputs 1, 2 and 3 are the only outputs with an MF_ status
                // type in this method.
                status_num = this.GetMfStatus(MultiFormatStatusType.MF_OUTPUT1_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfStatusName(MultiFormatStatusType.MF_OUTPUT1_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfStatusPermission(MultiFormatStatusType.MF_OUTPUT1_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                // Copy, fill and write-back of the Output 1 entry, the same pattern as camera
                // transmit.
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput1CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput1CurrentFormat = cna_mf_value;
            }
            else
            {
                // An empty name from either family leaves Output 1 flagged invalid.
                this.CnaValueArray[cam_no].MfOutput1CurrentFormat = this.CnaValueArray[cam_no].MfOutput1CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 2

            // 전용(고정) stat 변수에 의한 Output 2 제원
            status_num = -1;
            // From here on, every output block resets the shared locals first, so a name produced
            // for an earlier slot can never be written under this one.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT2_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT2_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT2_STATUS, status_num, OnOffStat.STAT_EOF);
            }
            else
            {
                // Fixed-format lookup for Output 2.
                status_num = this.GetMfStatus(MultiFormatStatusType.MF_OUTPUT2_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfStatusName(MultiFormatStatusType.MF_OUTPUT2_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfStatusPermission(MultiFormatStatusType.MF_OUTPUT2_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput2CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput2CurrentFormat = cna_mf_value;
            }
            else
            {
                // Marked invalid when the chosen family returned no name for Output 2.
                this.CnaValueArray[cam_no].MfOutput2CurrentFormat = this.CnaValueArray[cam_no].MfOutput2CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 3

            // 전용(고정) stat 변수에 의한 Output 3 제원
            status_num = -1;
            // Reset again, as for Output 2; Output 3 is the last block with a fixed-format branch.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT3_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT3_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT3_STATUS, status_num, OnOffStat.STAT_EOF);
            }
            else
            {
                // Fixed-format lookup for Output 3, the last MF_ output type used here.
                status_num = this.GetMfStatus(MultiFormatStatusType.MF_OUTPUT3_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfStatusName(MultiFormatStatusType.MF_OUTPUT3_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfStatusPermission(MultiFormatStatusType.MF_OUTPUT3_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput3CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput3CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput3CurrentFormat = this.CnaValueArray[cam_no].MfOutput3CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 4

            // 전용(고정) stat 변수에 의한 Output 4 제원
            status_num = -1;
            // From Output 4 on there is no else branch, so with new_ver false this reset is what
            // empties status_name. Without it, Output 3's name, number and permission would be
            // copied into MfOutput4CurrentFormat as valid.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                // New-format only; the whole lookup is skipped when new_ver is false.
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT4_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT4_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT4_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput4CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput4CurrentFormat = cna_mf_value;
            }
            else
            {
                // Always reached when new_ver is false, and otherwise whenever the
                // MFN_OUTPUT4_STATUS lookup returns no name.
                this.CnaValueArray[cam_no].MfOutput4CurrentFormat = this.CnaValueArray[cam_no].MfOutput4CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 5

            // 전용(고정) stat 변수에 의한 Output 5 제원
            status_num = -1;
            // Outputs 5 to 16 repeat the Output 4 pattern exactly: reset, new-format lookup only,
            // then store or invalidate. Example: new_ver false makes no lookup call and stores
            // MfOutput5CurrentFormat.Valid(false).
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                // Each block passes its own MFN_OUTPUTn_STATUS; the n must match the
                // MfOutputnCurrentFormat property that the result is stored in.
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT5_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT5_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT5_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput5CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput5CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput5CurrentFormat = this.CnaValueArray[cam_no].MfOutput5CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 6

            // 전용(고정) stat 변수에 의한 Output 6 제원
            status_num = -1;
            // Output 6 uses the same reset-then-lookup sequence; the reset keeps Output 5's result
            // out of this slot.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT6_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT6_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT6_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput6CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput6CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput6CurrentFormat = this.CnaValueArray[cam_no].MfOutput6CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 7

            // 전용(고정) stat 변수에 의한 Output 7 제원
            status_num = -1;
            // Output 7 reset; with new_ver false this slot, like every slot from Output 4 on,
            // always ends invalid.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT7_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT7_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT7_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput7CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput7CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput7CurrentFormat = this.CnaValueArray[cam_no].MfOutput7CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 8

            // 전용(고정) stat 변수에 의한 Output 8 제원
            status_num = -1;
            // Output 8 reset before its new-format-only lookup.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT8_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT8_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT8_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput8CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput8CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput8CurrentFormat = this.CnaValueArray[cam_no].MfOutput8CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 9

            // 전용(고정) stat 변수에 의한 Output 9 제원
            status_num = -1;
            // Output 9 reset; the three locals are shared by every block in this method.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT9_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT9_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT9_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput9CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput9CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput9CurrentFormat = this.CnaValueArray[cam_no].MfOutput9CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 10

            // 전용(고정) stat 변수에 의한 Output 10 제원
            status_num = -1;
            // Output 10 reset; the lookup below is skipped when new_ver is false.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT10_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT10_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT10_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput10CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput10CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput10CurrentFormat = this.CnaValueArray[cam_no].MfOutput10CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 11

            // 전용(고정) stat 변수에 의한 Output 11 제원
            status_num = -1;
            // Output 11 reset before the MFN_OUTPUT11_STATUS lookup.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT11_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT11_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT11_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput11CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput11CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput11CurrentFormat = this.CnaValueArray[cam_no].MfOutput11CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 12

            // 전용(고정) stat 변수에 의한 Output 12 제원
            status_num = -1;
            // Output 12 reset; a non-empty name below is again the only success test.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT12_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT12_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT12_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput12CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput12CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput12CurrentFormat = this.CnaValueArray[cam_no].MfOutput12CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 13

            // 전용(고정) stat 변수에 의한 Output 13 제원
            status_num = -1;
            // Output 13 reset before its new-format-only lookup.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT13_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT13_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT13_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput13CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput13CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput13CurrentFormat = this.CnaValueArray[cam_no].MfOutput13CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 14

            // 전용(고정) stat 변수에 의한 Output 14 제원
            status_num = -1;
            // Output 14 reset, which keeps Output 13's values out of this slot.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT14_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT14_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT14_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput14CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput14CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput14CurrentFormat = this.CnaValueArray[cam_no].MfOutput14CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 15

            // 전용(고정) stat 변수에 의한 Output 15 제원
            status_num = -1;
            // Output 15 reset before the MFN_OUTPUT15_STATUS lookup.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT15_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT15_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT15_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput15CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput15CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput15CurrentFormat = this.CnaValueArray[cam_no].MfOutput15CurrentFormat.Valid(false);
            }
            #endregion

            #region Output 16

            // 전용(고정) stat 변수에 의한 Output 16 제원
            status_num = -1;
            // Output 16, the last slot, runs the same reset, lookup and store-or-invalidate
            // sequence; nothing follows it in this method.
            status_name = string.Empty;
            pl_level = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            if (new_ver)
            {
                status_num = this.GetMfnStatus(MultiFormatNewStatusType.MFN_OUTPUT16_STATUS, OnOffStat.STAT_EOF);
                status_name = this.GetMfnStatusName(MultiFormatNewStatusType.MFN_OUTPUT16_STATUS, status_num, OnOffStat.STAT_EOF);
                pl_level = this.GetMfnStatusPermission(MultiFormatNewStatusType.MFN_OUTPUT16_STATUS, status_num, OnOffStat.STAT_EOF);
            }

            // 결정된 stat에 대한 실제 값을 cnaMultiFormatValue 사용의 멤버에 설정.
            if (!string.IsNullOrEmpty(status_name))
            {
                CnaMultiFormatValue cna_mf_value = this.CnaValueArray[cam_no].MfOutput16CurrentFormat;

                cna_mf_value.m_value.m_num = status_num;
                cna_mf_value.m_value.m_name = status_name;
                cna_mf_value.m_value.m_permission = pl_level;
                cna_mf_value.m_valid = true;

                this.CnaValueArray[cam_no].MfOutput16CurrentFormat = cna_mf_value;
            }
            else
            {
                this.CnaValueArray[cam_no].MfOutput16CurrentFormat = this.CnaValueArray[cam_no].MfOutput16CurrentFormat.Valid(false);
            }
            #endregion
        }

        /// <summary>
        /// Receives one captured item and files it through SetCaptData. cam_no is part of the
        /// signature, which matches the CaptCallBackCnaProc delegate, but it is not used, so items
        /// for every camera number go into the same shared tables.
        /// </summary>
        private void _CaptCallBackCnaProc(
            byte group,
            byte address,
            byte data0,
            byte data1,
            int cam_no)
        {
            // SetCaptData's bool result is discarded, so an item with an unrecognised group byte
            // is dropped here with no signal.
            this.SetCaptData(group, address, data0, data1);
        }

        #region "Data Control"
        /// <summary>
        /// Resets the exist flag of every entry in all ten capture tables. After this, GetCaptData
        /// returns false for any group and address until new items are filed.
        /// </summary>
        private void ClearAllCaptData()
        {
            // CHU tables first: switch, analog, expand and trim, the same four kinds that
            // SetCaptData accepts for CHU.
            this.ClearCaptData(this.m_chu_sw_data);
            this.ClearCaptData(this.m_chu_an_data);
            this.ClearCaptData(this.m_chu_an_ext_data);
            this.ClearCaptData(this.m_chu_an_trim_data);
            // CCU tables, the same four kinds as CHU.
            this.ClearCaptData(this.m_ccu_sw_data);
            this.ClearCaptData(this.m_ccu_an_data);
            this.ClearCaptData(this.m_ccu_an_ext_data);
            this.ClearCaptData(this.m_ccu_an_trim_data);
            // CNU has only switch and analog tables, matching the two CNU cases in SetCaptData.
            this.ClearCaptData(this.m_cnu_sw_data);
            this.ClearCaptData(this.m_cnu_an_data);
        }

        /// <summary>
        /// Clears only m_exist; m_data0 and m_data1 keep their old bytes, and GetCaptData cannot
        /// reach them until the entry is set again. data must not be null.
        /// </summary>
        private void ClearCaptData(CaptData[] data)
        {
            // Count() is the LINQ extension; for an array it yields the same number as Length.
            for (int i = 0; i < data.Count(); i++)
            {
                // The write goes through the array index into the element itself; a foreach
                // iteration variable could not be assigned this way.
                data[i].m_exist = false;
            }
        }

        /// <summary>
        /// Files one item in the table chosen by group, at index address, and flags it as present;
        /// returns false and stores nothing when group matches none of the ten cases. address is
        /// used directly as the index, so it must be below the chosen table's length, or the array
        /// access throws IndexOutOfRangeException.
        /// </summary>
        private bool SetCaptData(
            byte group,
            byte address,
            byte data0,
            byte data1)
        {
            // Switch groups keep data0 only; analog, trim and expand groups keep both bytes. A
            // later item at the same group and address overwrites the earlier one.
            switch (group)
            {
                // Example: (0x21, 5, 0x10, 0x20) marks m_chu_sw_data[5] present with data0 0x10;
                // 0x20 is not kept, and the entry's m_data1 is left as it was.
                case 0x21:      // CAPT_DATA_GROUP_CHU_SW
                    this.m_chu_sw_data[address].m_exist = true;
                    this.m_chu_sw_data[address].m_data0 = data0;
                    return true;
                // Analog groups store both data bytes.
                case 0x23:      // CAPT_DATA_GROUP_CHU_AN
                    this.m_chu_an_data[address].m_exist = true;
                    this.m_chu_an_data[address].m_data0 = data0;
                    this.m_chu_an_data[address].m_data1 = data1;
                    return true;
                case 0x3B:      // CAPT_DATA_GROUP_CHU_AN_TRIM
                    this.m_chu_an_trim_data[address].m_exist = true;
                    this.m_chu_an_trim_data[address].m_data0 = data0;
                    this.m_chu_an_trim_data[address].m_data1 = data1;
                    return true;
                case 0x3D:      // CAPT_DATA_GROUP_CHU_AN_EXPAND
                    this.m_chu_an_ext_data[address].m_exist = true;
                    this.m_chu_an_ext_data[address].m_data0 = data0;
                    this.m_chu_an_ext_data[address].m_data1 = data1;
                    return true;

                case 0x41:      // CAPT_DATA_GROUP_CCU_SW
                    this.m_ccu_sw_data[address].m_exist = true;
                    this.m_ccu_sw_data[address].m_data0 = data0;
                    return true;
                case 0x43:      // CAPT_DATA_GROUP_CCU_AN
                    this.m_ccu_an_data[address].m_exist = true;
                    this.m_ccu_an_data[address].m_data0 = data0;
                    this.m_ccu_an_data[address].m_data1 = data1;
                    return true;
                case 0x5B:      // CAPT_DATA_GROUP_CCU_AN_TRIM
                    this.m_ccu_an_trim_data[address].m_exist = true;
                    this.m_ccu_an_trim_data[address].m_data0 = data0;
                    this.m_ccu_an_trim_data[address].m_data1 = data1;
                    return true;
                case 0x5D:      // CAPT_DATA_GROUP_CCU_AN_EXPAND
                    this.m_ccu_an_ext_data[address].m_exist = true;
                    this.m_ccu_an_ext_data[address].m_data0 = data0;
                    this.m_ccu_an_ext_data[address].m_data1 = data1;
                    return true;

                case 0x61:      // CAPT_DATA_GROUP_CNU_SW
                    this.m_cnu_sw_data[address].m_exist = true;
                    this.m_cnu_sw_data[address].m_data0 = data0;
                    return true;
                case 0x63:      // CAPT_DATA_GROUP_CNU_AN
                    this.m_cnu_an_data[address].m_exist = true;
                    this.m_cnu_an_data[address].m_data0 = data0;
                    this.m_cnu_an_data[address].m_data1 = data1;
                    return true;
                // Any other group value writes nothing and returns false.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Reads back a filed item and returns its exist flag. The ref bytes are written only when
        /// the entry exists, and for switch groups data1 is never written, so callers must seed
        /// both and check the result. Example: after ClearAllCaptData, a call with (0x43, 2, ref a,
        /// ref b) returns false and leaves a and b unchanged.
        /// </summary>
        public bool GetCaptData(
            byte group,
            byte address,
            ref byte data0,
            ref byte data1)
        {
            // Uses the same group-to-table mapping, and the same index rule on address, as
            // SetCaptData.
            switch (group)
            {
                case 0x21:      // CAPT_DATA_GROUP_CHU_SW
                    if (this.m_chu_sw_data[address].m_exist)
                    {
                        data0 = this.m_chu_sw_data[address].m_data0;
                    }

                    // The flag is returned even when false, so the return value alone tells
                    // whether data0 was filled.
                    return this.m_chu_sw_data[address].m_exist;
                case 0x23:      // CAPT_DATA_GROUP_CHU_AN
                    if (this.m_chu_an_data[address].m_exist)
                    {
                        data0 = this.m_chu_an_data[address].m_data0;
                        data1 = this.m_chu_an_data[address].m_data1;
                    }

                    return this.m_chu_an_data[address].m_exist;
                // Trim and expand groups are read as two bytes, just as SetCaptData stores them.
                case 0x3B:      // CAPT_DATA_GROUP_CHU_AN_TRIM, Test Pattern Type Trim
                    if (this.m_chu_an_trim_data[address].m_exist)
                    {
                        data0 = this.m_chu_an_trim_data[address].m_data0;
                        data1 = this.m_chu_an_trim_data[address].m_data1;
                    }

                    return this.m_chu_an_trim_data[address].m_exist;
                case 0x3D:      // CAPT_DATA_GROUP_CHU_AN_EXPAND, Expansion
                    if (this.m_chu_an_ext_data[address].m_exist)
                    {
                        data0 = this.m_chu_an_ext_data[address].m_data0;
                        data1 = this.m_chu_an_ext_data[address].m_data1;
                    }

                    return this.m_chu_an_ext_data[address].m_exist;

                case 0x41:      // CAPT_DATA_GROUP_CCU_SW
                    if (this.m_ccu_sw_data[address].m_exist)
                    {
                        data0 = this.m_ccu_sw_data[address].m_data0;
                    }

                    return this.m_ccu_sw_data[address].m_exist;
                case 0x43:      // CAPT_DATA_GROUP_CCU_AN
                    if (this.m_ccu_an_data[address].m_exist)
                    {
                        data0 = this.m_ccu_an_data[address].m_data0;
                        data1 = this.m_ccu_an_data[address].m_data1;
                    }

                    return this.m_ccu_an_data[address].m_exist;
                case 0x5B:      // CAPT_DATA_GROUP_CCU_AN_TRIM, Test Pattern Type Trim
                    if (this.m_ccu_an_trim_data[address].m_exist)
                    {
                        data0 = this.m_ccu_an_trim_data[address].m_data0;
                        data1 = this.m_ccu_an_trim_data[address].m_data1;
                    }

                    return this.m_ccu_an_trim_data[address].m_exist;
                case 0x5D:      // CAPT_DATA_GROUP_CCU_AN_EXPAND, Expansion
                    if (this.m_ccu_an_ext_data[address].m_exist)
                    {
                        data0 = this.m_ccu_an_ext_data[address].m_data0;
                        data1 = this.m_ccu_an_ext_data[address].m_data1;
                    }

                    return this.m_ccu_an_ext_data[address].m_exist;

                // CNU switch group: data0 only, as with the other switch groups.
                case 0x61:      // CAPT_DATA_GROUP_CNU_SW
                    if (this.m_cnu_sw_data[address].m_exist)
                    {
                        data0 = this.m_cnu_sw_data[address].m_data0;
                    }

                    return this.m_cnu_sw_data[address].m_exist;
                case 0x63:      // CAPT_DATA_GROUP_CNU_AN
                    if (this.m_cnu_an_data[address].m_exist)
                    {
                        data0 = this.m_cnu_an_data[address].m_data0;
                        data1 = this.m_cnu_an_data[address].m_data1;
                    }

                    return this.m_cnu_an_data[address].m_exist;
                // Unknown group returns false and leaves both refs untouched.
                default:
                    return false;
            }
        }
        #endregion

        /// <summary>
        /// Marks the CCU and CHU optical levels invalid on every non-null camera entry; other
        /// values and the capture tables are left alone.
        /// </summary>
        public void InvalidateAllOpticalLevels()
        {
            // Walks the m_cnaValueArray field directly, while the format updates above index it
            // through CnaValueArray.
            foreach (var cnaValue in m_cnaValueArray)
            {
                // Null slots are skipped, not filled.
                if (cnaValue != null)
                {
                    // CcuOpticalLevel과 ChuOpticalLevel 속성을 모두 무효화합니다.
                    cnaValue.CcuOpticalLevel = cnaValue.CcuOpticalLevel.Valid(false);
                    // Each level is replaced by its own Valid(false) result, the same way the
                    // format updates invalidate an entry.
                    cnaValue.ChuOpticalLevel = cnaValue.ChuOpticalLevel.Valid(false);
                }
            }
        }
        #endregion

        #region "Callback"
        //
        // Summary:
        //     Represents the method that will handle CAPT data received by
        //     the Cnalib instance.
        //
        // Parameters:
        //   group:
        //     A byte value specifying the data group of CAPT data received.
        //
        //   address:
        //     A byte value specifying the data address of CAPT data received.
        //
        //   data0:
        //     A byte value specifying the data0 of CAPT data received.
        //
        //   data1:
        //     A byte value specifying the data1 of CAPT data received.
        //
        //   cam_no:
        //     A int value specifying the camera number of received CAPT data.
        private delegate void CaptCallBackCnaProc(
            byte group,
            byte address,
            byte data0,
            byte data1,
            int cam_no);
        #endregion

        #region "Process"
        /// <summary>
        /// Each static wrapper here forwards to the function of the same name without the leading
        /// underscore, passing IntPtr.Zero as arg. The result is a parameterless static void
        /// method, the shape a ThreadStart delegate takes.
        /// </summary>
        private static void _manage_s700p_task()
        {
            manage_s700p_task(arg: IntPtr.Zero);
        }

        /// <summary>
        /// Same forwarding, to manage_s700ptp; the zero argument carries no data.
        /// </summary>
        private static void _manage_s700ptp()
        {
            manage_s700ptp(arg: IntPtr.Zero);
        }

        /// <summary>
        /// Same forwarding, to watch_s700ptp_task, with IntPtr.Zero.
        /// </summary>
        private static void _watch_s700ptp_task()
        {
            watch_s700ptp_task(arg: IntPtr.Zero);
        }

        /// <summary>
        /// Same forwarding, to manage_s700ptp_timer, with IntPtr.Zero.
        /// </summary>
        private static void _manage_s700ptp_timer()
        {
            manage_s700ptp_timer(arg: IntPtr.Zero);
        }

        /// <summary>
        /// Same forwarding, to manage_s700p_apl_task, with IntPtr.Zero.
        /// </summary>
        private static void _manage_s700p_apl_task()
        {
            manage_s700p_apl_task(arg: IntPtr.Zero);
        }

        /// <summary>
        /// Same forwarding, to t_file_trans, with IntPtr.Zero.
        /// </summary>
        private static void _t_file_trans()
        {
            t_file_trans(arg: IntPtr.Zero);
        }

        /// <summary>
        /// Same forwarding, to t_sendTextData, with IntPtr.Zero.
        /// </summary>
        private static void _t_sendTextData()
        {
            t_sendTextData(arg: IntPtr.Zero);
        }
        #endregion
    }
}
