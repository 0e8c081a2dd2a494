/*
 * Integer code tables for CCU use: auto-setup status codes, analog (AN) addresses, diagnostic
 * board ids, extended analog addresses and switch (SW) addresses. Many members are written as the
 * previous member plus an offset, so inserting, removing or renumbering one shifts every member
 * chained after it. Other members have literal values, and the gaps between them have no names.
 * The AN and SW tables each end with a size member of 256, one past the largest byte-sized address
 * 255. C# accepts two members with the same value without warning, so a shifted chain can silently
 * collide with a literal member.
 */
namespace Telririx.Common.CnaClassLibrary
{
    /// <summary>
    /// Values run 0 through 10 with no gaps, so any int from 0 to 10 maps onto exactly one member.
    /// </summary>
    public enum AutoSetupStatus : int
    {
        AUTO_STATUS_REQUEST = 0,  // ステータス要求
        AUTO_START = 1,			// 測定
        AUTO_BREAK = 2,			// 中断
        AUTO_OK = 3,				// 正常終了
        AUTO_NG = 4,				// 異常終了
        AUTO_EXECUTE = 5,			// 実行中
        AUTO_STANDBY = 6,			// 処理待ち
        AUTO_CANCEL_STANDBY = 7,  // 測定キャンセル待ち
        AUTO_RESET_STATUS = 8,	// 測定結果リセット
        AUTO_BUSY = 9,			// 測定不可
        AUTO_STATUS_END = 10,		// それ以外
    }
    public enum CCU_AN_Address : int
    {
        CCU_AN_CAMERA_Y_LEVEL = 0,
        /// <summary>
        /// Each member here is its predecessor plus one. For example, COMPONENT_B_Y_LEVEL is 0 + 11
        /// = 11 and PHASE_H_STEP ends the run at 27.
        /// </summary>
        CCU_AN_CAMERA_Y_BLACK = CCU_AN_Address.CCU_AN_CAMERA_Y_LEVEL + 1,
        CCU_AN_CAMERA_R_Y_LEVEL = CCU_AN_Address.CCU_AN_CAMERA_Y_BLACK + 1,
        CCU_AN_CAMERA_R_Y_BLACK = CCU_AN_Address.CCU_AN_CAMERA_R_Y_LEVEL + 1,
        CCU_AN_CAMERA_B_Y_LEVEL = CCU_AN_Address.CCU_AN_CAMERA_R_Y_BLACK + 1,
        CCU_AN_CAMERA_B_Y_BLACK = CCU_AN_Address.CCU_AN_CAMERA_B_Y_LEVEL + 1,
        CCU_AN_CONTRAST = CCU_AN_Address.CCU_AN_CAMERA_B_Y_BLACK + 1,
        CCU_AN_MONO_SATURATION = CCU_AN_Address.CCU_AN_CONTRAST + 1,
        CCU_AN_MONO_HUE = CCU_AN_Address.CCU_AN_MONO_SATURATION + 1,
        CCU_AN_SATURATION = CCU_AN_Address.CCU_AN_MONO_HUE + 1,
        CCU_AN_COMPONENT_R_Y_LEVEL = CCU_AN_Address.CCU_AN_SATURATION + 1,
        CCU_AN_COMPONENT_B_Y_LEVEL = CCU_AN_Address.CCU_AN_COMPONENT_R_Y_LEVEL + 1,	/*  11  */
        CCU_AN_COMPONENT_Y_LEVEL = CCU_AN_Address.CCU_AN_COMPONENT_B_Y_LEVEL + 1,
        CCU_AN_BURST_FLAG_PHASE = CCU_AN_Address.CCU_AN_COMPONENT_Y_LEVEL + 1,
        CCU_AN_ENC_CHROMA_LEVEL = CCU_AN_Address.CCU_AN_BURST_FLAG_PHASE + 1,      /*  14  */ //エンコードCHROMA.LEVEL
        CCU_AN_Q_V_LEVEL = CCU_AN_Address.CCU_AN_ENC_CHROMA_LEVEL + 1,
        CCU_AN_Q_V_BLACK = CCU_AN_Address.CCU_AN_Q_V_LEVEL + 1,
        CCU_AN_I_U_BLACK = CCU_AN_Address.CCU_AN_Q_V_BLACK + 1,
        CCU_AN_SC_QUAD = CCU_AN_Address.CCU_AN_I_U_BLACK + 1,		/*  18  */
        CCU_AN_ENC_Y_LEVEL = CCU_AN_Address.CCU_AN_SC_QUAD + 1,
        CCU_AN_NOTCH_FREQUENCY = CCU_AN_Address.CCU_AN_ENC_Y_LEVEL + 1,
        CCU_AN_NOTCH_LEVEL = CCU_AN_Address.CCU_AN_NOTCH_FREQUENCY + 1,
        CCU_AN_ENC_BURST_LEVEL = CCU_AN_Address.CCU_AN_NOTCH_LEVEL + 1,
        CCU_AN_ENC_SYNC_LEVEL = CCU_AN_Address.CCU_AN_ENC_BURST_LEVEL + 1,		/*  23 */
        CCU_AN_PHASE_SC = CCU_AN_Address.CCU_AN_ENC_SYNC_LEVEL + 1,
        CCU_AN_PHASE_H_COARSE = CCU_AN_Address.CCU_AN_PHASE_SC + 1,
        CCU_AN_PHASE_H_FINE = CCU_AN_Address.CCU_AN_PHASE_H_COARSE + 1,
        CCU_AN_PHASE_H_STEP = CCU_AN_Address.CCU_AN_PHASE_H_FINE + 1,		/*  27  */
        /// <summary>
        /// From here the values are literals. 28 to 30 have no member, and neither do 39, 48 to 49,
        /// 58 to 59, 68 to 69, 75, 77 to 79 and 86 to 95. Casting one of those ints to this enum
        /// gives an unnamed value.
        /// </summary>
        CCU_AN_SEQ_V_RESET = 31,
        CCU_AN_VBS_Y_LEVEL = 32,
        CCU_AN_VBS_Y_BLACK = 33,
        CCU_AN_Y_COMB_LEVEL = 34,
        CCU_AN_Y_COMB_CRISP = 35,
        CCU_AN_Y_BLACK = 36,
        CCU_AN_R_Y_BLACK = 37,
        CCU_AN_B_Y_BLACK = 38,
        CCU_AN_VBS_R_Y_LEVEL = 40,
        CCU_AN_VBS_R_Y_Black = 41,
        CCU_AN_VBS_B_Y_LEVEL = 42,
        CCU_AN_VBS_B_Y_Black = 43,
        /// <summary>
        /// Color-correct blocks A to F each hold four consecutive addresses in the order width,
        /// phase, hue, level. They start at 44, 50, 54, 60, 64 and 70, and A, E and F chain their
        /// last three members from the first.
        /// </summary>
        CCU_AN_COLOR_CORRECT_A_WIDTH = 44,			/*  44  */
        CCU_AN_COLOR_CORRECT_A_PHASE = CCU_AN_Address.CCU_AN_COLOR_CORRECT_A_WIDTH + 1,
        CCU_AN_COLOR_CORRECT_A_HUE = CCU_AN_Address.CCU_AN_COLOR_CORRECT_A_PHASE + 1,
        CCU_AN_COLOR_CORRECT_A_LEVEL = CCU_AN_Address.CCU_AN_COLOR_CORRECT_A_HUE + 1,		/*  47  */ //カラーコレクション A ゲイン
        /// <summary>
        /// B, C and D use literals instead of chaining, so moving B_WIDTH does not move the other B
        /// members.
        /// </summary>
        CCU_AN_COLOR_CORRECT_B_WIDTH = 50,
        CCU_AN_COLOR_CORRECT_B_PHASE = 51,
        CCU_AN_COLOR_CORRECT_B_HUE = 52,
        CCU_AN_COLOR_CORRECT_B_LEVEL = 53,
        CCU_AN_COLOR_CORRECT_C_WIDTH = 54,
        CCU_AN_COLOR_CORRECT_C_PHASE = 55,
        CCU_AN_COLOR_CORRECT_C_HUE = 56,
        CCU_AN_COLOR_CORRECT_C_LEVEL = 57,
        CCU_AN_COLOR_CORRECT_D_WIDTH = 60,
        CCU_AN_COLOR_CORRECT_D_PHASE = 61,
        CCU_AN_COLOR_CORRECT_D_HUE = 62,
        CCU_AN_COLOR_CORRECT_D_LEVEL = 63,			/*  63  */
        CCU_AN_COLOR_CORRECT_E_WIDTH = 64,
        /// <summary>
        /// E_WIDTH is 64, so this chain gives E_PHASE 65, E_HUE 66 and E_LEVEL 67.
        /// </summary>
        CCU_AN_COLOR_CORRECT_E_PHASE = CCU_AN_Address.CCU_AN_COLOR_CORRECT_E_WIDTH + 1,
        CCU_AN_COLOR_CORRECT_E_HUE = CCU_AN_Address.CCU_AN_COLOR_CORRECT_E_PHASE + 1,
        CCU_AN_COLOR_CORRECT_E_LEVEL = CCU_AN_Address.CCU_AN_COLOR_CORRECT_E_HUE + 1,		/*  67  */
        CCU_AN_COLOR_CORRECT_F_WIDTH = 70,
        /// <summary>
        /// F_WIDTH is 70, so the chain ends with F_LEVEL at 73. Y3_LEVEL at 74 sits right after it,
        /// and moving F_WIDTH up would make F_LEVEL collide with 74.
        /// </summary>
        CCU_AN_COLOR_CORRECT_F_PHASE = CCU_AN_Address.CCU_AN_COLOR_CORRECT_F_WIDTH + 1,
        CCU_AN_COLOR_CORRECT_F_HUE = CCU_AN_Address.CCU_AN_COLOR_CORRECT_F_PHASE + 1,
        CCU_AN_COLOR_CORRECT_F_LEVEL = CCU_AN_Address.CCU_AN_COLOR_CORRECT_F_HUE + 1,		/*  73  */
        CCU_AN_Y3_LEVEL = 74,
        CCU_AN_S1_LEVEL = 76,
        CCU_AN_SDI_Y_LEVEL = 80,
        CCU_AN_SDI_R_Y_LEVEL = 81,
        CCU_AN_SDI_B_Y_LEVEL = 82,
        CCU_AN_SDI_Y_BLACK = 83,
        CCU_AN_SDI_R_Y_BLACK = 84,
        CCU_AN_SDI_B_Y_BLACK = 85,							/*  85  */
        CCU_AN_WF_BASIC_LEVEL_DATA = 96,					/*  96  */ //WFレベルベース値調整
        CCU_AN_MENU_LEFT = 97,
        CCU_AN_MENU_CENTER = 98,
        CCU_AN_MENU_RIGHT = 99,
        CCU_AN_CROP_POSITION = 112,							/* 112  */
        CCU_AN_4_3_MODULATION = 113,
        CCU_AN_SKIN_GATE_LEVEL = 114,			              // シグナル描写時肌色のゲインを変更
        CCU_AN_LETTER_BOX_V_POSITION = 115,
        CCU_AN_TRIAX_CABLE_LENGTH = 128,					/* 128   */
        CCU_AN_SD_DETAIL_LIMITER = 140,						/* 140   */ //SD DETAIL リミット
        CCU_AN_SD_DETAIL_WHITE_LIMITER = 141,
        CCU_AN_SD_DETAIL_BLACK_LIMITER = 142,
        CCU_AN_SD_MASTER_GAMMA = 156,
        CCU_AN_SD_MATRIX_GR_R = 163,
        CCU_AN_SD_MATRIX_BR_R = 164,
        CCU_AN_SD_MATRIX_RG_G = 165,
        CCU_AN_SD_MATRIX_BG_G = 166,
        CCU_AN_SD_MATRIX_RB_B = 167,
        CCU_AN_SD_MATRIX_GB_B = 168,
        CCU_AN_SD_DETAIL_COMB = 176,
        CCU_AN_RETURN_PHASE = 192,
        CCU_AN_SD_DETAIL_LEVEL = 219,
        CCU_AN_SD_DETAIL_CRISPENING = 220,
        CCU_AN_SD_DETAIL_HV_RATIO = 222,
        CCU_AN_SD_DETAIL_FREQUENCY = 223,
        CCU_AN_SD_DETAIL_LEVEL_DEPEND = 224,
        CCU_AN_SD_DETAIL_LEVEL_DEP_GAIN = 225,
        CCU_AN_SD_DETAIL_CC_LEVEL = 226,
        CCU_AN_SD_DETAIL_CC_CORING = 227,
        CCU_AN_PAINT_SD_DETAIL_LEVEL = 239,
        CCU_AN_OPTICAL_LEVEL = 240,
        CCU_AN_BATTERY_VOLTAGE = 241,
        CCU_AN_WIRELESS_RX_LEVEL = 242,
        CCU_AN_BATTERY_REMAIN_CAPACITY = 243,
        /// <summary>
        /// There are 256 possible addresses from 0 to 255, so this is a count and not an address.
        /// No other member of this enum is 256 or greater.
        /// </summary>
        SIZE_OF_CCU_AN_ADDRESS = 256,

    };

