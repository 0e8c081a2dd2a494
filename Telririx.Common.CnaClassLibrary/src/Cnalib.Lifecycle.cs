/*
 * Sets up and tears down this library's network session. InitCna saves the connection settings and
 * starts winsock, then creates and registers the callback delegates. It then pushes identity and
 * server values and maps the three CnsConnectionSetting values onto a network system mode plus a
 * bridge or MCS sub-mode. Last, it picks a default text pattern, starts five background threads
 * and sets m_enable. TermCna reverses the enable flag, the update-callback registration and
 * winsock. SendMfSelectCommand turns a list index into a multi-format status type that depends on
 * the format version, then forwards it to the matching select call.
 */
using System;
using System.Xml.Serialization;
using System.Timers;
using System.Threading;
using System.IO;
using System.ComponentModel;

namespace Telririx.Common.CnaClassLibrary
{
    /** @mainpage CNA DOTNET LIBRARY 
    * @subpage group_product_connection "Product connections"
    * @subpage group_monitoring_control "Monitoring/Control"
    * @subpage group_fileOperation  "File Operation"
    * @subpage group_development_information  "Development-Related Information"
    */

    public partial class Cnalib : INotifyPropertyChanged
    {
        /// <summary>
        /// Index 0 always selects the system status, whatever the version. Other indexes go through
        /// the mapping for the given version. An unmapped index or an unlisted version returns
        /// false with no select call; for example, index 1 with MFN_OLD_VER maps to MF_NO_STATUS
        /// and gives false.
        /// </summary>
        private bool SendMfSelectCommand(int index, MultiFormatVersionType ver, int data, byte[] com)
        {
            bool result = false;
            if (index == 0)
            {
                result = SelectMfItemFormat(MultiFormatStatusType.MF_SYSTEM_STATUS, data, com);
            }
            else if (ver == MultiFormatVersionType.MFN_OLD_VER)
            {
                MultiFormatStatusType mf_type = IndexToMfType(index);
                if (mf_type != MultiFormatStatusType.MF_NO_STATUS)
                {
                    result = SelectMfItemFormat(mf_type, data, com);
                }
            }
            else if (ver == MultiFormatVersionType.MFN_NEW_VER)
            {
                MultiFormatNewStatusType mfn_type = IndexToMfnType(index);
                if (mfn_type != MultiFormatNewStatusType.MFN_NO_STATUS)
                {
                    result = SelectMfnItemFormat(mfn_type, data, com);
                }
            }

            return result;
        }

        /// <summary>
        /// Only indexes 0, 2, 3 and 4 map to a status, so index 1 and anything else yields
        /// MF_NO_STATUS. For example, index 3 gives MF_OUTPUT2_STATUS.
        /// </summary>
        public static MultiFormatStatusType IndexToMfType(int index)
        {
            MultiFormatStatusType mf_type = MultiFormatStatusType.MF_NO_STATUS;
            switch (index)
            {
                case 0:
                    mf_type = MultiFormatStatusType.MF_SYSTEM_STATUS;
                    break;
                case 2:
                    mf_type = MultiFormatStatusType.MF_OUTPUT1_STATUS;
                    break;
                case 3:
                    mf_type = MultiFormatStatusType.MF_OUTPUT2_STATUS;
                    break;
                case 4:
                    mf_type = MultiFormatStatusType.MF_OUTPUT3_STATUS;
                    break;
                default:
                    break;
            }
            return mf_type;
        }

        public static MultiFormatNewStatusType IndexToMfnType(int index)
        {
            MultiFormatNewStatusType mfn_type = MultiFormatNewStatusType.MFN_NO_STATUS;
            // Indexes 0 to 17 are cast straight to the enum, so index 5 becomes the member whose
            // underlying value is 5. An index of -1 or 18 yields MFN_NO_STATUS.
            if (0 <= index && index <= 17)
            {
                mfn_type = (MultiFormatNewStatusType)index;
            }
            return mfn_type;
        }

