namespace Telririx.Common.CnaClassLibrary
{
    /// <summary>
    /// How a send applies its value. The native library takes it as an int, and the shutter
    /// senders pass a literal 1 for an explicit set.
    /// </summary>
    public enum CommandModifier : int
    {
        CM_REL = 0,     // 相対値（ON/OFF はトグル）
        CM_ABS = 1,     // 絶対値
        CM_CLEAR = 2,   // 初期値に戻す
        CM_GET = 3,     // 現在値要求
    }

    public enum ShutterModeType : int
    {
        NONE = 0,
        OFF,
        SHUTTER,
        SLS,
        ECS,
    }

    public enum ReturnSettingStatusType : int
    {
        RSS_RETURN1 = 0,
        RSS_RETURN2,
        RSS_RETURN3,
        RSS_RETURN4,
    }

    public enum KindOfCharcterPattern : int
    {
        CP_KIND_CCU_CBARS = 0,
    }

    public enum CharacterPatternFunctions : int
    {
        CP_FUNC_CHANGE = 0,
    }

    public enum MultiFormatVersionType : int
    {
        MFN_NO_VER = 0,
        MFN_OLD_VER,
        MFN_NEW_VER,
    }

    public enum MultiFormatStatusType : int
    {
        MF_SYSTEM_STATUS = 0,
        MF_OUTPUT1_STATUS,
        MF_OUTPUT2_STATUS,
        MF_OUTPUT3_STATUS,
        MF_NO_STATUS = -1,
    }

    /// <summary>
    /// IndexToMfnType casts the indexes 0..17 straight onto these members.
    /// </summary>
    public enum MultiFormatNewStatusType : int
    {
        MFN_SYSTEM_STATUS = 0,
        MFN_CAMERA_TRANSMIT = 1,
        MFN_OUTPUT1_STATUS = 2,
        MFN_OUTPUT2_STATUS = 3,
        MFN_OUTPUT3_STATUS = 4,
        MFN_OUTPUT4_STATUS = 5,
        MFN_OUTPUT5_STATUS = 6,
        MFN_OUTPUT6_STATUS = 7,
        MFN_OUTPUT7_STATUS = 8,
        MFN_OUTPUT8_STATUS = 9,
        MFN_OUTPUT9_STATUS = 10,
        MFN_OUTPUT10_STATUS = 11,
        MFN_OUTPUT11_STATUS = 12,
        MFN_OUTPUT12_STATUS = 13,
        MFN_OUTPUT13_STATUS = 14,
        MFN_OUTPUT14_STATUS = 15,
        MFN_OUTPUT15_STATUS = 16,
        MFN_OUTPUT16_STATUS = 17,
        MFN_NO_STATUS = -1,
    }

    /// <summary>
    /// The other levels come from the native library as plain ints.
    /// </summary>
    public enum MultiFormatPermissionLevel : int
    {
        MF_PL_UNKNOWN = 0,
    }

    public enum CnsConnectionSetting : int
    {
        CNS_BRIDGE = 0,
        CNS_MCS,
        CNS_PASSIVE,
        CNS_ACTIVE,
        CNS_SEMIAUTO,
        CNS_MASTER,
        CNS_CLIENT,
        CCP,
    }

    public enum CameraPowerStatus : int
    {
        CCU_UNKNOWN = 0,
        CAMPW_OFF,
        CAMPW_ON,
        HARD_STAND_BY,
        SOFT_STAND_BY,
    }

    public enum DiagnosisStatus : int
    {
        DIAG_UNDEF = 0,
        DIAG_OK,
        DIAG_DOWN,
        DIAG_LOST_LINE,
        DIAG_SAME_ADDRESS,
    }

    public enum OnOffStat : int
    {
        STAT_OFF = 0,
        STAT_ON = 1,
        STAT_EOF = -1,
    }

    /// <summary>
    /// Values 0..0x15 index the format tables of the shutter and ECS converters.
    /// </summary>
    public enum CHU_BloadCastFormatType : int
    {
        BCF_UNKNOWN = -1,
        BCF_UNDEFINITION = 0,
        BCF_OLD_HD = 1,
        BCF_PAL = 2,
        BCF_NTSC = 3,
        BCF_1080_60I = 4,
        BCF_1080_59I = 5,
        BCF_1080_50I = 6,
        BCF_1080_30P = 7,
        BCF_1080_29P = 8,
        BCF_1080_25P = 9,
        BCF_1080_24P = 10,
        BCF_1080_23P = 11,
        BCF_1080_60P = 12,
        BCF_1080_59P = 13,
        BCF_1080_50P = 14,
        BCF_540_60P = 15,
        BCF_540_59P = 16,
        BCF_NTSC_59I = 17,
        BCF_PAL_50I = 18,
        BCF_NTSC_29P = 19,
        BCF_NTSC_23P = 20,
        BCF_PAL_25P = 21,
    }

    /// <summary>
    /// One captured pair of data bytes; m_exist tells whether the address was captured.
    /// </summary>
    public struct CaptData
    {
        public bool m_exist;
        public byte m_data0;
        public byte m_data1;
    }
}