    /// <summary>
    /// Board ids run 0 through 37 without gaps. 0 is set apart from the per-board ids 1 to 37.
    /// </summary>
    public enum CCU_DiagBoards : int
    {
        CCU_ALL_BOARD = 0,		// 全ボード
        CCU_DM_BOARD = 1,		// CCU:DBX (MEM)
        CCU_VA_BOARD = 2,		// CCU:VA (DELAY)
        CCU_AT_BOARD = 3,		// CCU:TR (AUTO TRACE)
        CCU_YC_BOARD = 4,		// CCU:XC (ENCODER)
        CCU_AD_BOARD = 5,		// CCU:D (DAC)
        CCU_AU_BOARD = 6,		// CCU:A (AD CONVERTER)
        CCU_EN_BOARD = 7,		// CCU:ENC (ENCODER)
        CCU_SG_BOARD = 8,		// CCU:S (SYSTEM GENERATOR)
        CCU_POWER_BOARD = 9,	// POWER
        CCU_ADA_BOARD = 10,		// CCU:DA (DIGITAL AUTO BAL)
        CCU_DPR_BOARD = 11,		// OPのADA,CAMのDPRに対応
        CCU_SDI_BOARD = 12,		// CCU:CMS (CHARACTER,MENU,SDI)
        CCU_RC_BOARD = 13,		// RECEIVER
        CCU_IF_BOARD = 14,		// IFO
        CCU_PS_BOARD = 15,		// PAINT SIGNAL
        CCU_VPR_BOARD = 16,		// VPR
        CCU_FC_BOARD = 17,		// CCU : FC (FIFE,Y/C SEPALATE)
        CCU_DIF_BOARD = 18,		// CCU : IFI (DIGITAL INPUT FILTER)
        CCU_LC_BOARD = 19,		// CCU : LC (LINE COLOR CORRECT)
        CCU_VDA_BOARD = 20,		// CCU : VDA (BRASSBOARD ACC)
        CCU_MB_BOARD = 21,		// CCU : MB (MEMORY BUFFER)
        CCU_CAM_BOARD = 22,		// CAMERA HEAD
        CCU_DTX_BOARD = 23,		// DOCK=TX
        CCU_DRX_BOARD = 24,		// DOCK=RX
        CCU_AVP_BOARD = 25,		// OP:AVP
        CCU_RX_BOARD = 26,		// OP:RX
        CCU_DEC_BOARD = 27,		// OP:DC
        CCU_IV_BOARD = 28,		// OP:IV
        CCU_TR_BOARD = 29,		// OP:TR
        CCU_SDP_BOARD = 30,		// OP:SDP
        CCU_VIF_BOARD = 31,		// OP:IF
        CCU_HIF_BOARD = 32,		// OP:HD
        CCU_ADO_BOARD = 33,		// OP:ADO
        CCU_CPU_BOARD = 34,		// CCU:CPUボード
        CCU_OTR_BOARD = 35,		// CCU:OTRボード
        CCU_SY_BOARD = 36,		// CCU:CPUボード（S：シンクジェネレータ部）
        CCU_DY_BOARD = 37,		// CCU:OTRボード（D：DSPプロセッサ部）
    }
    /// <summary>
    /// There are 32 consecutive addresses. HUE n is at n − 1 (0 to 15) and SAT n is at 16 + (n − 1)
    /// (16 to 31). For example, MATRIX_5_SAT is 16 + 4 = 20.
    /// </summary>
    public enum CCU_EXT_AN_Address : int
    {
        CCU_EXT_AN_SD_MULTI_MATRIX_1_HUE = 0,
        CCU_EXT_AN_SD_MULTI_MATRIX_2_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_1_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_3_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_2_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_4_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_3_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_5_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_4_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_6_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_5_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_7_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_6_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_8_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_7_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_9_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_8_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_10_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_9_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_11_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_10_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_12_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_11_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_13_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_12_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_14_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_13_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_15_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_14_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_16_HUE = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_15_HUE + 1,
        /// <summary>
        /// The SAT run starts one past 16_HUE (15), giving 16. Adding or removing a HUE member
        /// would shift every SAT address.
        /// </summary>
        CCU_EXT_AN_SD_MULTI_MATRIX_1_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_16_HUE + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_2_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_1_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_3_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_2_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_4_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_3_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_5_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_4_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_6_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_5_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_7_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_6_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_8_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_7_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_9_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_8_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_10_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_9_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_11_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_10_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_12_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_11_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_13_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_12_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_14_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_13_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_15_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_14_SAT + 1,
        CCU_EXT_AN_SD_MULTI_MATRIX_16_SAT = CCU_EXT_AN_Address.CCU_EXT_AN_SD_MULTI_MATRIX_15_SAT + 1,

    };

