/*
 * Decodes a camera power status byte and refreshes the per-camera entries in CnaValueArray for
 * return-setting selections and for multi-format module names and selectable formats. Each Update
 * method takes a camera index and asks lookup helpers for current data. It then writes each entry
 * back, either with new content marked valid or in its Valid(false) form when the lookup gives an
 * empty name or no items. The two Get helpers return null instead of an empty array, and callers
 * test for that null. A new_ver flag picks the newer or older multi-format lookups; the older path
 * covers only system status and outputs 1 to 3.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Threading;

namespace Telririx.Common.CnaClassLibrary
{
	public partial class Cnalib : INotifyPropertyChanged
	{
		/// <summary>
		/// Maps a power status byte to a CameraPowerStatus by testing bit 0 first, then bit 1, then
		/// the is_chu_exist flag. The first test that matches decides the result, so later bits and
		/// the flag are ignored once an earlier test has matched.
		/// </summary>
		private CameraPowerStatus CheckCampw(byte data, bool is_chu_exist)
        {
            // Every branch below overwrites this starting value, so CCU_UNKNOWN is only a
            // placeholder and is never what the method returns.
            CameraPowerStatus stat = CameraPowerStatus.CCU_UNKNOWN;

            // A clear bit 0 wins over everything: 0x02 gives CAMPW_OFF even though bit 1 is set.
            // With bit 0 set, 0x03 gives HARD_STAND_BY whatever is_chu_exist is. 0x01 gives
            // CAMPW_ON when is_chu_exist is true and SOFT_STAND_BY when it is false. Bits above
            // bit 1 play no part.
            if ((data & 0x01) == 0)
                stat = CameraPowerStatus.CAMPW_OFF;
            else if ((data & 0x02) != 0)
                stat = CameraPowerStatus.HARD_STAND_BY;
            else if (is_chu_exist)
                stat = CameraPowerStatus.CAMPW_ON;
            else
                stat = CameraPowerStatus.SOFT_STAND_BY;

            return stat;
        }

        /// <summary>
        /// Marks the camera-enable, panel-enable and assign entries invalid so their contents are
        /// no longer treated as current. Unlike the Update methods, it works on class-level entries
        /// rather than on a CnaValueArray slot, and it takes no camera index.
        /// </summary>
        public void InvalidateRcpaValues()
        {
            // An entry is only rewritten while it is still valid. One that is already invalid gets
            // no assignment, so repeated calls change nothing further.
            if (RcpaEnableCamera.m_valid == true)
                RcpaEnableCamera = RcpaEnableCamera.Valid(false);

            if (RcpaEnablePanel.m_valid == true)
                RcpaEnablePanel = RcpaEnablePanel.Valid(false);

            if (RcpaAssign.m_valid == true)
                RcpaAssign = RcpaAssign.Valid(false);
        }

        /// <summary>
        /// Builds the list of every selectable entry for one return-setting type. Each index i,
        /// from 0 up to the count, gets its name and permission from the lookup helpers, with m_num
        /// holding the index. A count of 3 gives three items numbered 0, 1 and 2.
        /// </summary>
        private MultiFormatValue[] GetRssStatusNameByRssType(ReturnSettingStatusType type)
        {
            List<MultiFormatValue> mf_value_list = new List<MultiFormatValue>();
            // The count bounds the loop: zero or a negative count means no iterations, which leads
            // to the null result below.
            int num_of_rss = GetNumOfRssStatus(type);

            for (int i = 0; i < num_of_rss; i++)
            {
                string name = GetRssStatusName(type, i);
                MultiFormatValue data;
                data.m_num = i;
                // Each item takes its name and permission for the same type and index, so the
                // array position and m_num always match.
                data.m_name = GetRssStatusName(type, i);
                data.m_permission = GetRssStatusPermission(type, i);
                mf_value_list.Add(data);
            }

            // An empty list is reported as null, not as an empty array. UpdateRssSrc relies on
            // that null to mark the source entry invalid.
            if (mf_value_list.Count <= 0)
                return null;

            return mf_value_list.ToArray();
        }
        
        /// <summary>
        /// Refreshes the four current return-setting selections for camera slot cam_no. For each of
        /// RSS_RETURN1 to RSS_RETURN4 it reads the selected index, looks up that index's name and
        /// permission, and stores all three. The lookups do not take cam_no; it is used only to
        /// pick the slot that is written.
        /// </summary>
        private void UpdateRssStat(int cam_no)
        {
            // These starting values are overwritten by the first lookups before they are used.
            int num = -1;
            string name = string.Empty;
            MultiFormatPermissionLevel permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN;

            // The index returned here goes straight to the name and permission lookups without a
            // range check in this method. The name test below is the only gate on whether the
            // result is stored.
            num = GetRssStatus(ReturnSettingStatusType.RSS_RETURN1);
            name = GetRssStatusName(ReturnSettingStatusType.RSS_RETURN1, num);
            permission = GetRssStatusPermission(ReturnSettingStatusType.RSS_RETURN1, num);

            // A null or empty name is the sole signal that there is no usable selection. For
            // example, if the selected index is 2 and its name is non-empty, the entry gets m_num
            // 2, that name and its permission, and is marked valid.
            if (!string.IsNullOrEmpty(name))
            {
                // The current entry is read, its value fields and validity flag are set, and the
                // whole entry is assigned back to the slot, so the stored entry is replaced in one
                // assignment.
                var mf_value = CnaValueArray[cam_no].MatrixSelectStat1;
                mf_value.m_value.m_num = num;
                mf_value.m_value.m_name = name;
                mf_value.m_value.m_permission = permission;
                mf_value.m_valid = true;
                CnaValueArray[cam_no].MatrixSelectStat1 = mf_value;
            }
            else
            {
                // With no name, the slot receives the entry's Valid(false) form, so consumers
                // treat the selection as not available rather than as current.
                CnaValueArray[cam_no].MatrixSelectStat1 = CnaValueArray[cam_no].MatrixSelectStat1.Valid(false);
            }

            // The same steps run for the second return. num, name and permission are all
            // reassigned here, so nothing from the first return carries over.
            num = GetRssStatus(ReturnSettingStatusType.RSS_RETURN2);
            name = GetRssStatusName(ReturnSettingStatusType.RSS_RETURN2, num);
            permission = GetRssStatusPermission(ReturnSettingStatusType.RSS_RETURN2, num);
            
            if (!string.IsNullOrEmpty(name))
            {
                var mf_value = CnaValueArray[cam_no].MatrixSelectStat2;
                mf_value.m_value.m_num = num;
                mf_value.m_value.m_name = name;
                mf_value.m_value.m_permission = permission;
                mf_value.m_valid = true;
                CnaValueArray[cam_no].MatrixSelectStat2 = mf_value;
            }
            else
            {
                // Only the second return's entry is marked invalid here; each of the four returns
                // is judged on its own name, independently of the others.
                CnaValueArray[cam_no].MatrixSelectStat2 = CnaValueArray[cam_no].MatrixSelectStat2.Valid(false);
            }

            num = GetRssStatus(ReturnSettingStatusType.RSS_RETURN3);
            name = GetRssStatusName(ReturnSettingStatusType.RSS_RETURN3, num);
            permission = GetRssStatusPermission(ReturnSettingStatusType.RSS_RETURN3, num);
            
            if (!string.IsNullOrEmpty(name))
            {
                var mf_value = CnaValueArray[cam_no].MatrixSelectStat3;
                mf_value.m_value.m_num = num;
                mf_value.m_value.m_name = name;
                mf_value.m_value.m_permission = permission;
                mf_value.m_valid = true;
                CnaValueArray[cam_no].MatrixSelectStat3 = mf_value;
            }
            else
            {
                CnaValueArray[cam_no].MatrixSelectStat3 = CnaValueArray[cam_no].MatrixSelectStat3.Valid(false);
            }

            // The fourth return follows the same rules as the first three; its else branch has no
            // braces but does the same thing.
            num = GetRssStatus(ReturnSettingStatusType.RSS_RETURN4);
            name = GetRssStatusName(ReturnSettingStatusType.RSS_RETURN4, num);
            permission = GetRssStatusPermission(ReturnSettingStatusType.RSS_RETURN4, num);
            
            if (!string.IsNullOrEmpty(name))
            {
                var mf_value = CnaValueArray[cam_no].MatrixSelectStat4;
                mf_value.m_value.m_num = num;
                mf_value.m_value.m_name = name;
                mf_value.m_value.m_permission = permission;
                mf_value.m_valid = true;
                CnaValueArray[cam_no].MatrixSelectStat4 = mf_value;
            }
            else
                CnaValueArray[cam_no].MatrixSelectStat4 = CnaValueArray[cam_no].MatrixSelectStat4.Valid(false);
        }
        
        /// <summary>
        /// Refreshes the full list of selectable sources for each of the four returns in slot
        /// cam_no, using GetRssStatusNameByRssType. Unlike UpdateRssStat, it stores every choice
        /// rather than only the current one.
        /// </summary>
        private void UpdateRssSrc(int cam_no)
        {
            MultiFormatValue[] mf_value_array = null;

            // A null result means the type has no entries, and the source entry is then marked
            // invalid instead of holding an empty array.
            mf_value_array = GetRssStatusNameByRssType(ReturnSettingStatusType.RSS_RETURN1);

            if(mf_value_array != null)
            {
                // The array returned by the helper becomes the entry's value, and the entry is
                // written back marked valid.
                var cna_mf_array_value = CnaValueArray[cam_no].MatrixSelectSrc1;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MatrixSelectSrc1 = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MatrixSelectSrc1 = CnaValueArray[cam_no].MatrixSelectSrc1.Valid(false);

            // Each return is fetched again into the same variable. Every branch either stores the
            // new array or marks the entry invalid, so one return's list is never written to
            // another return's entry.
            mf_value_array = GetRssStatusNameByRssType(ReturnSettingStatusType.RSS_RETURN2);

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MatrixSelectSrc2;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MatrixSelectSrc2 = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MatrixSelectSrc2 = CnaValueArray[cam_no].MatrixSelectSrc2.Valid(false);

            // A null for one return does not affect the others; the third and fourth returns are
            // handled the same way.
            mf_value_array = GetRssStatusNameByRssType(ReturnSettingStatusType.RSS_RETURN3);

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MatrixSelectSrc3;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MatrixSelectSrc3 = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MatrixSelectSrc3 = CnaValueArray[cam_no].MatrixSelectSrc3.Valid(false);

            mf_value_array = GetRssStatusNameByRssType(ReturnSettingStatusType.RSS_RETURN4);

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MatrixSelectSrc4;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MatrixSelectSrc4 = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MatrixSelectSrc4 = CnaValueArray[cam_no].MatrixSelectSrc4.Valid(false);
        }

        /// <summary>
        /// Refreshes the module-name entries of slot cam_no for system status, camera transmit and
        /// outputs 1 to 16. When new_ver is true, every entry uses the newer MFN lookup. When it is
        /// false, only system status and outputs 1 to 3 have an older MF lookup, and camera
        /// transmit and outputs 4 to 16 are always marked invalid.
        /// </summary>
        private void UpdateMfModuleName(int cam_no, bool new_ver)
        {
            string module_name = string.Empty;

            // new_ver decides which enum and which lookup method are used; both paths feed the
            // same entry.
            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_SYSTEM_STATUS);
            else
                module_name = GetMfModuleName(MultiFormatStatusType.MF_SYSTEM_STATUS);

            // An empty or null name marks the entry invalid, so a lookup that finds nothing does
            // not leave an old name flagged as valid.
            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfSystemModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfSystemModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfSystemModuleName = CnaValueArray[cam_no].MfSystemModuleName.Valid(false);

            // Resetting the name before every block matters. The camera transmit block has no
            // older lookup, so without this reset it would store the system module name when
            // new_ver is false.
            module_name = string.Empty;

            // Camera transmit has only the newer lookup; with new_ver false, the name stays empty
            // and the entry is marked invalid.
            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_CAMERA_TRANSMIT);

            // The same test applies whichever lookup ran, so an empty result from either one marks
            // the entry invalid.
            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfCameraTransmitModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfCameraTransmitModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfCameraTransmitModuleName = CnaValueArray[cam_no].MfCameraTransmitModuleName.Valid(false);

            // Outputs 1 to 3 again have both lookups, chosen by new_ver in the same way as for
            // system status.
            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT1_STATUS);
            else
                module_name = GetMfModuleName(MultiFormatStatusType.MF_OUTPUT1_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput1ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput1ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput1ModuleName = CnaValueArray[cam_no].MfOutput1ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT2_STATUS);
            else
                module_name = GetMfModuleName(MultiFormatStatusType.MF_OUTPUT2_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput2ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput2ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput2ModuleName = CnaValueArray[cam_no].MfOutput2ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT3_STATUS);
            else
                module_name = GetMfModuleName(MultiFormatStatusType.MF_OUTPUT3_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput3ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput3ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput3ModuleName = CnaValueArray[cam_no].MfOutput3ModuleName.Valid(false);

            // From output 4 on, this reset is the only thing that keeps output 3's name from being
            // stored under output 4 when new_ver is false.
            module_name = string.Empty;

            // Outputs 4 to 16 are looked up only with the newer MFN lookup.
            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT4_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput4ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput4ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput4ModuleName = CnaValueArray[cam_no].MfOutput4ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT5_STATUS);

            // With new_ver false, module_name here is still the empty string set above, so this
            // entry is always marked invalid in that case.
            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput5ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput5ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput5ModuleName = CnaValueArray[cam_no].MfOutput5ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT6_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput6ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput6ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput6ModuleName = CnaValueArray[cam_no].MfOutput6ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT7_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput7ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput7ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput7ModuleName = CnaValueArray[cam_no].MfOutput7ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT8_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput8ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput8ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput8ModuleName = CnaValueArray[cam_no].MfOutput8ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT9_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput9ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput9ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput9ModuleName = CnaValueArray[cam_no].MfOutput9ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT10_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput10ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput10ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput10ModuleName = CnaValueArray[cam_no].MfOutput10ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT11_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput11ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput11ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput11ModuleName = CnaValueArray[cam_no].MfOutput11ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT12_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput12ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput12ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput12ModuleName = CnaValueArray[cam_no].MfOutput12ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT13_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput13ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput13ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput13ModuleName = CnaValueArray[cam_no].MfOutput13ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT14_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput14ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput14ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput14ModuleName = CnaValueArray[cam_no].MfOutput14ModuleName.Valid(false);

            module_name = string.Empty;

            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT15_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput15ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput15ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput15ModuleName = CnaValueArray[cam_no].MfOutput15ModuleName.Valid(false);

            module_name = string.Empty;

            // Output 16 is the last output this method refreshes.
            if (new_ver)
                module_name = GetMfnModuleName(MultiFormatNewStatusType.MFN_OUTPUT16_STATUS);

            if (!string.IsNullOrEmpty(module_name))
            {
                var cna_str = CnaValueArray[cam_no].MfOutput16ModuleName;
                cna_str.m_value = module_name;
                cna_str.m_valid = true;
                CnaValueArray[cam_no].MfOutput16ModuleName = cna_str;
            }
            else
                CnaValueArray[cam_no].MfOutput16ModuleName = CnaValueArray[cam_no].MfOutput16ModuleName.Valid(false);
        }

        /// <summary>
        /// Builds the list of selectable formats for one multi-format status type. type is passed
        /// as an object so one method can serve both enums. A boxed MultiFormatNewStatusType takes
        /// the MFN lookups, and any other value is unboxed as MultiFormatStatusType for the MF
        /// lookups, so callers pass one of these two enum types.
        /// </summary>
        private MultiFormatValue[] GetMfEnableFormat(System.Object type, int cam_no)
        {
            // STAT_EOF is what the lookups receive when the frequency flag below is not valid.
            OnOffStat onoff = OnOffStat.STAT_EOF;
            List<MultiFormatValue> mf_value_list = new List<MultiFormatValue>();

            // The camera's CcuBcSystemFreq1000 entry feeds every name and permission lookup: true
            // gives STAT_ON and false gives STAT_OFF. The same status type can therefore yield
            // different names or permissions depending on that setting.
            if (CnaValueArray[cam_no].CcuBcSystemFreq1000.m_valid)
                onoff = CnaValueArray[cam_no].CcuBcSystemFreq1000.m_value ? OnOffStat.STAT_ON : OnOffStat.STAT_OFF;

            // The test compares the exact runtime type of the boxed argument.
            if (type.GetType() == typeof(MultiFormatNewStatusType)) 
            {
                // The count, names and permissions all come from the same MFN type, so each item's
                // m_num equals its array index, as in GetRssStatusNameByRssType.
                int num_of_mf = GetNumOfMfnStatus((MultiFormatNewStatusType)type);

                for (int i = 0; i < num_of_mf; i++)
                {
                    // The local struct must have all three fields assigned before it is added,
                    // because C# requires an unassigned local struct to be fully assigned before
                    // use.
                    MultiFormatValue data;
                    data.m_num = i;
                    data.m_name = GetMfnStatusName((MultiFormatNewStatusType)type, i, onoff);
                    data.m_permission = GetMfnStatusPermission((MultiFormatNewStatusType)type, i, onoff);
                    mf_value_list.Add(data);
                }
            }
            else
            {
                // The older lookups receive the same onoff value and build the list in the same
                // way.
                int num_of_mf = GetNumOfMfStatus((MultiFormatStatusType)type);

                for (int i = 0; i < num_of_mf; i++)
                {
                    MultiFormatValue data;
                    data.m_num = i;
                    data.m_name = GetMfStatusName((MultiFormatStatusType)type, i, onoff);
                    data.m_permission = GetMfStatusPermission((MultiFormatStatusType)type, i, onoff);
                    mf_value_list.Add(data);
                }
            }

            // No formats yields null rather than an empty array, and UpdateMfEnableFormat turns
            // that null into an invalid entry.
            if (mf_value_list.Count() <= 0)
                return null;

            return mf_value_list.ToArray();
        }

        /// <summary>
        /// Refreshes the selectable-format entries of slot cam_no for system status, camera
        /// transmit and outputs 1 to 16. It follows the same new_ver split as UpdateMfModuleName:
        /// the older path covers only system status and outputs 1 to 3.
        /// </summary>
        private void UpdateMfEnableFormat(int cam_no, bool new_ver)
        {
            MultiFormatValue[] mf_value_array = null;

            // Each call to GetMfEnableFormat reads this camera's CcuBcSystemFreq1000 entry again,
            // so the lists reflect that entry as it stands when this method runs.
            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_SYSTEM_STATUS, cam_no);
            else
                mf_value_array = GetMfEnableFormat(MultiFormatStatusType.MF_SYSTEM_STATUS, cam_no);

            // A non-null array replaces the entry's value and marks it valid; a null one stores
            // the entry's Valid(false) form.
            if(mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfSystemEnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfSystemEnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfSystemEnableFormat = CnaValueArray[cam_no].MfSystemEnableFormat.Valid(false);

            // Camera transmit has no older lookup, so the array is set to null explicitly. This
            // also drops the system array left from the block above, which would otherwise be
            // stored under camera transmit.
            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_CAMERA_TRANSMIT, cam_no);
            else
                mf_value_array = null;

            if(mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfCameraTransmitEnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfCameraTransmitEnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfCameraTransmitEnableFormat = CnaValueArray[cam_no].MfCameraTransmitEnableFormat.Valid(false);

            // For outputs 1 to 3 with new_ver false, MultiFormatStatusType values are passed and
            // reach the MF branch of GetMfEnableFormat.
            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT1_STATUS, cam_no);
            else
                mf_value_array = GetMfEnableFormat(MultiFormatStatusType.MF_OUTPUT1_STATUS, cam_no);

            if(mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput1EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput1EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput1EnableFormat = CnaValueArray[cam_no].MfOutput1EnableFormat.Valid(false);

            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT2_STATUS, cam_no);
            else
                mf_value_array = GetMfEnableFormat(MultiFormatStatusType.MF_OUTPUT2_STATUS, cam_no);

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput2EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput2EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput2EnableFormat = CnaValueArray[cam_no].MfOutput2EnableFormat.Valid(false);

            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT3_STATUS, cam_no);
            else
                mf_value_array = GetMfEnableFormat(MultiFormatStatusType.MF_OUTPUT3_STATUS, cam_no);

            if(mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput3EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput3EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput3EnableFormat = CnaValueArray[cam_no].MfOutput3EnableFormat.Valid(false);

            // From output 4 on, new_ver false always gives null and therefore an invalid entry.
            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT4_STATUS, cam_no);
            else
                mf_value_array = null;

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput4EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput4EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput4EnableFormat = CnaValueArray[cam_no].MfOutput4EnableFormat.Valid(false);

            // Each newer-only output assigns null in its else branch, so an array from an earlier
            // block cannot carry over when new_ver is false.
            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT5_STATUS, cam_no);
            else
                mf_value_array = null;

            if(mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput5EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput5EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput5EnableFormat = CnaValueArray[cam_no].MfOutput5EnableFormat.Valid(false);

            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT6_STATUS, cam_no);
            else
                mf_value_array = null;

            if(mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput6EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput6EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput6EnableFormat = CnaValueArray[cam_no].MfOutput6EnableFormat.Valid(false);

            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT7_STATUS, cam_no);
            else
                mf_value_array = null;

            if(mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput7EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput7EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput7EnableFormat = CnaValueArray[cam_no].MfOutput7EnableFormat.Valid(false);

            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT8_STATUS, cam_no);
            else
                mf_value_array = null;

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput8EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput8EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput8EnableFormat = CnaValueArray[cam_no].MfOutput8EnableFormat.Valid(false);

            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT9_STATUS, cam_no);
            else
                mf_value_array = null;

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput9EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput9EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput9EnableFormat = CnaValueArray[cam_no].MfOutput9EnableFormat.Valid(false);

            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT10_STATUS, cam_no);
            else
                mf_value_array = null;

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput10EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput10EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput10EnableFormat = CnaValueArray[cam_no].MfOutput10EnableFormat.Valid(false);

            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT11_STATUS, cam_no);
            else
                mf_value_array = null;

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput11EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput11EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput11EnableFormat = CnaValueArray[cam_no].MfOutput11EnableFormat.Valid(false);

            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT12_STATUS, cam_no);
            else
                mf_value_array = null;

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput12EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput12EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput12EnableFormat = CnaValueArray[cam_no].MfOutput12EnableFormat.Valid(false);

            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT13_STATUS, cam_no);
            else
                mf_value_array = null;

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput13EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput13EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput13EnableFormat = CnaValueArray[cam_no].MfOutput13EnableFormat.Valid(false);

            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT14_STATUS, cam_no);
            else
                mf_value_array = null;

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput14EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput14EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput14EnableFormat = CnaValueArray[cam_no].MfOutput14EnableFormat.Valid(false);

            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT15_STATUS, cam_no);
            else
                mf_value_array = null;

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput15EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput15EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput15EnableFormat = CnaValueArray[cam_no].MfOutput15EnableFormat.Valid(false);

            // Output 16 is the last entry this method updates, and it uses the same null check as
            // every other block.
            if (new_ver)
                mf_value_array = GetMfEnableFormat(MultiFormatNewStatusType.MFN_OUTPUT16_STATUS, cam_no);
            else
                mf_value_array = null;

            if (mf_value_array != null)
            {
                var cna_mf_array_value = CnaValueArray[cam_no].MfOutput16EnableFormat;
                cna_mf_array_value.m_value = mf_value_array;
                cna_mf_array_value.m_valid = true;
                CnaValueArray[cam_no].MfOutput16EnableFormat = cna_mf_array_value;
            }
            else
                CnaValueArray[cam_no].MfOutput16EnableFormat = CnaValueArray[cam_no].MfOutput16EnableFormat.Valid(false);
        }
    }
}
