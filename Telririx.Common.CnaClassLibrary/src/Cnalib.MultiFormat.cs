/*
 * Thin query layer over lower-level functions for the return-setting status (RSS) list and the old
 * (MF) and new (MFN) multi-format lists. Every method casts its enum arguments to int, passes them
 * straight down and converts the result back. Counts and current status stay int, names arrive as
 * unmanaged ANSI string pointers and are copied into managed strings, and permission codes are
 * cast to MultiFormatPermissionLevel. MF and MFN methods mirror each other, differing only in the
 * status-type enum and the function they call. Nothing is cached here, so each call is answered by
 * the lower layer.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Telririx.Common.CnaClassLibrary
{
    public partial class Cnalib : INotifyPropertyChanged
    {
        // リターン設定ステータス
        public int GetNumOfRssStatus(ReturnSettingStatusType type)
        {
            return get_num_of_RSS_status((int)type);
        }

        public int GetRssStatus(ReturnSettingStatusType type)
        {
            return get_RSS_status((int)type);
        }

        public string GetRssStatusName(ReturnSettingStatusType type, int num)
        {
            // PtrToStringAnsi copies the bytes up to the first zero into a new managed string, and
            // returns null if the lower layer hands back a zero pointer.
            return Marshal.PtrToStringAnsi(get_RSS_status_name((int)type, num));
        }

        public MultiFormatPermissionLevel GetRssStatusPermission(ReturnSettingStatusType type, int num)
        {
            // The cast does not check the code, so a number outside the enum still comes back as a
            // MultiFormatPermissionLevel value.
            return (MultiFormatPermissionLevel)get_RSS_status_permission((int)type, num);
        }

        // マルチフォーマット（旧: MF / 新: MFN）
        public string GetMfModuleName(MultiFormatStatusType type)
        {
            return Marshal.PtrToStringAnsi(get_MF_module_name((int)type));
        }

        public string GetMfnModuleName(MultiFormatNewStatusType type)
        {
            return Marshal.PtrToStringAnsi(get_MFN_module_name((int)type));
        }

        public int GetNumOfMfStatus(MultiFormatStatusType type, OnOffStat sys_stat = OnOffStat.STAT_EOF)
        {
            // When sys_stat is omitted, STAT_EOF is passed; only the two count methods have this
            // default, and the status, name and permission queries must be given one.
            return get_num_of_MF_status((int)type, (int)sys_stat);
        }

        public int GetNumOfMfnStatus(MultiFormatNewStatusType type, OnOffStat sys_stat = OnOffStat.STAT_EOF)
        {
            return get_num_of_MFN_status((int)type, (int)sys_stat);
        }

        public int GetMfStatus(MultiFormatStatusType type, OnOffStat sys_stat)
        {
            return get_MF_status((int)type, (int)sys_stat);
        }

        public int GetMfnStatus(MultiFormatNewStatusType type, OnOffStat sys_stat)
        {
            return get_MFN_status((int)type, (int)sys_stat);
        }

        public string GetMfStatusName(MultiFormatStatusType type, int num, OnOffStat sys_stat)
        {
            return Marshal.PtrToStringAnsi(get_MF_status_name((int)type, num, (int)sys_stat));
        }

        public string GetMfnStatusName(MultiFormatNewStatusType type, int num, OnOffStat sys_stat)
        {
            return Marshal.PtrToStringAnsi(get_MFN_status_name((int)type, num, (int)sys_stat));
        }

        public MultiFormatPermissionLevel GetMfStatusPermission(MultiFormatStatusType type, int num, OnOffStat sys_stat)
        {
            return (MultiFormatPermissionLevel)get_MF_status_permission((int)type, num, (int)sys_stat);
        }

        public MultiFormatPermissionLevel GetMfnStatusPermission(MultiFormatNewStatusType type, int num, OnOffStat sys_stat)
        {
            return (MultiFormatPermissionLevel)get_MFN_status_permission((int)type, num, (int)sys_stat);
        }

        public bool SelectMfItemFormat(MultiFormatStatusType type, int num, byte[] com)
        {
            // The com buffer and the lower layer's bool result both pass through unchanged; the
            // MFN variant below differs only in the enum and the function it calls.
            return select_mfm_item_format((int)type, num, com);
        }

        public bool SelectMfnItemFormat(MultiFormatNewStatusType type, int num, byte[] com)
        {
            return select_mfmn_item_format((int)type, num, com);
        }
    }
}