    /// <summary>
    /// Switch addresses within 0 to 255 mix literals with offsets from earlier members. The block
    /// notes give the resulting values so a maintainer can check a chain after editing.
    /// </summary>
    public enum CCU_SW_Address : int
    {
        CCU_SW_CHARACTER_DISPLAY_PAGE = 0,				/* 0  */
        CCU_SW_SC_STEP = 1,
        CCU_SW_DIAG_VIDEO_SELECT = 2,
        CCU_SW_COLOR_BARS_SELECT = 3,
        CCU_SW_COLOR_BARS_MODE = 4,
        /// <summary>
        /// Addresses 5 to 7 have no member.
        /// </summary>
        CCU_SW_H_INTERPOLATION_COEF = 8,
        CCU_SW_V_INTERPOLATION_COEF = 9,
        CCU_SW_GEN_LOCK_MODE = 10,
        CCU_SW_FRAME_INTERPOLATION_COEF = 11,
        CCU_SW_DUAL_CAMERA_MODE_CONTROL = 12,
        CCU_SW_PROMPTER_SELECT = 13,
        CCU_SW_PROGRAM_AUDIO_1_SELECT = 14,
        CCU_SW_PROGRAM_AUDIO_2_SELECT = 15,
        CCU_SW_FUNCTION_00 = 16,
        CCU_SW_CAMERA_POWER_CONTROL = 17,				//カメラ電源コントロール
        CCU_SW_FUNCTION_01 = 18,
        CCU_SW_WF1_SELECT = 19,
        CCU_SW_WF2_SELECT = 20,
        CCU_SW_PIX1_SELECT = 21,
        CCU_SW_PIX2_SELECT = 22,
        CCU_SW_FUNCTION_02 = 23,
        CCU_SW_RETURN_A_SELECT = 24,
        CCU_SW_INCOM_CONTROL = 25,
        CCU_SW_CHARACTER_CONTROL = 26,
        CCU_SW_FUNCTION_03 = 27,
        CCU_SW_FUNCTION_04 = 28,
        CCU_SW_FUNCTION_05 = 29,
        CCU_SW_RETURN_B_SELECT = 30,
        /// <summary>
        /// MENU_CONTROL is 30 + 17 = 47, which leaves 31 to 46 unnamed. SPECIAL_FUNCTION_00 then
        /// follows at 48.
        /// </summary>
        CCU_SW_MENU_CONTROL = CCU_SW_RETURN_B_SELECT + 17,			  /*  47  */
        CCU_SW_SPECIAL_FUNCTION_00 = CCU_SW_MENU_CONTROL + 1,
        /// <summary>
        /// SPECIAL_CONTROL_00 is 48 + 15 = 63, and 49 to 62 have no member. The literal 64 comes
        /// next, so raising any base in this chain would collide with SD_OUT_LETTER_BOX_MODE.
        /// </summary>
        CCU_SW_SPECIAL_CONTROL_00 = CCU_SW_SPECIAL_FUNCTION_00 + 15,      /*  63  */
        /// <summary>
        /// Letter-box modes take 64 to 68 in order (SD out, then returns 1 to 4), and
        /// SIGNAL_FORMAT_MODE takes 69.
        /// </summary>
        CCU_SW_SD_OUT_LETTER_BOX_MODE = 64,
        CCU_SW_RET1_LETTER_BOX_MODE = 65,
        CCU_SW_RET2_LETTER_BOX_MODE = 66,
        CCU_SW_RET3_LETTER_BOX_MODE = 67,
        CCU_SW_RET4_LETTER_BOX_MODE = 68,
        CCU_SW_SIGNAL_FORMAT_MODE = 69,		              /*  69  */
        /// <summary>
        /// This chain starts at 128. CAMERA_NUMBER is 129, MODE_SW_01 is 130, BC_SYSTEM_MODE is 131
        /// and BC_FORMAT_MODE is 132.
        /// </summary>
        CCU_SW_MODE_SW_00 = 128,
        CCU_SW_CAMERA_NUMBER = CCU_SW_MODE_SW_00 + 1,
        CCU_SW_MODE_SW_01 = CCU_SW_CAMERA_NUMBER + 1,
        CCU_SW_BC_SYSTEM_MODE = CCU_SW_MODE_SW_01 + 1,
        CCU_SW_BC_FORMAT_MODE = CCU_SW_BC_SYSTEM_MODE + 1,       /* 132  */
        /// <summary>
        /// SD functions 00 to 03 take 192 to 195. The number after FUNCTION_ does not set the
        /// value: SD_FUNCTION_07 is 195 + 8 = 203.
        /// </summary>
        CCU_SW_SD_FUNCTION_00 = 192,
        CCU_SW_SD_FUNCTION_01 = CCU_SW_SD_FUNCTION_00 + 1,
        CCU_SW_SD_FUNCTION_02 = CCU_SW_SD_FUNCTION_01 + 1,
        CCU_SW_SD_FUNCTION_03 = CCU_SW_SD_FUNCTION_02 + 1,
        CCU_SW_SD_FUNCTION_07 = CCU_SW_SD_FUNCTION_03 + 8,			  /* 203  */
        /// <summary>
        /// SD_PAINT_SW_00 is 203 + 20 = 223, right next to the literal 224 below. Moving any member
        /// earlier in this chain up by one would give it 224 and make it silently share a value
        /// with CROP_CONTROL.
        /// </summary>
        CCU_SW_SD_PAINT_SW_00 = CCU_SW_SD_FUNCTION_07 + 20,
        CCU_SW_CROP_CONTROL = 224,                             /* 224  */ //トリアックスにてクロップ及びワイドクロップを指定できるようにした
        CCU_SW_SDI_FUNCTION_00 = 225,                          /* 225  */ //CCU SDI出力
        /// <summary>
        /// Return matrices 1 to 4 take 226 to 229 in order, between SDI_FUNCTION_00 at 225 and
        /// CROP_DISPLAY at 230.
        /// </summary>
        CCU_SW_RETURN_MTX_1 = 226,
        CCU_SW_RETURN_MTX_2 = 227,
        CCU_SW_RETURN_MTX_3 = 228,
        CCU_SW_RETURN_MTX_4 = 229,
        CCU_SW_CROP_DISPLAY = 230,                            /* 230  */ //リアルタイムでマーカー表示するタイミングを送る
        /// <summary>
        /// 256 is a count of addresses, not an address. The named addresses in this table lie
        /// between 0 and 230.
        /// </summary>
        SIZE_OF_CCU_SW_ADDRESS = 256
    }
}
