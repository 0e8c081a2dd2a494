namespace Telririx.Common.CnaClassLibrary
{
    /// <summary>
    /// Names one item of the camera system. The panels list them in ScanCommands and
    /// Cnalib.CameraScan requests them; the native update callback passes the item a value
    /// belongs to as its hint. The numbers are fixed because the native side uses them too.
    /// </summary>
    public enum CommandId : int
    {
        // ステータス
        CI_CONNECT = 1,
        CI_CAMERA_SELECT = 2,
        RCP_CMD_CAMERA_POWER = 3,
        CI_CALL = 4,
        CI_TALLY_R = 5,
        CI_TALLY_G = 6,
        CI_TALLY_Y = 7,
        CI_PARALLEL = 8,
        CI_PANEL_ACTIVE = 9,
        CI_IRISMB_ACTIVE = 10,
        RCP_CMD_BRIDGE_UNIT_CAMERA_NO_SELECT = 11,  // CCU camera number
        CAM_NO_REQ = 12,                            // CHU camera number
        CI_CCU_DIAGNOSIS = 13,                      // lparam: board << 8 | status
        CI_CHU_DIAGNOSIS = 14,
        IPPC_OBJECT = 15,                           // diagnosis request
        AST_REC = 16,                               // auto setup status request
        CI_BROADCAST_FORMAT = 17,                   // lparam: format flags
        CI_MF_VERSION = 18,
        CI_RSS_STATUS = 19,
        CI_BARS_CHARACTER = 20,                     // lparam: row
        CI_RCPA_ENABLE_CAMERA = 21,                 // lparam: camera << 8 | enabled
        CI_RCPA_ENABLE_PANEL = 22,                  // lparam: panel << 8 | enabled
        CI_RCPA_ASSIGN = 23,                        // lparam: panel << 8 | camera

        // BLACK
        BLACK_RCOM = 100,
        BLACK_GCOM = 101,
        BLACK_BCOM = 102,
        BLACK_MASTER_COM = 103,
        CI_BLACK_ABB = 104,

        // WHITE
        ID_WHITE_R = 110,
        ID_WHITE_G = 111,
        ID_WHITE_B = 112,
        ID_WHITE_ATW_ON = 113,
        CI_WHITE_AWB = 114,

        // FLARE
        PaletteMenuFlareRedShortData = 120,
        PaletteMenuFlareGreenShortData = 121,
        PaletteMenuFlareBlueShortData = 122,
        PaletteMenuFlareMasterShortData = 123,
        CI_FLARE_ON = 124,

        // DETAIL
        CMV_DETAIL_LEVEL = 130,
        CMV_DETAIL_LIMITER = 131,
        CMV_DETAIL_CRISPENING = 132,
        CMV_DETAIL_LEVEL_DEP = 133,
        CMD_ON_DETAIL = 134,

        // SD DETAIL
        CI_SD_DETAIL_LEVEL = 140,
        CI_SD_DETAIL_HD_LIMITER = 141,
        CI_SD_DETAIL_CRISPENING = 142,
        CI_SD_DETAIL_LEVEL_DEPEND = 143,
        SD_DETAIL = 144,

        // SKIN DETAIL
        CI_SKINDETAIL1_LEVEL = 150,
        CI_SKINDETAIL1_PHASE = 151,
        CI_SKINDETAIL1_WIDTH = 152,
        CI_SKINDETAIL1_SATURATION = 153,
        CI_SKINDETAIL1_AUTO_HUE_CH = 154,
        CI_ALL_SIGMA = 155,                         // skin detail 1 gate
        ID_SKINDETAIL_SKIN_DETAIL_ON = 156,
        CI_CCU_SKIN_GATE_ON = 157,                  // CCU gate (skin detail and matrix gates)

        // GAMMA
        GammaR = 160,
        GammaG = 161,
        GammaB = 162,
        GammaMaster = 163,
        GammaStep = 164,
        CI_GAMMA_ON = 165,

        // BLACK GAMMA
        BLACKGAMMA_R = 170,
        BLACKGAMMA_G = 171,
        BLACKGAMMA_B = 172,
        BLACKGAMMA_MASTER = 173,
        BLACKGAMMA_ON = 174,

        // KNEE
        CONTROL_KNEEPOINT_R_LEVEL_SCAN = 180,
        CONTROL_KNEEPOINT_G_LEVEL_SCAN = 181,
        CONTROL_KNEEPOINT_B_LEVEL_SCAN = 182,
        CONTROL_KNEEPOINT_M_LEVEL_SCAN = 183,
        CONTROL_KNEEPOINT_R_SLOPE_SCAN = 184,
        CONTROL_KNEEPOINT_G_SLOPE_SCAN = 185,
        CONTROL_KNEEPOINT_B_SLOPE_SCAN = 186,
        CONTROL_KNEEPOINT_M_SLOPE_SCAN = 187,
        CI_KNEE_ON = 188,

        // MATRIX
        CI_RET_MATRIX_RG = 200,
        CI_RET_MATRIX_GB = 201,
        CI_RET_MATRIX_BR = 202,
        CI_RET_MATRIX_RB = 203,
        CI_RET_MATRIX_GR = 204,
        CI_RET_MATRIX_BG = 205,
        CI_RET_MATRIX_PRESET_MATRIX = 206,
        CI_RET_MATRIX_PRESET_MATRIX_ON = 207,
        CI_RET_MATRIX_USER_MATRIX_ON = 208,
        CI_RET_MATRIX_MULTI_MATRIX_ON = 209,
        VTW_MATRIX_MATRIX_ON_COM = 210,
        CI_MATRIX_GATE_ON = 211,
        CI_MATRIX_GATE_PHASE = 212,
        CI_MATRIX_ADAPTIVE_MATRIX_ON = 213,
        // 位相 0..15 の HUE / SATURATION は続き番号（HUE = 220 + 2 * phase）
        CI_RET_MATRIX_1_HUE = 220,
        CI_RET_MATRIX_1_SATURATION = 221,
        CI_RET_MATRIX_2_HUE = 222,
        CI_RET_MATRIX_2_SATURATION = 223,
        CI_RET_MATRIX_3_HUE = 224,
        CI_RET_MATRIX_3_SATURATION = 225,
        CI_RET_MATRIX_4_HUE = 226,
        CI_RET_MATRIX_4_SATURATION = 227,
        CI_RET_MATRIX_5_HUE = 228,
        CI_RET_MATRIX_5_SATURATION = 229,
        CI_RET_MATRIX_6_HUE = 230,
        CI_RET_MATRIX_6_SATURATION = 231,
        CI_RET_MATRIX_7_HUE = 232,
        CI_RET_MATRIX_7_SATURATION = 233,
        CI_RET_MATRIX_8_HUE = 234,
        CI_RET_MATRIX_8_SATURATION = 235,
        CI_RET_MATRIX_9_HUE = 236,
        CI_RET_MATRIX_9_SATURATION = 237,
        CI_RET_MATRIX_10_HUE = 238,
        CI_RET_MATRIX_10_SATURATION = 239,
        CI_RET_MATRIX_11_HUE = 240,
        CI_RET_MATRIX_11_SATURATION = 241,
        CI_RET_MATRIX_12_HUE = 242,
        CI_RET_MATRIX_12_SATURATION = 243,
        CI_RET_MATRIX_13_HUE = 244,
        CI_RET_MATRIX_13_SATURATION = 245,
        CI_RET_MATRIX_14_HUE = 246,
        CI_RET_MATRIX_14_SATURATION = 247,
        CI_RET_MATRIX_15_HUE = 248,
        CI_RET_MATRIX_15_SATURATION = 249,
        CI_RET_MATRIX_16_HUE = 250,
        CI_RET_MATRIX_16_SATURATION = 251,

        // SATURATION
        CMD_CHU = 260,                              // CHU saturation enable
        CMD_CHUSET = 261,                           // CHU saturation on
        CMD_CHUSAT = 262,                           // CHU saturation level

        // GAIN
        MasterGain = 270,
        MasterWhiteGain = 271,                      // master gain dB

        // SHUTTER
        SHUTTER = 280,                              // shutter on
        SHUTTER_SELECT = 281,
        ECS_FREQUENCY = 282,
        RETURN = 283,                               // ECS on
        SHUTTER_ANGLE_INPUT0 = 284,                 // SLS on
        SHUTTER_ANGLE_INPUT1 = 285,                 // SLS select

        // MODE
        CI_MODE_BARS_ON = 290,
        CI_MODE_CLOSE_ON = 291,
        CI_MODE_TEST1_ON = 292,
        CI_MODE_TEST2_ON = 293,
        CI_MODE_LEVEL = 294,
        CI_MODE_CAMPW_ON = 295,                     // request: camera power
        CI_REQUEST_MODE_SWITCH = 296,               // request: bars, close
        CI_MODE_SWITCH = 297,                       // request: test 1, test 2

        // IRIS / FILTER
        CI_IRIS = 300,
        RCP_CMD_AUTO_IRIS = 301,
        RCP_CMD_IRIS_ND = 302,
        RCP_CMD_IRIS_CC_UP = 303,                   // filter CC
        CI_FILTER_CTRL_ON = 304,
        CI_FILTER_5600K_ON = 305,
        CI_LENS_EXTENDER = 306,
        CI_DIGITAL_EXTENDER = 307,

        // PREVIEW / CHARACTER / STANDARD
        CI_PREVIEW_ON = 310,
        CI_PREVIEW_LED_ON = 311,
        RCP_CMD_URC_MODE_TYPE_CHARACTER = 312,      // character on
        CI_CHARACTER_DISPLAY_PAGE = 313,
        CI_MAX_CHARACTER_DISPLAY_PAGE = 314,
        RCP_CMD_URC_MODE_TYPE_STANDARD = 315,       // standard file recalled number
        CI_STANDARDFILE_NOW_RECALL = 316,

        // SCENE FILE
        SCENE_FILE_REQ = 320,                       // scene file count
        CI_SC_SCENE_RECALL = 321,                   // scene file recalled number
        SCENE_FILE_ACK = 322,                       // request: scene file number
        CI_SC_SCENE_RECALL_CANCEL = 323,            // request: scene file number

        // コントロールパネルの要求（値は上の項目で返る）
        RCP_CMD_CANCEL_TALLY_LAMP_FLASH = 400,      // preview
        RCP_CMD_CANCEL_PED_TALLY = 401,             // close
        RCP_CMD_OPERATION_MENU_OPEN = 402,          // character page
        RCP_CMD_OPERATION_MENU_CLOSE = 403,         // detail level
        RCP_CMD_TO_PAIR_OK = 404,                   // white R
        RCP_CMD_TO_PAIR_NG = 405,                   // white B
        RCP_CMD_ENGINEERING_MENU_OPEN = 406,        // black R
        RCP_CMD_ENGINEERING_MENU_CLOSE = 407,       // black B
        RCP_CMD_URC_MODE_TYPE_BARS = 408,           // bars
        RCP_CMD_URC_MODE_TYPE_ATW = 409,            // ATW
        RCP_CMD_MASTER_GAIN_UP = 410,               // master gain
        RCP_CMD_MASTER_GAIN_DOWN = 411,             // master gain dB
        RCP_CMD_IRIS_CC_DOWN = 412,                 // 5600K
        RCP_CMD_BACK_LIGHT_COMP = 413,              // iris
    }
}
