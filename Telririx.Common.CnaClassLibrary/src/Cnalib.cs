/*
 * Holds the public timing and limit constants, the private connection, timer, thread and status
 * fields, and the P/Invoke declarations through which the partial Cnalib class reaches the native
 * cnalib.dll. Every DllImport here names only an EntryPoint, so each one uses the default
 * settings: the Winapi calling convention, ANSI strings, and bool marshaled as a 4-byte Win32
 * BOOL. Most command imports follow one of a few shapes built from all and gall flags, a mod
 * number, a value and a byte[] com buffer, and they return a BOOL. request_file_receive and
 * request_file_send return an int, which is the type the other file-transfer imports take as their
 * index.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Threading;

namespace Telririx.Common.CnaClassLibrary
{
    //-----------------------------------------------------------------
    //      DLL includes Class
    //-----------------------------------------------------------------
    public partial class Cnalib : INotifyPropertyChanged
    {
        //-----------------------------------------------------------------
        //      DLL DEFINE
        //-----------------------------------------------------------------
        private const int CHU_SWITCH_ABS            = 33;
        private const int CHU_ANALOG_ABS            = 35;
        /// <summary>
        /// Within each unit family the analog value is always 2 above the switch value (33 to 35,
        /// 65 to 67, 97 to 99). The trimming value is 24 above analog (35 to 59, 67 to 91).
        /// Extended analog is 2 above trimming (59 to 61, 91 to 93).
        /// </summary>
        private const int CHU_ANALOG_TRIMMING_ABS   = 59;
        private const int CHU_EXT_ANALOG_ABS        = 61;
        /// <summary>
        /// Each CCU constant is the matching CHU constant plus 32: 33+32=65, 35+32=67, 59+32=91 and
        /// 61+32=93. The same offset separates DEFAULT_CHU (32) from DEFAULT_CCU (64), and each
        /// SWITCH_ABS value is one above its unit default (32+1=33, 64+1=65). The literals are
        /// written out rather than derived from each other, so nothing keeps these spacings if one
        /// value is edited.
        /// </summary>
        private const int CCU_SWITCH_ABS            = 65;
        private const int CCU_ANALOG_ABS            = 67;
        private const int CCU_ANALOG_TRIMMING_ABS   = 91;
        private const int CCU_EXT_ANALOG_ABS        = 93;
        /// <summary>
        /// The CNU pair repeats the offset once more: 65+32=97 and 67+32=99. CNU values therefore
        /// stand to CCU values as CCU values stand to CHU values.
        /// </summary>
        private const int CNU_SWITCH_ABS            = 97;
        private const int CNU_ANALOG_ABS            = 99;

        //パブリック定数定義
        public const int MAX_COMMAND_LENGTH = 60;
        
        /// <summary>
        /// These are plain int counts with no unit type, and only CAMPW_REPLY_WAIT_TIME's own
        /// comment names a unit (milliseconds). SEND_COMMAND_WAIT_TIME (18) is much shorter than
        /// the two reply waits after it. CAMSEL_REPLY_WAIT_TIME (100) is about 5.5 times as long,
        /// and CAMPW_REPLY_WAIT_TIME (300) is three times CAMSEL's.
        /// </summary>
        public const int SEND_COMMAND_WAIT_TIME = 18;
        /// <summary>
        /// CAMSEL_REPLY_WAIT_TIME shares its name stem with send_camsel_com, which takes only a
        /// camera number and returns a BOOL. Because the constant is public, callers outside this
        /// class can read the same value.
        /// </summary>
        public const int CAMSEL_REPLY_WAIT_TIME = 100;
        public const int CAMPW_REPLY_WAIT_TIME = 300; //20131108 リプライタイムアウト値300msに。(200->300)
        
        /// <summary>
        /// SCAN_INTERVAL_TIME and OPTLVL_SCAN_INTERVAL_TIME are both 22, but they are separate
        /// constants, so either can be retuned without moving the other. The OPTLVL and OVERVIEW
        /// groups each pair a short interval with a long intermission. With an interval of 22 and
        /// an intermission of 2000, about 90 intervals fit in one intermission (2000 / 22 ≈ 90.9).
        /// </summary>
        public const int SCAN_INTERVAL_TIME = 22;
        public const int OPTLVL_SCAN_INTERVAL_TIME = 22;
        public const int OPTLVL_SCAN_INTERMISSION_TIME = 2000;
        /// <summary>
        /// The OVERVIEW group runs slower than the OPTLVL group: its interval is 100 against 22,
        /// while both intermissions are 2000. OVERVIEW_REPLY_WAIT_TIME (3000) equals 30 overview
        /// intervals (30 × 100) and is 1000 more than the intermission.
        /// </summary>
        public const int OVERVIEW_SCAN_INTERVAL_TIME = 100;
        public const int OVERVIEW_SCAN_INTERMISSION_TIME = 2000;
        public const int OVERVIEW_REPLY_WAIT_TIME = 3000;
        /// <summary>
        /// OVERVIEW_DISPCTRL_INTERVAL_TIME (500) equals MIN_SCAN_TIME (500) and five overview scan
        /// intervals (5 × 100). RCPA_SCAN_TIME (100) equals the overview scan interval.
        /// </summary>
        public const int OVERVIEW_DISPCTRL_INTERVAL_TIME = 500;
        public const int MIN_SCAN_TIME = 500;
        public const int RCPA_SCAN_TIME = 100;
        /// <summary>
        /// The SNAP group's send interval (40) is a little longer than its scan interval (30). Its
        /// reply wait of 3000 matches OVERVIEW_REPLY_WAIT_TIME and equals 75 send intervals (75 ×
        /// 40) or 100 scan intervals (100 × 30).
        /// </summary>
        public const int SNAP_SCAN_INTERVAL_TIME = 30;
        public const int SNAP_SEND_INTERVAL_TIME = 40;
        public const int SNAP_REPLY_WAIT_TIME = 3000;
        /// <summary>
        /// DIAGNOSIS_SCAN_INTERVAL_TIME (10000) is the longest period here. It is ten times
        /// CALL_INTERVAL_TIME and TALLY_INTERVAL_TIME (1000 each) and five times the 2000
        /// intermissions. Its name stem matches send_ccu_diagnosis_req_com,
        /// send_chu_diagnosis_req_com and DIAGNOSIS_MAX_BOARD_NUM.
        /// </summary>
        public const int DIAGNOSIS_SCAN_INTERVAL_TIME = 10000;

        /// <summary>
        /// A const expression is evaluated once, so 1 * 1000 is simply the value 1000 wherever it
        /// is used. CALL and TALLY share that value but are separate names, so either can change
        /// alone.
        /// </summary>
        public const int CALL_INTERVAL_TIME = 1 * 1000;
        public const int TALLY_INTERVAL_TIME = 1 * 1000;

        /// <summary>
        /// TEXT_DATA_MAX_LEN (50) names the maximum length for text moved by send_text_data and
        /// get_text_data. Neither import takes a length. send_text_data passes an ANSI copy of a
        /// string. get_text_data fills a StringBuilder whose buffer size comes from its Capacity,
        /// so the caller must create it with a Capacity large enough for the longest text the
        /// native side writes.
        /// </summary>
        public const int TEXT_DATA_MAX_LEN = 50;

        /// <summary>
        /// BARS_CHAR_MAX_ROW (11) and BARS_CHAR_MAX_COL (22) describe a grid of 11 × 22 = 242
        /// character cells. The byte row parameters of send_bars_character_req_com and the
        /// text-data imports hold 0 to 255, so the parameter type does not stop an out-of-range
        /// row. These constants do not fix whether rows count from 0 (0..10) or from 1 (1..11).
        /// </summary>
        public const int BARS_CHAR_MAX_ROW = 11;
        public const int BARS_CHAR_MAX_COL = 22;

        /// <summary>
        /// DIAGNOSIS_MAX_BOARD_NUM (256) equals the number of distinct values a byte can take (0 to
        /// 255). An int loop from 0 to 255 inclusive visits exactly 256 boards.
        /// </summary>
        public const int DIAGNOSIS_MAX_BOARD_NUM = 256;

        /// <summary>
        /// The default unit numbers step 32, 64, 112, 144: CHU to CCU is 32, CCU to MSU is 48 and
        /// MSU to RCP is 32. All four fit in a byte, so they pass through byte-typed parameters
        /// without wrapping.
        /// </summary>
        public const int DEFAULT_CHU            = 32;
        public const int DEFAULT_CCU            = 64;
        public const int DEFAULT_MSU            = 112;
        public const int DEFAULT_RCP            = 144;

        /// <summary>
        /// Hue entries start at address 0 and saturation entries at 16, which leaves addresses 0 to
        /// 15 for hue before saturation begins. The send_matrix_hue_com and
        /// send_matrix_saturation_com imports take a byte phase next to an Int16 value, and
        /// m_matrix_phase is also a byte.
        /// </summary>
        public const int MATRIX_HUE_START_ADDR          = 0;
        public const int MATRIX_SATURATION_START_ADDR   = 16;

        /// <summary>
        /// The SD matrix keeps its own pair of start addresses with the same values (0 and 16).
        /// Because the names are separate, the SD layout can change without touching users of the
        /// other pair.
        /// </summary>
        public const int SD_MATRIX_HUE_START_ADDR       = 0;
        public const int SD_MATRIX_SATURATION_START_ADDR= 16;

        /// <summary>
        /// RCPA numbers run from DEFAULT_RCPA_MIN_NO (1) to DEFAULT_RCPA_MAX_NO (12), which is 12 -
        /// 1 + 1 = 12 numbers when counted inclusively. Because the range starts at 1, 0 lies
        /// outside it.
        /// </summary>
        public const int DEFAULT_RCPA_MIN_NO = 1;
        public const int DEFAULT_RCPA_MAX_NO = 12;

        /// <summary>
        /// NO_ASSIGN_CAMERA_NO names 0 as the camera number for no assignment. Camera numbers
        /// travel as int through set_cam_no, panel_assign_chg_request and _syscam_status_request,
        /// and as UInt16 through set_panel_assign_backup_table, so 0 fits each of them.
        /// </summary>
        public const int NO_ASSIGN_CAMERA_NO = 0;

        //接続設定・スキャンタイマー
        private CnsConnectionSetting m_con_mode;
        /// <summary>
        /// By default a DispatcherTimer uses the dispatcher of the thread that constructs it, and
        /// it raises Tick on that thread. A tick handler can therefore touch bound properties
        /// directly, but the UI waits while it runs. Ticks never overlap, because they are queued
        /// on that single thread.
        /// </summary>
        private DispatcherTimer m_cameraScanTimer;
        private bool m_rcpa_all_on;

        //コールバック関数登録時に使用するデリゲート変数
        private static UpdateCallBackCnaProc m_updateCallbackCnaProc;
        /// <summary>
        /// The delegate passed to set_update_callback or set_capt_callback is turned into a native
        /// function pointer, and the garbage collector does not count that pointer as a reference.
        /// Holding the delegate in these static fields keeps it reachable while the native library
        /// may still call back. If it were collected, the next callback would jump through a dead
        /// thunk and fail. Because the fields are static, each holds one delegate per process,
        /// shared by every Cnalib instance.
        /// </summary>
        private static CaptCallBackCnaProc m_captCallbackCnaProc;

        //スレッド
        private Thread t_manage_s700p_task;
        /// <summary>
        /// Each Thread field holds one managed thread. Several native entry points below take an
        /// IntPtr and return a uint, which is the Win32 thread-routine shape, and their names
        /// parallel these fields. A foreground thread keeps the process alive until its routine
        /// returns unless IsBackground is set before Start.
        /// </summary>
        private Thread t_manage_s700ptp;
        private Thread t_manage_s700p_apl_task;
        private Thread t_file_trans_task;
        private Thread t_sendTextData_task;

        //状態
        private bool m_enable;
        /// <summary>
        /// m_cameraCount is an int and reads 0 until something assigns it, as every int field does
        /// in a new instance.
        /// </summary>
        private int m_cameraCount;
        /// <summary>
        /// m_send_active_off, m_all_on and m_shutter_angle_on start false in a new instance.
        /// m_all_on and m_rcpa_all_on are distinct flags even though their names are alike, so
        /// setting one leaves the other as it was.
        /// </summary>
        private bool m_send_active_off;
        private bool m_all_on;
        private bool m_shutter_angle_on;
        /// <summary>
        /// Three phase bytes are kept, one per matrix family. m_matrix_phase matches
        /// send_matrix_phase_com, m_sd_matrix_phase matches send_SD_matrix_phase_com and
        /// m_ohb_matrix_phase matches send_OHB_matrix_phase_com, and each of those imports takes a
        /// byte. Each family's hue and saturation imports also take a byte phase, so a stored phase
        /// can be passed as-is. Keeping the three apart stops one family's phase from reaching
        /// another's commands.
        /// </summary>
        private byte m_matrix_phase;
        private byte m_sd_matrix_phase;
        private byte m_ohb_matrix_phase;
        /// <summary>
        /// Array fields start null, so m_cnaValueArray is null until it is assigned. Any code that
        /// indexes it before then throws NullReferenceException.
        /// </summary>
        private CnaValue[] m_cnaValueArray;
        //-----------------------------------------------------------------
        //      DLL Linked Class
        //-----------------------------------------------------------------
        [DllImport("cnalib.dll", EntryPoint = "check_install_key")]
        public static extern bool check_install_key(string seed, string inskey);

        /// <summary>
        /// init_winsock returns a BOOL, but term_winsock returns nothing, so start-up can report
        /// failure to the caller while teardown cannot. Neither takes arguments, so whatever they
        /// set up is held inside the native library rather than in this object.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "init_winsock")]
        private static extern bool init_winsock();

        [DllImport("cnalib.dll", EntryPoint = "term_winsock")]
        private static extern void term_winsock();

        /// <summary>
        /// The native library calls the registered delegate on whatever thread it is running, not
        /// on the dispatcher thread. A handler that changes bound state therefore has to hand the
        /// work to the Dispatcher. The marshaler builds the function pointer from the delegate
        /// type's own signature.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "set_update_callback")]
        private static extern void set_update_callback(UpdateCallBackCnaProc proc);

        [DllImport("cnalib.dll", EntryPoint = "set_capt_callback")]
        private static extern void set_capt_callback(CaptCallBackCnaProc proc);

        /// <summary>
        /// These entry points share the shape uint f(IntPtr), which matches a Win32 thread routine:
        /// one pointer argument and a 32-bit result. Passing IntPtr.Zero gives the routine a null
        /// pointer. Any other pointer must stay valid for as long as the routine reads it.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "manage_s700p_task")]
        private static extern uint manage_s700p_task(IntPtr arg);

        [DllImport("cnalib.dll", EntryPoint = "manage_s700ptp")]
        private static extern uint manage_s700ptp(IntPtr arg);

        /// <summary>
        /// watch_s700ptp_task and manage_s700ptp_timer have the same uint f(IntPtr) shape as the
        /// routines around them. Calling one directly blocks the calling thread until the native
        /// routine returns.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "watch_s700ptp_task")]
        private static extern uint watch_s700ptp_task(IntPtr arg);

        [DllImport("cnalib.dll", EntryPoint = "manage_s700ptp_timer")]
        private static extern uint manage_s700ptp_timer(IntPtr arg);

        [DllImport("cnalib.dll", EntryPoint = "manage_s700p_apl_task")]
        private static extern uint manage_s700p_apl_task(IntPtr arg);

        /// <summary>
        /// t_file_trans and t_sendTextData share their names with the t_file_trans_task and
        /// t_sendTextData_task fields. Like the other routines here, their uint result reaches a
        /// managed caller only once the call completes.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "t_file_trans")]
        private static extern uint t_file_trans(IntPtr arg);

        [DllImport("cnalib.dll", EntryPoint = "t_sendTextData")]
        private static extern uint t_sendTextData(IntPtr arg);

        /// <summary>
        /// The set_* configuration imports return void, so a rejected value cannot be detected
        /// through them. The int setters (set_McsMode, set_BridgeMode, set_HostNumber,
        /// set_DeviceType, set_NetworkSystemMode) pass a signed 32-bit value unchanged.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "set_McsMode")]
        private static extern void set_McsMode(int value);

        [DllImport("cnalib.dll", EntryPoint = "set_BridgeMode")]
        private static extern void set_BridgeMode(int value);

        [DllImport("cnalib.dll", EntryPoint = "set_HostNumber")]
        private static extern void set_HostNumber(int value);

        [DllImport("cnalib.dll", EntryPoint = "set_DeviceType")]
        private static extern void set_DeviceType(int value);

        /// <summary>
        /// set_SerialNo takes a ulong, marshaled as an unsigned 64-bit integer, so values up to
        /// 18,446,744,073,709,551,615 pass without truncation. A signed long must be cast
        /// explicitly before it can be passed, and an unchecked cast turns -1 into the maximum
        /// value.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "set_SerialNo")]
        private static extern void set_SerialNo(ulong value);

        /// <summary>
        /// With the default charset, a string parameter is copied into a temporary null-terminated
        /// ANSI buffer that is freed when the call returns. The native side therefore sees a char
        /// pointer that is valid only during the call. Characters outside the current ANSI code
        /// page are best-fit mapped or replaced, and a null string arrives as a null pointer.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "set_TargetIp")]
        private static extern void set_TargetIp(string value);

        [DllImport("cnalib.dll", EntryPoint = "set_MasterIp")]
        private static extern void set_MasterIp(string value);

        [DllImport("cnalib.dll", EntryPoint = "set_ServerIpAddr")]
        private static extern void set_ServerIpAddr(string value);

        [DllImport("cnalib.dll", EntryPoint = "set_NetworkSystemMode")]
        private static extern void set_NetworkSystemMode(int value);

        /// <summary>
        /// Unlike the void set_* imports above, set_cam_no returns an int the caller can check.
        /// get_cam_no reads the current number back with no argument.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "set_cam_no")]
        private static extern int set_cam_no(int no);

        [DllImport("cnalib.dll", EntryPoint = "get_cam_no")]
        private static extern int get_cam_no();

        /// <summary>
        /// The existence checks come in two forms. is_chu_exist and is_ccu_exist take no argument,
        /// while the _syscam variants take an explicit cam_no. Each returns a 4-byte BOOL, so any
        /// nonzero native value reads as true.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "is_chu_exist")]
        private static extern bool is_chu_exist();

        [DllImport("cnalib.dll", EntryPoint = "is_chu_exist_syscam")]
        private static extern bool is_chu_exist_syscam(int cam_no);

        [DllImport("cnalib.dll", EntryPoint = "is_ccu_exist")]
        private static extern bool is_ccu_exist();

        [DllImport("cnalib.dll", EntryPoint = "is_ccu_exist_syscam")]
        private static extern bool is_ccu_exist_syscam(int cam_no);

    // SEND COMMAND FUNCTION
        [DllImport("cnalib.dll", EntryPoint = "send_com")]
        private static extern bool send_com(byte[] com);

        /// <summary>
        /// send_com and set_all_ctrl_com take only a command buffer. A byte[] is blittable, so it
        /// is pinned and passed as a pointer to its first element, and the native code reads and
        /// writes it in place. No length is passed, so the array must already hold the whole
        /// command; MAX_COMMAND_LENGTH (60) is the public constant for the longest command.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "set_all_ctrl_com")]
        private static extern bool set_all_ctrl_com(byte[] com);

        /// <summary>
        /// panel_self_sgl_gp_request, panel_range_request, syscam_list_request and
        /// panel_list_request take no arguments. They hand back nothing beyond the BOOL result.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "panel_self_sgl_gp_request")]
        private static extern bool panel_self_sgl_gp_request();

        /// <summary>
        /// Among the range and list requests here, syscam_range_request is the only one that takes
        /// a flag. non_multi travels as a 4-byte BOOL.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "syscam_range_request")]
        private static extern bool syscam_range_request(bool non_multi);

        [DllImport("cnalib.dll", EntryPoint = "panel_range_request")]
        private static extern bool panel_range_request();

        /// <summary>
        /// _syscam_status_request and _panel_status_request pair a number with a com buffer. The
        /// buffer is pinned during the call, so anything the native side writes into it shows up in
        /// the caller's array afterwards. Only the elements that exist in the array can be reached.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "_syscam_status_request")]
        private static extern bool _syscam_status_request(int cam_no, byte[] com);

        [DllImport("cnalib.dll", EntryPoint = "syscam_list_request")]
        private static extern bool syscam_list_request();

        [DllImport("cnalib.dll", EntryPoint = "_panel_status_request")]
        private static extern bool _panel_status_request(int pnl_no, byte[] com);

        [DllImport("cnalib.dll", EntryPoint = "panel_list_request")]
        private static extern bool panel_list_request();

        /// <summary>
        /// set_panel_assign_backup_table takes UInt16 numbers, while panel_assign_chg_request takes
        /// int for the same pair, so a caller holding ints must cast. An unchecked cast wraps:
        /// cam_no 70000 becomes 70000 - 65536 = 4464, and -1 becomes 65535.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "set_panel_assign_backup_table")]
        private static extern bool set_panel_assign_backup_table(UInt16 pnl_no, UInt16 cam_no);

        [DllImport("cnalib.dll", EntryPoint = "panel_assign_chg_request")]
        private static extern bool panel_assign_chg_request(int pnl_no, int cam_no);

        /// <summary>
        /// pnl_gp_assign_reset_request resets one panel by number, and
        /// pnl_gp_assign_reset_all_request takes no arguments.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "pnl_gp_assign_reset_request")]
        private static extern bool pnl_gp_assign_reset_request(int pnl_no);

        [DllImport("cnalib.dll", EntryPoint = "pnl_gp_assign_reset_all_request")]
        private static extern bool pnl_gp_assign_reset_all_request();

        /// <summary>
        /// send_chufunc00 through 08 share one signature: all, mod, a data byte, a mask byte, a com
        /// buffer and gall. data and mask each hold 0 to 255. An int above 255 must be cast, and an
        /// unchecked cast keeps only the low 8 bits, so 300 becomes 300 - 256 = 44. all and gall
        /// are separate BOOLs, so swapping them still compiles.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_chufunc00_com")]
        private static extern bool send_chufunc00_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chufunc01_com")]
        private static extern bool send_chufunc01_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chufunc02_com")]
        private static extern bool send_chufunc02_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chufunc03_com")]
        private static extern bool send_chufunc03_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chufunc04_com")]
        private static extern bool send_chufunc04_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chufunc05_com")]
        private static extern bool send_chufunc05_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chufunc06_com")]
        private static extern bool send_chufunc06_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chufunc07_com")]
        private static extern bool send_chufunc07_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chufunc08_com")]
        private static extern bool send_chufunc08_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        /// <summary>
        /// The CCU function imports (send_ccufunc00, 01 and send_ccusdfunc01, 02, 03, 07) keep
        /// exactly the CHU function signature. Switching a call between a CHU and a CCU variant
        /// changes only the entry point.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_ccufunc00_com")]
        private static extern bool send_ccufunc00_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ccufunc01_com")]
        private static extern bool send_ccufunc01_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ccusdfunc01_com")]
        private static extern bool send_ccusdfunc01_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ccusdfunc02_com")]
        private static extern bool send_ccusdfunc02_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ccusdfunc03_com")]
        private static extern bool send_ccusdfunc03_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ccusdfunc07_com")]
        private static extern bool send_ccusdfunc07_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        /// <summary>
        /// The CCU and CHU mode imports (send_ccumode00, send_chumode00, 02, 03, 04 and
        /// send_chusystemmode00) use the same masked shape: all, mod, data, mask, com, gall.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_ccumode00_com")]
        private static extern bool send_ccumode00_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chumode00_com")]
        private static extern bool send_chumode00_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chumode02_com")]
        private static extern bool send_chumode02_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chumode03_com")]
        private static extern bool send_chumode03_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chumode04_com")]
        private static extern bool send_chumode04_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chusystemmode00_com")]
        private static extern bool send_chusystemmode00_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_chu_op_message_com and send_chu_op_indnorm00 through 08 drop the mask byte and take
        /// all, mod, one data byte, com and gall. Code copied from a masked import needs its mask
        /// argument removed. The compiler catches the argument-count mismatch, but not a swap of
        /// two byte arguments.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_message_com")]
        private static extern bool send_chu_op_message_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_indnorm00_com")]
        private static extern bool send_chu_op_indnorm00_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_indnorm01_com")]
        private static extern bool send_chu_op_indnorm01_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_indnorm02_com")]
        private static extern bool send_chu_op_indnorm02_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_indnorm03_com")]
        private static extern bool send_chu_op_indnorm03_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_indnorm04_com")]
        private static extern bool send_chu_op_indnorm04_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_indnorm05_com")]
        private static extern bool send_chu_op_indnorm05_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_indnorm06_com")]
        private static extern bool send_chu_op_indnorm06_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_indnorm07_com")]
        private static extern bool send_chu_op_indnorm07_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_indnorm08_com")]
        private static extern bool send_chu_op_indnorm08_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// The viewfinder display imports (send_chu_op_vfdisp00 to 04 and 09) return to the masked
        /// shape with both data and mask bytes. So do the indicator imports send_chu_op_ind00 and
        /// 01 and send_chu_op_vf_switch_com below.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_vfdisp00_com")]
        private static extern bool send_chu_op_vfdisp00_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_vfdisp01_com")]
        private static extern bool send_chu_op_vfdisp01_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_vfdisp02_com")]
        private static extern bool send_chu_op_vfdisp02_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_vfdisp03_com")]
        private static extern bool send_chu_op_vfdisp03_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_vfdisp04_com")]
        private static extern bool send_chu_op_vfdisp04_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_vfdisp09_com")]
        private static extern bool send_chu_op_vfdisp09_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_ind00_com")]
        private static extern bool send_chu_op_ind00_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_ind01_com")]
        private static extern bool send_chu_op_ind01_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_vf_switch_com")]
        private static extern bool send_chu_op_vf_switch_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_ccu_bc_system_mode_com is CCU-prefixed and send_chu_bc_format_mode_com is
        /// CHU-prefixed, yet both take the same masked byte arguments.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_ccu_bc_system_mode_com")]
        private static extern bool send_ccu_bc_system_mode_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_bc_format_mode_com")]
        private static extern bool send_chu_bc_format_mode_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skin_detail_ch_com")]
        private static extern bool send_skin_detail_ch_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skin_detail_gate_ch_com")]
        private static extern bool send_skin_detail_gate_ch_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_chutestsignal_swreq_com and send_campw_ctrl_swreq_com keep the masked shape.
        /// CAMPW_REPLY_WAIT_TIME (300) shares its name stem with the second.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_chutestsignal_swreq_com")]
        private static extern bool send_chutestsignal_swreq_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_campw_ctrl_swreq_com")]
        private static extern bool send_campw_ctrl_swreq_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        /// <summary>
        /// These request imports take only all, a com buffer and gall, with no mod and no value.
        /// The com array is the only channel for data in either direction. Because it is pinned,
        /// any bytes the native side writes are in it when the call returns.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_ext_model_code_req_com")]
        private static extern bool send_ext_model_code_req_com(bool all, 
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_model_name_req_com")]
        private static extern bool send_model_name_req_com(bool all, 
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ccu_camera_number_swreq_com")]
        private static extern bool send_ccu_camera_number_swreq_com(bool all,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_camera_number_swreq_com")]
        private static extern bool send_chu_camera_number_swreq_com(bool all,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_ccu_diagnosis_req_com and send_chu_diagnosis_req_com use the request shape.
        /// DIAGNOSIS_SCAN_INTERVAL_TIME and DIAGNOSIS_MAX_BOARD_NUM share their name stem.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_ccu_diagnosis_req_com")]
        private static extern bool send_ccu_diagnosis_req_com(bool all, 
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_diagnosis_req_com")]
        private static extern bool send_chu_diagnosis_req_com(bool all, 
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_flicker_reduce_com")]
        private static extern bool send_chu_flicker_reduce_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_alac_mode_com")]
        private static extern bool send_chu_alac_mode_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_assignable_com")]
        private static extern bool send_chu_assignable_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ccu_crop_display_com")]
        private static extern bool send_ccu_crop_display_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ccu_crop_control_com")]
        private static extern bool send_ccu_crop_control_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_character_ctrl_com")]
        private static extern bool send_character_ctrl_com(bool all, int mod, byte data, byte mask,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_ccu_multi_analog_status_req_com, send_chu_optical_level_req_com and
        /// send_ccu_optical_level_req_com use the request shape. OPTLVL_SCAN_INTERVAL_TIME and
        /// OPTLVL_SCAN_INTERMISSION_TIME share the optical-level stem.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_ccu_multi_analog_status_req_com")]
        private static extern bool send_ccu_multi_analog_status_req_com(bool all,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_optical_level_req_com")]
        private static extern bool send_chu_optical_level_req_com(bool all,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ccu_optical_level_req_com")]
        private static extern bool send_ccu_optical_level_req_com(bool all,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_auto_setup_req_com")]
        private static extern bool send_chu_auto_setup_req_com(bool all,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_system_serno_req_com, send_system_softver_req_com and send_op_hour_req_com add an
        /// int dst before the buffer. send_chu_op_hour_req_com leaves it out, so the two
        /// operating-hour imports cannot take the same argument list.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_system_serno_req_com")]
        private static extern bool send_system_serno_req_com(bool all, int dst,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_system_softver_req_com")]
        private static extern bool send_system_softver_req_com(bool all, int dst,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_op_hour_req_com")]
        private static extern bool send_op_hour_req_com(bool all, int dst,
            byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chu_op_hour_req_com")]
        private static extern bool send_chu_op_hour_req_com(bool all,
            byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ca_category_req_com")]
        private static extern bool send_ca_category_req_com(bool all,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_camsel_com takes only a camera number, with no all, gall or buffer.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_camsel_com")]
        private static extern bool send_camsel_com(int cam_no);
        
        /// <summary>
        /// send_panelActive_com, send_irismbActive_com, send_active_com, send_para_com and
        /// send_call_com each take one BOOL, marshaled as 0 for false and 1 for true.
        /// CALL_INTERVAL_TIME shares its stem with send_call_com, and m_send_active_off shares its
        /// stem with send_active_com.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_panelActive_com")]
        private static extern bool send_panelActive_com(bool onoff);

        [DllImport("cnalib.dll", EntryPoint = "send_irismbActive_com")]
        private static extern bool send_irismbActive_com(bool onoff);

        [DllImport("cnalib.dll", EntryPoint = "send_active_com")]
        private static extern bool send_active_com(bool onoff);

        [DllImport("cnalib.dll", EntryPoint = "send_para_com")]
        private static extern bool send_para_com(bool onoff);

        [DllImport("cnalib.dll", EntryPoint = "send_call_com")]
        private static extern bool send_call_com(bool onoff);

        /// <summary>
        /// The matrix select requests come in old-source, source and status forms, each taking only
        /// a com buffer. send_matrix_select_stat_com instead sets a status through an int type and
        /// an int num, both signed 32-bit values.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_matrix_select_old_src_req_com")]
        private static extern bool send_matrix_select_old_src_req_com(bool all,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_select_src_req_com")]
        private static extern bool send_matrix_select_src_req_com(bool all,
                                                        byte[] com, bool gall);


        [DllImport("cnalib.dll", EntryPoint = "send_matrix_select_stat_req_com")]
        private static extern bool send_matrix_select_stat_req_com(bool all,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_select_stat_com")]
        private static extern bool send_matrix_select_stat_com(bool all, int type, int num,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_matrix_aspect_com and send_matrix_letterbox_com put the data byte after an int type
        /// and before com. In most other imports the value follows mod directly.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_matrix_aspect_com")]
        private static extern bool send_matrix_aspect_com(bool all, int mod, int type,
                                                        byte data, byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_letterbox_com")]
        private static extern bool send_matrix_letterbox_com(bool all, int mod, int type,
                                                        byte data, byte[] com, bool gall);

        /// <summary>
        /// The black, white, flare, gamma, knee and similar level imports pass their value as
        /// Int16, a signed 16-bit integer from -32768 to 32767. A larger int needs a cast, and an
        /// unchecked cast wraps: 40000 becomes 40000 - 65536 = -25536, a negative level. Range
        /// checks therefore have to happen before the cast.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_black_R_com")]
        private static extern bool send_black_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_G_com")]
        private static extern bool send_black_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_B_com")]
        private static extern bool send_black_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_master_com")]
        private static extern bool send_black_master_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_black_abb_com takes a stat byte (0 to 255) and no mod. send_white_awb_com and
        /// send_mode_level_com have the same shape.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_black_abb_com")]
        private static extern bool send_black_abb_com(bool all, byte stat,
                                                        byte[] com, bool gall);

        /// <summary>
        /// Each panel_clear import takes no arguments and returns a BOOL. With no camera or value
        /// passed, any target it uses comes from state the native library already holds.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_black_panel_clear_com")]
        private static extern bool send_black_panel_clear_com();

        [DllImport("cnalib.dll", EntryPoint = "send_white_R_com")]
        private static extern bool send_white_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_G_com")]
        private static extern bool send_white_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_B_com")]
        private static extern bool send_white_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_master_com")]
        private static extern bool send_white_master_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// Colour temperature uses three Int16 setters, for balance, ctemp and ctemp_disp. Each has
        /// its own entry point with the usual all, mod, data, com, gall order.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_white_colortemp_balance_com")]
        private static extern bool send_white_colortemp_balance_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);
        [DllImport("cnalib.dll", EntryPoint = "send_white_colortemp_ctemp_com")]
        private static extern bool send_white_colortemp_ctemp_com(bool all, int mod, Int16 data,
                                                      byte[] com, bool gall);
        [DllImport("cnalib.dll", EntryPoint = "send_white_colortemp_ctemp_disp_com")]
        private static extern bool send_white_colortemp_ctemp_disp_com(bool all, int mod, Int16 data,
                                                      byte[] com, bool gall);

        /// <summary>
        /// send_white_awb_com takes a stat byte. send_white_atw_on_com is a toggle taking all, mod,
        /// a bool on_off and gall, and with no com buffer it returns nothing but its BOOL.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_white_awb_com")]
        private static extern bool send_white_awb_com(bool all, byte stat,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_atw_on_com")]
        private static extern bool send_white_atw_on_com(bool all, int mod, bool on_off,
                                                         bool gall);

        /// <summary>
        /// send_white_panel_clear_com and send_white_filetab_panel_clear_com are two distinct entry
        /// points with no arguments, and calling one from here does not call the other.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_white_panel_clear_com")]
        private static extern bool send_white_panel_clear_com();

        [DllImport("cnalib.dll", EntryPoint = "send_white_filetab_panel_clear_com")]
        private static extern bool send_white_filetab_panel_clear_com();

        /// <summary>
        /// The flare group repeats the R, G, B and master Int16 setters. It adds one toggle and one
        /// panel clear.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_flare_R_com")]
        private static extern bool send_flare_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_flare_G_com")]
        private static extern bool send_flare_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_flare_B_com")]
        private static extern bool send_flare_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_flare_master_com")]
        private static extern bool send_flare_master_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// The on/off imports (flare, detail, gamma, knee and many later ones) take all, mod, a
        /// bool on_off and gall, with no buffer. on_off sits where setters put their value. C# has
        /// no conversion from bool to Int16 or byte, so passing true where a level belongs will not
        /// compile.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_flare_on_com")]
        private static extern bool send_flare_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_flare_panel_clear_com")]
        private static extern bool send_flare_panel_clear_com();

        /// <summary>
        /// Detail has four separate toggles, for main, level dependence, knee aperture and fine
        /// detail. Each uses its own entry point with the on/off shape.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_detail_on_com")]
        private static extern bool send_detail_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_level_dep_on_com")]
        private static extern bool send_detail_level_dep_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_knee_aperture_on_com")]
        private static extern bool send_detail_knee_aperture_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_fine_detail_on_com")]
        private static extern bool send_detail_fine_detail_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        /// <summary>
        /// The detail value imports (level, limiter, crispening, level_dep, hv_ratio, frequency,
        /// mix_ratio, detail_comb, w_limiter, b_limiter, fine and knee_aperture) all use the Int16
        /// shape. The signed 16-bit range rule applies to each of them.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_detail_level_com")]
        private static extern bool send_detail_level_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_limiter_com")]
        private static extern bool send_detail_limiter_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_crispening_com")]
        private static extern bool send_detail_crispening_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_level_dep_com")]
        private static extern bool send_detail_level_dep_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_hv_ratio_com")]
        private static extern bool send_detail_hv_ratio_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_frequency_com")]
        private static extern bool send_detail_frequency_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_mix_ratio_com")]
        private static extern bool send_detail_mix_ratio_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_detail_comb_com")]
        private static extern bool send_detail_detail_comb_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_w_limiter_com")]
        private static extern bool send_detail_w_limiter_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_b_limiter_com")]
        private static extern bool send_detail_b_limiter_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_fine_com")]
        private static extern bool send_detail_fine_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);
        [DllImport("cnalib.dll", EntryPoint = "send_detail_knee_aperture_com")]
        private static extern bool send_detail_knee_aperture_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_detail_panel_clear_com")]
        private static extern bool send_detail_panel_clear_com();

        /// <summary>
        /// Skin detail has three channels, 1 to 3, and each channel has its own level, phase, width
        /// and saturation import: four values times three channels makes twelve Int16 setters. The
        /// channel is part of the entry point name, not an argument, so choosing a channel at run
        /// time means choosing among the imports.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_skindetail1_level_com")]
        private static extern bool send_skindetail1_level_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail2_level_com")]
        private static extern bool send_skindetail2_level_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail3_level_com")]
        private static extern bool send_skindetail3_level_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);
            
        [DllImport("cnalib.dll", EntryPoint = "send_skindetail1_phase_com")]
        private static extern bool send_skindetail1_phase_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail2_phase_com")]
        private static extern bool send_skindetail2_phase_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail3_phase_com")]
        private static extern bool send_skindetail3_phase_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail1_width_com")]
        private static extern bool send_skindetail1_width_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail2_width_com")]
        private static extern bool send_skindetail2_width_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail3_width_com")]
        private static extern bool send_skindetail3_width_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail1_saturation_com")]
        private static extern bool send_skindetail1_saturation_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail2_saturation_com")]
        private static extern bool send_skindetail2_saturation_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail3_saturation_com")]
        private static extern bool send_skindetail3_saturation_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// The auto-hue imports take a stat byte per channel with no mod. The gate channel toggles
        /// that follow take only all, onoff and gall, with neither mod nor buffer, which is the
        /// narrowest toggle shape in the skin-detail group.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_skindetail1_auto_hue_ch_com")]
        private static extern bool send_skindetail1_auto_hue_ch_com(bool all, byte stat,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail2_auto_hue_ch_com")]
        private static extern bool send_skindetail2_auto_hue_ch_com(bool all, byte stat,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail3_auto_hue_ch_com")]
        private static extern bool send_skindetail3_auto_hue_ch_com(bool all, byte stat,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail1_gate_ch_on_com")]
        private static extern bool send_skindetail1_gate_ch_on_com(bool all, bool onoff,
                                                                   bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail2_gate_ch_on_com")]
        private static extern bool send_skindetail2_gate_ch_on_com(bool all, bool onoff,
                                                                   bool gall);
            
        [DllImport("cnalib.dll", EntryPoint = "send_skindetail3_gate_ch_on_com")]
        private static extern bool send_skindetail3_gate_ch_on_com(bool all, bool onoff,
                                                                   bool gall);
        /// <summary>
        /// The per-channel skin-detail toggles keep mod, unlike the gate toggles above.
        /// send_skindetail_skin_detail_on_com has no channel number in its name.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_skindetail1_skin_detail_ch_on_com")]
        private static extern bool send_skindetail1_skin_detail_ch_on_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail2_skin_detail_ch_on_com")]
        private static extern bool send_skindetail2_skin_detail_ch_on_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail3_skin_detail_ch_on_com")]
        private static extern bool send_skindetail3_skin_detail_ch_on_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail_skin_detail_on_com")]
        private static extern bool send_skindetail_skin_detail_on_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_skindetail_panel_clear_com")]
        private static extern bool send_skindetail_panel_clear_com();

        /// <summary>
        /// send_gamma_step_com takes a byte (0 to 255), while the gamma R, G, B and master imports
        /// take Int16, so each needs its own kind of cast.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_gamma_step_com")]
        private static extern bool send_gamma_step_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_gamma_R_com")]
        private static extern bool send_gamma_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_gamma_G_com")]
        private static extern bool send_gamma_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_gamma_B_com")]
        private static extern bool send_gamma_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_gamma_master_com")]
        private static extern bool send_gamma_master_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_gamma_on_com")]
        private static extern bool send_gamma_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_gamma_panel_clear_com")]
        private static extern bool send_gamma_panel_clear_com();

        /// <summary>
        /// Black gamma repeats the R, G, B, master and on/off set. It adds
        /// send_blackgamma_rgb_range_com, whose value is a byte rather than an Int16.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_blackgamma_R_com")]
        private static extern bool send_blackgamma_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_blackgamma_G_com")]
        private static extern bool send_blackgamma_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_blackgamma_B_com")]
        private static extern bool send_blackgamma_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_blackgamma_master_com")]
        private static extern bool send_blackgamma_master_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_blackgamma_on_com")]
        private static extern bool send_blackgamma_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_blackgamma_rgb_range_com")]
        private static extern bool send_blackgamma_rgb_range_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_blackgamma_panel_clear_com")]
        private static extern bool send_blackgamma_panel_clear_com();

        /// <summary>
        /// The knee group has two separate toggles, send_knee_max_on_com and send_knee_on_com. It
        /// also has point and slope setters for R, G, B and master, eight Int16 imports in all.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_knee_max_on_com")]
        private static extern bool send_knee_max_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_knee_on_com")]
        private static extern bool send_knee_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_knee_panel_clear_com")]
        private static extern bool send_knee_panel_clear_com();

        [DllImport("cnalib.dll", EntryPoint = "send_kneepoint_R_com")]
        private static extern bool send_kneepoint_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_kneepoint_G_com")]
        private static extern bool send_kneepoint_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_kneepoint_B_com")]
        private static extern bool send_kneepoint_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_kneepoint_master_com")]
        private static extern bool send_kneepoint_master_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_kneeslope_R_com")]
        private static extern bool send_kneeslope_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_kneeslope_G_com")]
        private static extern bool send_kneeslope_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_kneeslope_B_com")]
        private static extern bool send_kneeslope_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_kneeslope_master_com")]
        private static extern bool send_kneeslope_master_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// Auto knee adds two toggles (on and adaptive) and two Int16 values (point limit and
        /// slope). Knee saturation follows with one toggle and one Int16 value.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_autoknee_on_com")]
        private static extern bool send_autoknee_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_autoknee_point_limit_com")]
        private static extern bool send_autoknee_point_limit_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_autoknee_adaptive_on_com")]
        private static extern bool send_autoknee_adaptive_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_autoknee_slope_com")]
        private static extern bool send_autoknee_slope_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_kneesat_on_com")]
        private static extern bool send_kneesat_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_kneesat_com")]
        private static extern bool send_kneesat_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// The six matrix imports RG, GB, BR, RB, GR and BG cover every ordered pair of two
        /// different colours among R, G and B: 3 × 2 = 6. Each takes a single Int16 coefficient.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_matrix_RG_com")]
        private static extern bool send_matrix_RG_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_GB_com")]
        private static extern bool send_matrix_GB_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_BR_com")]
        private static extern bool send_matrix_BR_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_RB_com")]
        private static extern bool send_matrix_RB_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_GR_com")]
        private static extern bool send_matrix_GR_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_BG_com")]
        private static extern bool send_matrix_BG_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_matrix_phase_com takes the phase as a byte with no com buffer and returns only a
        /// BOOL. m_matrix_phase is a field of the same width.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_matrix_phase_com")]
        private static extern bool send_matrix_phase_com(bool all, int mod, byte data,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_gate_phase_com")]
        private static extern bool send_matrix_gate_phase_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_matrix_hue_com and send_matrix_saturation_com take a byte phase followed by an
        /// Int16 value, so each call addresses one phase. Swapping two variables fails to compile,
        /// since Int16 does not convert implicitly to byte. Small constants, however, would be
        /// accepted in either position.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_matrix_hue_com")]
        private static extern bool send_matrix_hue_com(bool all, int mod, byte phase,
                                                        Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_saturation_com")]
        private static extern bool send_matrix_saturation_com(bool all, int mod, byte phase,
                                                        Int16 data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_matrix_all_clear_com takes all and gall, while send_matrix_panel_clear_com takes
        /// nothing. They are two distinct clears with different argument lists.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_matrix_all_clear_com")]
        private static extern bool send_matrix_all_clear_com(bool all,  
                                                        bool gall);

        /// <summary>
        /// send_matrix_gate_on_com takes no mod and places the phase after onoff. The hue and
        /// saturation imports place phase right after mod instead.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_matrix_gate_on_com")]
        private static extern bool send_matrix_gate_on_com(bool all, bool onoff, byte phase,
                                                         bool gall);

        /// <summary>
        /// send_matrix_preset_matrix_com selects by a byte. The matrix mode toggles that follow
        /// (multi, preset, user and matrix on) share the on/off shape.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_matrix_preset_matrix_com")]
        private static extern bool send_matrix_preset_matrix_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_multi_matrix_on_com")]
        private static extern bool send_matrix_multi_matrix_on_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_preset_matrix_on_com")]
        private static extern bool send_matrix_preset_matrix_on_com(bool all, int mod, bool on_off,                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_user_matrix_on_com")]
        private static extern bool send_matrix_user_matrix_on_com(bool all, int mod, bool on_off,                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_matrix_on_com")]
        private static extern bool send_matrix_matrix_on_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_matrix_panel_clear_com")]
        private static extern bool send_matrix_panel_clear_com();

        /// <summary>
        /// V modulation saw repeats the R, G, B and master Int16 setters, with one toggle and one
        /// panel clear.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_vmodsaw_R_com")]
        private static extern bool send_vmodsaw_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_vmodsaw_G_com")]
        private static extern bool send_vmodsaw_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_vmodsaw_B_com")]
        private static extern bool send_vmodsaw_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_vmodsaw_master_com")]
        private static extern bool send_vmodsaw_master_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_vmodsaw_on_com")]
        private static extern bool send_vmodsaw_on_com(bool all, int mod, bool on_off,
                                                                                bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_vmodsaw_panel_clear_com")]
        private static extern bool send_vmodsaw_panel_clear_com();

        /// <summary>
        /// Saturation is split by unit: CCU and CHU each have an Int16 setter and a toggle. The
        /// same level sent to both goes through two separate entry points.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_CCU_saturation_com")]
        private static extern bool send_CCU_saturation_com(bool all, int mod, Int16 data,
            byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_CHU_saturation_com")]
        private static extern bool send_CHU_saturation_com(bool all, int mod, Int16 data,
            byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_CCU_saturation_on_com")]
        private static extern bool send_CCU_saturation_on_com(bool all, int mod, bool on_off,
           bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_CHU_saturation_on_com")]
        private static extern bool send_CHU_saturation_on_com(bool all, int mod, bool on_off,
            bool gall);

        /// <summary>
        /// The gamma table imports each take one byte: send_gammatable_type_com, and the standard,
        /// special, hyper and user table imports.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_gammatable_type_com")]
        private static extern bool send_gammatable_type_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_gammatable_standard_com")]
        private static extern bool send_gammatable_standard_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_gammatable_special_com")]
        private static extern bool send_gammatable_special_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_gammatable_hyper_com")]
        private static extern bool send_gammatable_hyper_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_gammatable_user_com")]
        private static extern bool send_gammatable_user_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// White clip repeats the R, G, B and master Int16 setters with one toggle and one panel
        /// clear. Low key saturation below takes its range as a byte and its level as an Int16.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_whiteclip_R_com")]
        private static extern bool send_whiteclip_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_whiteclip_G_com")]
        private static extern bool send_whiteclip_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_whiteclip_B_com")]
        private static extern bool send_whiteclip_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_whiteclip_master_com")]
        private static extern bool send_whiteclip_master_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_whiteclip_on_com")]
        private static extern bool send_whiteclip_on_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_whiteclip_panel_clear_com")]
        private static extern bool send_whiteclip_panel_clear_com();

        [DllImport("cnalib.dll", EntryPoint = "send_lowkeysat_on_com")]
        private static extern bool send_lowkeysat_on_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_lowkeysat_range_com")]
        private static extern bool send_lowkeysat_range_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_lowkeysat_level_com")]
        private static extern bool send_lowkeysat_level_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);
        /// <summary>
        /// Mono colour takes saturation and hue as Int16, plus one toggle and a panel clear.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_monocolor_saturation_com")]
        private static extern bool send_monocolor_saturation_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_monocolor_hue_com")]
        private static extern bool send_monocolor_hue_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_monocolor_on_com")]
        private static extern bool send_monocolor_on_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_monocolor_panel_clear_com")]
        private static extern bool send_monocolor_panel_clear_com();

        /// <summary>
        /// send_ccs_on_com and send_ns_on_com are toggles. CCS takes an Int16 level, while NS takes
        /// a byte level mode.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_ccs_on_com")]
        private static extern bool send_ccs_on_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ccs_level_com")]
        private static extern bool send_ccs_level_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ns_on_com")]
        private static extern bool send_ns_on_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_ns_level_mode_com")]
        private static extern bool send_ns_level_mode_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);


        /// <summary>
        /// The mode toggles cover camera power, viewfinder power, six test modes numbered 1 to 6,
        /// bars and close. Each has its own entry point with the on/off shape.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_mode_campw_on_com")]
        private static extern bool send_mode_campw_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_mode_vfpw_on_com")]
        private static extern bool send_mode_vfpw_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_mode_test1_on_com")]
        private static extern bool send_mode_test1_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_mode_test2_on_com")]
        private static extern bool send_mode_test2_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_mode_test3_on_com")]
        private static extern bool send_mode_test3_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_mode_test4_on_com")]
        private static extern bool send_mode_test4_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_mode_test5_on_com")]
        private static extern bool send_mode_test5_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_mode_test6_on_com")]
        private static extern bool send_mode_test6_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_mode_bars_on_com")]
        private static extern bool send_mode_bars_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_mode_close_on_com")]
        private static extern bool send_mode_close_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        /// <summary>
        /// send_mode_level_com takes a stat byte and no mod, like the black ABB and white AWB
        /// imports.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_mode_level_com")]
        private static extern bool send_mode_level_com(bool all, byte stat,
                                                        byte[] com, bool gall);

        /// <summary>
        /// The standard file imports pass file_no as a byte (0 to 255). Recall and store take the
        /// number directly, and recall_cancel takes none. The scene and lens file groups below
        /// repeat this set of recall, store, cancel, request and file-number calls.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_standard_recall_com")]
        private static extern bool send_standard_recall_com(bool all,
                                                        byte file_no, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_standard_store_com")]
        private static extern bool send_standard_store_com(bool all,
                                                        byte file_no, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_standard_recall_cancel_com")]
        private static extern bool send_standard_recall_cancel_com(bool all, bool gall);

        /// <summary>
        /// send_standard_request_com and send_standard_file_no_com pass a com buffer instead of a
        /// number, so any bytes the native side writes end up in that array.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_standard_request_com")]
        private static extern bool send_standard_request_com(bool all,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_standard_file_no_com")]
        private static extern bool send_standard_file_no_com(bool all,
                                                        byte[] com, bool gall);

        /// <summary>
        /// Master gain comes in two forms: send_gain_master_db_com takes an Int16 and
        /// send_gain_master_com takes a byte. The same gain cannot go to both without different
        /// casts.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_gain_master_db_com")]
        private static extern bool send_gain_master_db_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_gain_master_com")]
        private static extern bool send_gain_master_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// The ND and CC filters are chosen by a byte. Filter control and the 5600K filter are
        /// toggles.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_filter_nd_com")]
        private static extern bool send_filter_nd_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_filter_cc_com")]
        private static extern bool send_filter_cc_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_filter_ctrl_on_com")]
        private static extern bool send_filter_ctrl_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_filter_5600k_on_com")]
        private static extern bool send_filter_5600k_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        /// <summary>
        /// Iris takes an Int16 value, auto iris is a toggle, and iris has its own panel clear.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_iris_com")]
        private static extern bool send_iris_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_iris_auto_iris_on_com")]
        private static extern bool send_iris_auto_iris_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_iris_panel_clear_com")]
        private static extern bool send_iris_panel_clear_com();

        /// <summary>
        /// The lens extender and the digital extender each take a byte selection.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_lens_extender_com")]
        private static extern bool send_lens_extender_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_digital_extender_com")]
        private static extern bool send_digital_extender_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// Unlike the mod-carrying toggles above, the shutter toggles carry a com buffer after
        /// on_off. A call written for the plain toggle shape needs an extra array argument here.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_shutter_on_com")]
        private static extern bool send_shutter_on_com(bool all, int mod, bool on_off,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_shutter_sls_on_com")]
        private static extern bool send_shutter_sls_on_com(bool all, int mod, bool on_off,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_shutter_ecs_on_com")]
        private static extern bool send_shutter_ecs_on_com(bool all, int mod, bool on_off,
                                                        byte[] com, bool gall); 

        [DllImport("cnalib.dll", EntryPoint = "send_shutter_s_evs_on_com")]
        private static extern bool send_shutter_s_evs_on_com(bool all, int mod, bool on_off,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_shutter_sls_select_com and send_shutter_select_com each select by a byte. The ECS
        /// frequency and EVS data imports that follow take Int16.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_shutter_sls_select_com")]
        private static extern bool send_shutter_sls_select_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_shutter_select_com")]
        private static extern bool send_shutter_select_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_shutter_ecs_frequency_com")]
        private static extern bool send_shutter_ecs_frequency_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_shutter_evs_data_com")]
        private static extern bool send_shutter_evs_data_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_shutter_panel_clear_com")]
        private static extern bool send_shutter_panel_clear_com();

        /// <summary>
        /// The scene file group has the same request, file-number, recall, cancel and store set as
        /// the standard group, with file_no again a byte.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_scene_request_com")]
        private static extern bool send_scene_request_com(bool all,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_scene_file_no_com")]
        private static extern bool send_scene_file_no_com(bool all,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_scene_recall_com")]
        private static extern bool send_scene_recall_com(bool all,
                                                        byte file_no, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_scene_recall_cancel_com")]
        private static extern bool send_scene_recall_cancel_com(bool all, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_scene_store_com")]
        private static extern bool send_scene_store_com(bool all,
                                                        byte file_no, bool gall);

        /// <summary>
        /// send_all_preset_com takes no arguments and returns a BOOL.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_all_preset_com")]
        private static extern bool send_all_preset_com();

        /// <summary>
        /// request_file_receive and request_file_send share one parameter list: kind, obj_name and
        /// obj_no as bytes; no, size and cksum as UInt32; ext_target as UInt16; a byte[] p; and a
        /// Boolean cnu_trans. The array p is pinned only while the call runs. Afterwards the
        /// garbage collector may move or free it, so a pointer kept by the native side would no
        /// longer point at the array.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "request_file_receive")]
        private static extern int request_file_receive(byte kind, UInt32 no,
                                                        byte obj_name, byte obj_no,
                                                        UInt32 size, UInt32 cksum,
                                                        UInt16 ext_target, byte[] p,Boolean cnu_trans);

        /// <summary>
        /// size and cksum are unsigned 32-bit, so values up to 4,294,967,295 fit. A long length has
        /// to be checked before the cast, because an unchecked cast keeps only the low 32 bits.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "request_file_send")]
        private static extern int request_file_send(byte kind, UInt32 no,
                                                        byte obj_name, byte obj_no,
                                                        UInt32 size, UInt32 cksum,
                                                        UInt16 ext_target, byte[] p, Boolean cnu_trans);

        /// <summary>
        /// release_file_trans takes the int index from a request call and returns a BOOL. Among the
        /// file-transfer imports it is the one named for releasing a transfer.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "release_file_trans")]
        private static extern bool release_file_trans(int index);

        /// <summary>
        /// check_file_trans returns a Cnalib.FileTransStatus by value, and get_ft_percentage
        /// returns an int. Both take the same index, so progress can be polled through either.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "check_file_trans")]
        private static extern Cnalib.FileTransStatus check_file_trans(int index);

        [DllImport("cnalib.dll", EntryPoint = "get_ft_percentage")]
        private static extern int get_ft_percentage(int index);

        /// <summary>
        /// get_ft_data_size returns a UInt32, and get_ft_receive_data takes a buffer without a
        /// length, so buf must be sized from that size. A reported size of 1024 calls for at least
        /// new byte[1024] before the receive call.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "get_ft_data_size")]
        private static extern UInt32 get_ft_data_size(int index);

        [DllImport("cnalib.dll", EntryPoint = "get_ft_receive_data")]
        private static extern bool get_ft_receive_data(int index, byte[] buf);

        /// <summary>
        /// get_ext_target_code returns a UInt16 and fills com for the given index.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "get_ext_target_code")]
        private static extern UInt16 get_ext_target_code(int index, byte[] com);

        /// <summary>
        /// get_com_len maps a group byte to an int length. This gives the size of a command group,
        /// which the length-less com parameters cannot convey themselves.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "get_com_len")]
        private static extern int get_com_len(byte group);

        /// <summary>
        /// set_kind_of_text_data takes an int kind and returns an int.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "set_kind_of_text_data")]
        private static extern int set_kind_of_text_data(int kind);

        /// <summary>
        /// send_text_data passes func and kind, then row and column as bytes, then data as an ANSI
        /// copy that lasts only for the call. BARS_CHAR_MAX_ROW (11) and BARS_CHAR_MAX_COL (22)
        /// both fit in those bytes.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_text_data")]
        private static extern bool send_text_data(int func, int kind, byte row, byte column, String data);

        /// <summary>
        /// The marshaler passes the StringBuilder as an in/out ANSI buffer sized from its Capacity
        /// and copies the text back on return. The int result comes back separately from the text.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "get_text_data")]
        private static extern int get_text_data(int kind, byte row, StringBuilder strdata);
// 追加 2013.04.24 ------------------------------------ 
        [DllImport("cnalib.dll", EntryPoint = "send_atiris_level_com")]
        private static extern bool send_atiris_level_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// Auto iris adds level, APL ratio and gain P as Int16 values, a window pattern as a byte,
        /// and a panel clear.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_atiris_apl_ratio_com")]
        private static extern bool send_atiris_apl_ratio_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_atiris_gain_P_com")]
        private static extern bool send_atiris_gain_P_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_atiris_window_pattern_com")]
        private static extern bool send_atiris_window_pattern_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_atiris_panel_clear_com")]
        private static extern bool send_atiris_panel_clear_com();
//-------------------------------------------
        [DllImport("cnalib.dll", EntryPoint = "send_flreduct_on_com")]
        private static extern bool send_flreduct_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        /// <summary>
        /// send_flreduct_pw_freq_com takes a bool on_off in the toggle shape, so its setting is one
        /// of two states. Area and average mode take a byte, and gain master and offset master take
        /// an Int16.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_flreduct_pw_freq_com")]
        private static extern bool send_flreduct_pw_freq_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_flreduct_area_com")]
        private static extern bool send_flreduct_area_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_flreduct_average_mode_com")]
        private static extern bool send_flreduct_average_mode_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_flreduct_gain_master_com")]
        private static extern bool send_flreduct_gain_master_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_flreduct_offset_master_com")]
        private static extern bool send_flreduct_offset_master_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_flreduct_panel_clear_com")]
        private static extern bool send_flreduct_panel_clear_com();

///////////////////////

        [DllImport("cnalib.dll", EntryPoint = "send_SD_gamma_on_com")]
        private static extern bool send_SD_gamma_on_com(bool all, int mod, bool on_off,
                                                       bool gall);

        /// <summary>
        /// SD gamma has a toggle and a master gamma Int16 setter.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_SD_gamma_master_gamma_com")]
        private static extern bool send_SD_gamma_master_gamma_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_on_com")]
        private static extern bool send_SD_matrix_on_com(bool all, int mod, bool on_off,
                                                        bool gall);
        /// <summary>
        /// The SD preset and user matrix toggles spread their parameters over several lines but
        /// keep the on/off shape: all, mod, on_off, gall.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_preset_matrix_on_com")]
        private static extern bool send_SD_matrix_preset_matrix_on_com(bool all, 
                                                                       int mod, 
                                                                       bool on_off,
                                                                       bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_user_matrix_on_com")]
        private static extern bool send_SD_matrix_user_matrix_on_com(bool all, 
                                                                       int mod, 
                                                                       bool on_off,
                                                                       bool gall);

        /// <summary>
        /// The SD matrix names add a colour after the pair (RG_G, GB_B, BR_R, RB_B, GR_R, BG_G).
        /// Each still takes one Int16 coefficient, and together the six names cover the same six
        /// ordered colour pairs as the RG to BG set.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_RG_G_com")]
        private static extern bool send_SD_matrix_RG_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_GB_B_com")]
        private static extern bool send_SD_matrix_GB_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_BR_R_com")]
        private static extern bool send_SD_matrix_BR_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_RB_B_com")]
        private static extern bool send_SD_matrix_RB_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_GR_R_com")]
        private static extern bool send_SD_matrix_GR_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_BG_G_com")]
        private static extern bool send_SD_matrix_BG_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_multi_matrix_on_com")]
        private static extern bool send_SD_matrix_multi_matrix_on_com(bool all,
                                                         int mod,
                                                         bool on_off,
                                                         bool gall);

        /// <summary>
        /// send_SD_matrix_phase_com mirrors send_matrix_phase_com: a byte phase, no buffer, and
        /// m_sd_matrix_phase as the matching field. The SD hue and saturation calls take their own
        /// phase argument, so the phase must be passed on every such call.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_phase_com")]
        private static extern bool send_SD_matrix_phase_com(bool all,
                                                         int mod,
                                                         byte data,
                                                         bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_hue_com")]
        private static extern bool send_SD_matrix_hue_com(bool all,
                                                         int mod,
                                                         byte phase,
                                                         Int16 data,
                                                         byte[] com, 
                                                         bool gall);
        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_saturation_com")]
        private static extern bool send_SD_matrix_saturation_com(bool all,
                                                         int mod,
                                                         byte phase,
                                                         Int16 data,
                                                         byte[] com, 
                                                         bool gall);

        /// <summary>
        /// send_SD_matrix_all_clear_com takes all and gall, while send_SD_matrix_panel_clear_com
        /// takes nothing.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_all_clear_com")]
        private static extern bool send_SD_matrix_all_clear_com(bool all,  
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_matrix_panel_clear_com")]
        private static extern bool send_SD_matrix_panel_clear_com();

        /// <summary>
        /// SD detail has one toggle and nine Int16 setters (level, limiter, W limiter, B limiter,
        /// crispening, H detail HL ratio, HV ratio, level depend and comb), plus a panel clear.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_SD_detail_on_com")]
        private static extern bool send_SD_detail_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_detail_level_com")]
        private static extern bool send_SD_detail_level_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_detail_limiter_com")]
        private static extern bool send_SD_detail_limiter_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_detail_W_limiter_com")]
        private static extern bool send_SD_detail_W_limiter_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_detail_B_limiter_com")]
        private static extern bool send_SD_detail_B_limiter_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_detail_Crispening_com")]
        private static extern bool send_SD_detail_Crispening_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_detail_H_detail_HL_ratio_com")]
        private static extern bool send_SD_detail_H_detail_HL_ratio_com(bool all, int mod, 
                                                        Int16 data, byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_detail_HV_ratio_com")]
        private static extern bool send_SD_detail_HV_ratio_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_detail_level_depend_com")]
        private static extern bool send_SD_detail_level_depend_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_detail_comb_com")]
        private static extern bool send_SD_detail_comb_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_SD_detail_panel_clear_com")]
        private static extern bool send_SD_detail_panel_clear_com();

        /// <summary>
        /// Cross colour reduction has a toggle, two Int16 cancel values (level and coring) and a
        /// panel clear.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_crs_col_reduce_on_com")]
        private static extern bool send_crs_col_reduce_on_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_crs_col_reduce_cancel_level_com")]
        private static extern bool send_crs_col_reduce_cancel_level_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_crs_col_reduce_cancel_coring_com")]
        private static extern bool send_crs_col_reduce_cancel_coring_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_crs_col_panel_clear_com")]
        private static extern bool send_crs_col_panel_clear_com();

        /// <summary>
        /// White shading has an auto command that takes a data byte without mod. It then has twelve
        /// Int16 setters: H and V, each with saw and parabola, each for R, G and B (2 × 2 × 3 =
        /// 12).
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_auto_white_shading_com")]
        private static extern bool send_white_shd_auto_white_shading_com(bool all, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_H_saw_R_com")]
        private static extern bool send_white_shd_H_saw_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_H_saw_G_com")]
        private static extern bool send_white_shd_H_saw_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_H_saw_B_com")]
        private static extern bool send_white_shd_H_saw_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_H_para_R_com")]
        private static extern bool send_white_shd_H_para_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_H_para_G_com")]
        private static extern bool send_white_shd_H_para_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_H_para_B_com")]
        private static extern bool send_white_shd_H_para_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_V_saw_R_com")]
        private static extern bool send_white_shd_V_saw_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_V_saw_G_com")]
        private static extern bool send_white_shd_V_saw_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_V_saw_B_com")]
        private static extern bool send_white_shd_V_saw_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_V_para_R_com")]
        private static extern bool send_white_shd_V_para_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_V_para_G_com")]
        private static extern bool send_white_shd_V_para_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_V_para_B_com")]
        private static extern bool send_white_shd_V_para_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_shd_panel_clear_com")]
        private static extern bool send_white_shd_panel_clear_com();

        /// <summary>
        /// Black shading repeats the white shading layout exactly: an auto command taking a byte,
        /// twelve Int16 H/V saw/parabola setters for R, G and B, and a panel clear.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_auto_black_shading_com")]
        private static extern bool send_black_shd_auto_black_shading_com(bool all, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_H_saw_R_com")]
        private static extern bool send_black_shd_H_saw_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_H_saw_G_com")]
        private static extern bool send_black_shd_H_saw_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_H_saw_B_com")]
        private static extern bool send_black_shd_H_saw_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_H_para_R_com")]
        private static extern bool send_black_shd_H_para_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_H_para_G_com")]
        private static extern bool send_black_shd_H_para_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_H_para_B_com")]
        private static extern bool send_black_shd_H_para_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_V_saw_R_com")]
        private static extern bool send_black_shd_V_saw_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_V_saw_G_com")]
        private static extern bool send_black_shd_V_saw_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_V_saw_B_com")]
        private static extern bool send_black_shd_V_saw_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_V_para_R_com")]
        private static extern bool send_black_shd_V_para_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_V_para_G_com")]
        private static extern bool send_black_shd_V_para_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_V_para_B_com")]
        private static extern bool send_black_shd_V_para_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_shd_panel_clear_com")]
        private static extern bool send_black_shd_panel_clear_com();

// START: TELRIRIX・2CH
        [DllImport("cnalib.dll", EntryPoint = "send_black_set_R_com")]
        private static extern bool send_black_set_R_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// The black set R, G and B imports take Int16 and have their own panel clear. They are
        /// separate from the black R, G, B and master setters further up.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_black_set_G_com")]
        private static extern bool send_black_set_G_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_set_B_com")]
        private static extern bool send_black_set_B_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_black_set_panel_clear_com")]
        private static extern bool send_black_set_panel_clear_com();
// END: TELRIRIX・2CH   

// START:TELRIRIX/2014/03/24
        [DllImport("cnalib.dll", EntryPoint = "send_atw_speed_com")]
        private static extern bool send_atw_speed_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);
// END:TELRIRIX/2014/03/24
        
// OHB Matrix/Preディテール移動  2014.02.21 ============>
        [DllImport("cnalib.dll", EntryPoint = "send_OHB_matrix_correct_on_com")]
        private static extern bool send_OHB_matrix_correct_on_com(bool all, int mod, bool on_off, bool gall);

        /// <summary>
        /// The OHB matrix group follows the same layout as the send_matrix_* group: a correct-on
        /// toggle, six Int16 colour-pair coefficients, a byte phase, phase-addressed hue and
        /// saturation, an all clear and a panel clear.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_OHB_matrix_RG_com")]
        private static extern bool send_OHB_matrix_RG_com(bool all, int mod, Int16 data, byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_OHB_matrix_GB_com")]
        private static extern bool send_OHB_matrix_GB_com(bool all, int mod, Int16 data, byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_OHB_matrix_BR_com")]
        private static extern bool send_OHB_matrix_BR_com(bool all, int mod, Int16 data, byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_OHB_matrix_RB_com")]
        private static extern bool send_OHB_matrix_RB_com(bool all, int mod, Int16 data, byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_OHB_matrix_GR_com")]
        private static extern bool send_OHB_matrix_GR_com(bool all, int mod, Int16 data, byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_OHB_matrix_BG_com")]
        private static extern bool send_OHB_matrix_BG_com(bool all, int mod, Int16 data, byte[] com, bool gall);

        /// <summary>
        /// send_OHB_matrix_phase_com takes a byte and no buffer. m_ohb_matrix_phase is its
        /// byte-sized counterpart field.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_OHB_matrix_phase_com")]
        private static extern bool send_OHB_matrix_phase_com(bool all, int mod, byte data, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_OHB_matrix_hue_com")]
        private static extern bool send_OHB_matrix_hue_com(bool all, int mod, byte phase, Int16 data, byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_OHB_matrix_saturation_com")]
        private static extern bool send_OHB_matrix_saturation_com(bool all, int mod, byte phase, Int16 data, byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_OHB_matrix_all_clear_com")]
        private static extern bool send_OHB_matrix_all_clear_com(bool all, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_OHB_matrix_panel_clear_com")]
        private static extern bool send_OHB_matrix_panel_clear_com();
// <=============

        [DllImport("cnalib.dll", EntryPoint = "send_mic1_gain_select_com")]
        private static extern bool send_mic1_gain_select_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// Mic 1 and mic 2 gain each select by a byte through separate entry points.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_mic2_gain_select_com")]
        private static extern bool send_mic2_gain_select_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// send_alac_mode_com and send_alac_status_com are both on/off toggles.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_alac_mode_com")]
        private static extern bool send_alac_mode_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_alac_status_com")]
        private static extern bool send_alac_status_com(bool all, int mod, bool on_off,
                                                        bool gall);

        /// <summary>
        /// The phase imports take Int16 for H step, H coarse, H fine, SC and burst flag, followed
        /// by one panel clear.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_phase_H_step_com")]
        private static extern bool send_phase_H_step_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_phase_H_coarse_com")]
        private static extern bool send_phase_H_coarse_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_phase_H_fine_com")]
        private static extern bool send_phase_H_fine_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_phase_SC_com")]
        private static extern bool send_phase_SC_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);
                                                        
        [DllImport("cnalib.dll", EntryPoint = "send_phase_burst_flag_com")]
        private static extern bool send_phase_burst_flag_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);                                                        

        [DllImport("cnalib.dll", EntryPoint = "send_phase_panel_clear_com")]
        private static extern bool send_phase_panel_clear_com();       

        /// <summary>
        /// The monitor group has two toggles (4:3 marker and 4:3 mod), two Int16 values (gate
        /// marker and 4:3 mod level) and a panel clear.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_monitor_4_3_marker_on_com")]
        private static extern bool send_monitor_4_3_marker_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_monitor_4_3_mod_on_com")]
        private static extern bool send_monitor_4_3_mod_on_com(bool all, int mod, bool on_off, 
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_monitor_gate_marker_com")]
        private static extern bool send_monitor_gate_marker_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_monitor_4_3_mod_level_com")]
        private static extern bool send_monitor_4_3_mod_level_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);
                                                                                
        [DllImport("cnalib.dll", EntryPoint = "send_monitor_panel_clear_com")]
        private static extern bool send_monitor_panel_clear_com();

        /// <summary>
        /// The H and V interpolation coefficients are bytes. Letterbox mode is a byte and crop
        /// position is an Int16.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_interp_coeff_H_com")]
        private static extern bool send_interp_coeff_H_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_interp_coeff_V_com")]
        private static extern bool send_interp_coeff_V_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_aspect_letter_box_mode_com")]
        private static extern bool send_aspect_letter_box_mode_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_aspect_crop_position_com")]
        private static extern bool send_aspect_crop_position_com(bool all, int mod, Int16 data,
                                                        byte[] com, bool gall);

        /// <summary>
        /// The setup and RGB mode imports (white setup, gamma RGB, white RGB, white-gamma RGB, AWS
        /// and adaptive matrix) all use the on/off shape, so each call sets a two-state switch.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_white_setup_mode_com")]
        private static extern bool send_white_setup_mode_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_gamma_rgb_mode_com")]
        private static extern bool send_gamma_rgb_mode_com(bool all, int mod, bool on_off,
                                                        bool gall);
                                                        
        [DllImport("cnalib.dll", EntryPoint = "send_white_rgb_mode_com")]
        private static extern bool send_white_rgb_mode_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_white_gamma_rgb_mode_com")]
        private static extern bool send_white_gamma_rgb_mode_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_aws_mode_com")]
        private static extern bool send_aws_mode_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_adaptive_matrix_com")]
        private static extern bool send_adaptive_matrix_com(bool all, int mod, bool on_off,
                                                        bool gall);

        /// <summary>
        /// Fan mode, V detail creation mode, chroma bandwidth and gen lock mode each take a byte. V
        /// detail control, test2, 720p VSO and chroma on each take a bool.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_camera_fan_mode_com")]
        private static extern bool send_camera_fan_mode_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_v_detail_creation_mode_com")]
        private static extern bool send_v_detail_creation_mode_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);
    
        [DllImport("cnalib.dll", EntryPoint = "send_v_detail_ctrl_mode_com")]
        private static extern bool send_v_detail_ctrl_mode_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_test2_mode_com")]
        private static extern bool send_test2_mode_com(bool all, int mod, bool on_off,
                                                        bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_chroma_bw_mng_com")]
        private static extern bool send_chroma_bw_mng_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);
    
        [DllImport("cnalib.dll", EntryPoint = "send_vso_720p_mode_com")]
        private static extern bool send_vso_720p_mode_com(bool all, int mod, bool on_off,
                                                        bool gall);    

        [DllImport("cnalib.dll", EntryPoint = "send_gen_lock_mode_com")]
        private static extern bool send_gen_lock_mode_com(bool all, int mod, byte data,
                                                        byte[] com, bool gall);   
                                                        
        [DllImport("cnalib.dll", EntryPoint = "send_chroma_on_com")]
        private static extern bool send_chroma_on_com(bool all, int mod, bool on_off,
                                                        bool gall);          
    
        /// <summary>
        /// send_bars_character_on_com is a toggle. send_bars_character_req_com requests one row by
        /// a byte, and send_bars_character_size_req_com takes only the buffer. Requesting every row
        /// of an 11-row grid, one row per call, takes 11 calls.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_bars_character_on_com")]
        private static extern bool send_bars_character_on_com(bool all, int mod, bool on_off,
                                                        bool gall);   

        [DllImport("cnalib.dll", EntryPoint = "send_bars_character_req_com")]
        private static extern bool send_bars_character_req_com(bool all, byte row,
                                                        byte[] com, bool gall);   

        [DllImport("cnalib.dll", EntryPoint = "send_bars_character_size_req_com")]
        private static extern bool send_bars_character_size_req_com(bool all,
                                                        byte[] com, bool gall);   

        /// <summary>
        /// The RSS status imports take an int type. The name and permission lookups add an int num,
        /// so a count and an index travel as separate ints.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "get_num_of_RSS_status")]
        private static extern int get_num_of_RSS_status(int type);
                                                        
        [DllImport("cnalib.dll", EntryPoint = "get_RSS_status")]
        private static extern int get_RSS_status(int type);

        /// <summary>
        /// get_RSS_status_name returns IntPtr rather than string. For a string return type the
        /// marshaler frees the native buffer with CoTaskMemFree after copying it, and an IntPtr
        /// return leaves that buffer alone. The caller reads the text with Marshal.PtrToStringAnsi,
        /// which returns null for IntPtr.Zero.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "get_RSS_status_name")]
        private static extern IntPtr get_RSS_status_name (int type, int num);
                                                            
        [DllImport("cnalib.dll", EntryPoint = "get_RSS_status_permission")]
        private static extern int get_RSS_status_permission (int type, int num);     

        /// <summary>
        /// get_RSS_aspect_permission adds a bool valid after type and num, marshaled as a 4-byte
        /// BOOL.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "get_RSS_aspect_permission")]
        private static extern int get_RSS_aspect_permission(int type, int num, bool valid);
                                        
        /// <summary>
        /// send_CCU_MF_version_req_com uses the request shape: all, com and gall only.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_CCU_MF_version_req_com")]
        private static extern bool send_CCU_MF_version_req_com(bool all,
                                                        byte[] com, bool gall);

        /// <summary>
        /// get_MF_module_name and get_MFN_module_name return raw pointers like get_RSS_status_name,
        /// so the same IntPtr-to-string handling applies.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "get_MF_module_name")]
        private static extern IntPtr get_MF_module_name(int type);

        [DllImport("cnalib.dll", EntryPoint = "get_MFN_module_name")]
        private static extern IntPtr get_MFN_module_name(int type);
        
        /// <summary>
        /// The MF status imports take a sys_stat int in addition to type and num. Each MF import
        /// has an MFN twin with the identical parameter list.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "get_num_of_MF_status")]
        private static extern int get_num_of_MF_status(int type, int sys_stat);

        [DllImport("cnalib.dll", EntryPoint = "get_num_of_MFN_status")]
        private static extern int get_num_of_MFN_status(int type, int sys_stat);

        [DllImport("cnalib.dll", EntryPoint = "get_MF_status")]
        private static extern int get_MF_status(int type, int sys_stat);

        [DllImport("cnalib.dll", EntryPoint = "get_MFN_status")]
        private static extern int get_MFN_status(int type, int sys_stat);

        [DllImport("cnalib.dll", EntryPoint = "get_MF_status_name")]
        private static extern IntPtr get_MF_status_name (int type, int num, int sys_stat);

        [DllImport("cnalib.dll", EntryPoint = "get_MFN_status_name")]
        private static extern IntPtr get_MFN_status_name (int type, int num, int sys_stat);

        [DllImport("cnalib.dll", EntryPoint = "get_MF_status_permission")]
        private static extern int get_MF_status_permission(int type, int num, int sys_stat);     

        [DllImport("cnalib.dll", EntryPoint = "get_MFN_status_permission")]
        private static extern int get_MFN_status_permission(int type, int num, int sys_stat);     

        /// <summary>
        /// select_mfm_item_format and select_mfmn_item_format take type, num and a com buffer and
        /// return a BOOL. They have no all or gall flags.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "select_mfm_item_format")]
        private static extern bool select_mfm_item_format(int type, int num, byte[] com); 

        [DllImport("cnalib.dll", EntryPoint = "select_mfmn_item_format")]
        private static extern bool select_mfmn_item_format(int type, int num, byte[] com); 

        /// <summary>
        /// The viewfinder display toggles drop mod and keep a com buffer: all, on_off, com, gall.
        /// Each feature, from extender through talk, has its own entry point.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_extender_on_com")]
        private static extern bool send_vfdisp_extender_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_zoom_on_com")]
        private static extern bool send_vfdisp_zoom_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_zoom_disp_LR_com")]
        private static extern bool send_vfdisp_zoom_disp_LR_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_focus_on_com")]
        private static extern bool send_vfdisp_focus_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_nd_on_com")]
        private static extern bool send_vfdisp_nd_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_cc_on_com")]
        private static extern bool send_vfdisp_cc_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_5600k_on_com")]
        private static extern bool send_vfdisp_5600k_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_iris_on_com")]
        private static extern bool send_vfdisp_iris_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_white_on_com")]
        private static extern bool send_vfdisp_white_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_digital_extender_on_com")]
        private static extern bool send_vfdisp_digital_extender_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_gain_on_com")]
        private static extern bool send_vfdisp_gain_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_shutter_on_com")]
        private static extern bool send_vfdisp_shutter_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_battery_on_com")]
        private static extern bool send_vfdisp_battery_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_return_on_com")]
        private static extern bool send_vfdisp_return_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_talk_on_com")]
        private static extern bool send_vfdisp_talk_on_com(bool all, bool on_off, byte[] com, bool gall);
        
// START: TELRIRIX/2014/03/24
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_nd_on_com")]
        private static extern bool send_indicator_nd_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        /// <summary>
        /// The indicator toggles (ND, CC, white, 5600K, gain, shutter, fan, extender and format)
        /// use the same four-parameter shape as the viewfinder toggles.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_cc_on_com")]
        private static extern bool send_indicator_cc_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_white_on_com")]
        private static extern bool send_indicator_white_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_5600k_on_com")]
        private static extern bool send_indicator_5600k_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_gain_on_com")]
        private static extern bool send_indicator_gain_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_shutter_on_com")]
        private static extern bool send_indicator_shutter_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_fan_on_com")]
        private static extern bool send_indicator_fan_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_extender_on_com")]
        private static extern bool send_indicator_extender_on_com(bool all, bool on_off, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_format_on_com")]
        private static extern bool send_indicator_format_on_com(bool all, bool on_off, byte[] com, bool gall);
                                
        /// <summary>
        /// send_vfdisp_message_com and the indicator value imports take all, a data byte, com and
        /// gall, which is the toggle shape with the bool replaced by a byte. The nine indicator
        /// value imports match the nine indicator toggles one for one.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_vfdisp_message_com")]
        private static extern bool send_vfdisp_message_com(bool all, byte data, byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_indicator_nd_com")]
        private static extern bool send_indicator_nd_com(bool all, byte data, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_cc_com")]
        private static extern bool send_indicator_cc_com(bool all, byte data, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_white_com")]
        private static extern bool send_indicator_white_com(bool all, byte data, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_5600k_com")]
        private static extern bool send_indicator_5600k_com(bool all, byte data, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_gain_com")]
        private static extern bool send_indicator_gain_com(bool all, byte data, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_shutter_com")]
        private static extern bool send_indicator_shutter_com(bool all, byte data, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_fan_com")]
        private static extern bool send_indicator_fan_com(bool all, byte data, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_extender_com")]
        private static extern bool send_indicator_extender_com(bool all, byte data, byte[] com, bool gall);
        
        [DllImport("cnalib.dll", EntryPoint = "send_indicator_format_com")]
        private static extern bool send_indicator_format_com(bool all, byte data, byte[] com, bool gall);
// END: TELRIRIX/2014/03/24

        [DllImport("cnalib.dll", EntryPoint = "send_lens_request_com")]
        private static extern bool send_lens_request_com(bool all,
                                                        byte[] com, bool gall);

        /// <summary>
        /// The lens file group has the same request, file-number, recall, cancel and store set as
        /// the standard and scene groups.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_lens_file_no_com")]
        private static extern bool send_lens_file_no_com(bool all,
                                                        byte[] com, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_lens_recall_com")]
        private static extern bool send_lens_recall_com(bool all,
                                                        byte file_no, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_lens_recall_cancel_com")]
        private static extern bool send_lens_recall_cancel_com(bool all, bool gall);

        [DllImport("cnalib.dll", EntryPoint = "send_lens_store_com")]
        private static extern bool send_lens_store_com(bool all,
                                                        byte file_no, bool gall);

        /// <summary>
        /// send_lens_name_com passes file_name as a char[]. Under the default ANSI setting each
        /// char is converted to one byte, which makes the array non-blittable, so it is copied in
        /// rather than pinned. Changes made by the native side are not copied back, and chars
        /// outside the ANSI code page are best-fit mapped or replaced.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_lens_name_com")]
        private static extern bool send_lens_name_com(bool all, byte file_no,
                                        char[] file_name, byte[] com, bool gall);

        /// <summary>
        /// send_lens_name_len_req_com takes a file_no byte and a com buffer. The result is only a
        /// BOOL, so any length the native side writes can reach the caller only through that
        /// buffer.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_lens_name_len_req_com")]
        private static extern bool send_lens_name_len_req_com(bool all,
                                                      byte file_no, byte[] com, bool gall);
// START: TELRIRIX 2014/03/17
        [DllImport("cnalib.dll", EntryPoint = "send_ohb_store_com")]
        private static extern bool send_ohb_store_com(bool all,
                                                        byte file_no, bool gall);

        /// <summary>
        /// send_ohb_store_com and send_reference_store_com use the store shape of the standard,
        /// scene and lens groups: all, a byte file_no and gall.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_reference_store_com")]
        private static extern bool send_reference_store_com(bool all,
                                                        byte file_no, bool gall);
// END: TELRIRIX 2014/03/17

        [DllImport("cnalib.dll", EntryPoint = "send_preview_on_com")]
        private static extern bool send_preview_on_com(int mod, bool on_off, byte[] com);
        
        /// <summary>
        /// The preview and character-on imports take no all or gall flags, only mod, the on/off
        /// BOOL and a com buffer.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_preview_on_led_com")]
        private static extern bool send_preview_on_led_com(int mod, bool on_off, byte[] com);
        
        [DllImport("cnalib.dll", EntryPoint = "send_character_on_com")]
        private static extern bool send_character_on_com(int mod, bool on_off, byte[] com);

        /// <summary>
        /// send_character_display_page_com returns to the full value shape with a byte data value.
        /// It and send_character_ctrl_com are the character imports that carry all and gall.
        /// </summary>
        [DllImport("cnalib.dll", EntryPoint = "send_character_display_page_com")]
        private static extern bool send_character_display_page_com(bool all, int mod, byte data, byte[] com, bool gall);
    }

}