        /// <summary>
        /// CNA の初期化
        /// </summary>
        public bool InitCna(UInt32 serial_no, CnsConnectionSetting cns_mode, CnsConnectionSetting con_mode, CnsConnectionSetting mc_mode,
                               string target_ip, string master_ip, int msu_no, string server_ip)
        {
            m_cns_mode = cns_mode;
            m_con_mode = con_mode;
            m_mc_mode = mc_mode;
            m_target_ip = target_ip;
            m_master_ip = master_ip;
            m_msu_no = msu_no;

            // If winsock setup fails, the method returns false before any callback, thread or
            // m_enable is set. The settings fields above have already been overwritten.
            if (init_winsock() == false)
            {
                return false;
            }

            // The delegates are kept in fields so they live as long as this instance.
            m_updateCallbackCnaProc = new UpdateCallBackCnaProc(_UpdateCallBackCnaProc);
            SetUpdateCallback();
            m_captCallbackCnaProc = new CaptCallBackCnaProc(_CaptCallBackCnaProc);

            set_SerialNo(serial_no);
            set_HostNumber(m_msu_no);
            set_DeviceType(DEFAULT_MSU);
            set_ServerIpAddr(server_ip);

            // Cns Conneciont Setting
            switch (m_cns_mode)
            {
                case CnsConnectionSetting.CNS_BRIDGE:
                    // Bridge mode always uses network system mode 1. Passive, and any unlisted
                    // con_mode, uses bridge mode 0 with no target IP. Active uses 1 and semi-auto
                    // uses 2, and only these two send m_target_ip.
                    switch (m_con_mode)
                    {
                        case CnsConnectionSetting.CNS_PASSIVE:
                        default:
                            set_NetworkSystemMode(1);
                            set_BridgeMode(0);
                            break;
                        case CnsConnectionSetting.CNS_ACTIVE:
                            set_NetworkSystemMode(1);
                            set_BridgeMode(1);
                            set_TargetIp(m_target_ip);
                            break;
                        case CnsConnectionSetting.CNS_SEMIAUTO:
                            set_NetworkSystemMode(1);
                            set_BridgeMode(2);
                            set_TargetIp(m_target_ip);
                            break;
                    }

                    break;

                case CnsConnectionSetting.CNS_MCS:
                default:
                    // Any cns_mode other than CNS_BRIDGE falls through to MCS, which uses network
                    // system mode 2. Master, and any unlisted mc_mode, uses MCS mode 1. Client
                    // uses 0 and is the only case that sends m_master_ip.
                    switch (m_mc_mode)
                    {
                        case CnsConnectionSetting.CNS_MASTER:
                        default:
                            set_NetworkSystemMode(2);
                            set_McsMode(1);
                            break;
                        case CnsConnectionSetting.CNS_CLIENT:
                            set_NetworkSystemMode(2);
                            set_McsMode(0);
                            set_MasterIp(m_master_ip);
                            break;
                    }

                    break;
            }

            SetKindOfTextData(KindOfCharcterPattern.CP_KIND_CCU_CBARS);

            // TASK を立ち上げます
            t_sendTextData_task = new Thread(new ThreadStart(_t_sendTextData));
            // Background threads do not keep the process alive once the foreground threads have
            // ended.
            t_sendTextData_task.IsBackground = true;
            t_sendTextData_task.Start();
            t_file_trans_task = new Thread(new ThreadStart(_t_file_trans));
            t_file_trans_task.IsBackground = true;
            t_file_trans_task.Start();
            t_manage_s700p_task = new Thread(new ThreadStart(_manage_s700p_task));
            t_manage_s700p_task.IsBackground = true;
            t_manage_s700p_task.Start();
            t_manage_s700ptp = new Thread(new ThreadStart(_manage_s700ptp));
            t_manage_s700ptp.IsBackground = true;
            t_manage_s700ptp.Start();
            t_manage_s700p_apl_task = new Thread(new ThreadStart(_manage_s700p_apl_task));
            t_manage_s700p_apl_task.IsBackground = true;
            t_manage_s700p_apl_task.Start();

            // The enable flag is set only after every thread has been started, so it is true only
            // after a full initialization.
            m_enable = true;

            return true;
        }

        /// <summary>
        /// CNAクローズ
        /// </summary>
        public void TermCna()
        {
            // The flag is cleared first, before the callback is unregistered and winsock is shut
            // down. The threads started by InitCna are not stopped here.
            m_enable = false;

            UnsetUpdateCallback();
            term_winsock();
        }
    }
}
