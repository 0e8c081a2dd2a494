/*
 * Receives values pushed up through the update callback and stores them in this object's state.
 * _UpdateCallBackCnaProc first handles items that belong to no camera, then range-checks the
 * camera number and writes into that camera's CnaValue. Most items go through a Received overload,
 * chosen by the target property's type, that narrows lparam to that type, marks the value valid
 * and returns the updated copy for reassignment through the property. A few items decode packed
 * bits, refresh derived state or fetch extra data before storing. Ids with no case here are
 * ignored.
 */
using System.ComponentModel;

namespace Telririx.Common.CnaClassLibrary
{
    public partial class Cnalib : INotifyPropertyChanged
    {
        /// <summary>
        /// 更新コールバック。hint は CommandId、wparam はカメラ番号、lparam は値。
        /// 呼び出し元（ネイティブ）のスレッドで動き、UI スレッドを待たない。
        /// 値はプロパティを通して設定するので、m_fource が反転し PropertyChanged が発生する。
        /// </summary>
        private void _UpdateCallBackCnaProc(int hint, int wparam, int lparam)
        {
            // カメラに属さない値
            switch ((CommandId)hint)
            {
                // These ids return before the camera-number check, so wparam is neither used nor
                // validated for them.
                case CommandId.CI_CAMERA_SELECT:
                    // lparam becomes the selected camera number, marked valid.
                    CameraNo = Received(CameraNo, lparam);
                    return;
                case CommandId.CI_RCPA_ENABLE_CAMERA:
                    // lparam packs an index in bits 8 and up and the flag in the low byte; the
                    // CnaBoolArrayValue overload below decodes it.
                    RcpaEnableCamera = Received(RcpaEnableCamera, lparam);
                    return;
                case CommandId.CI_RCPA_ENABLE_PANEL:
                    RcpaEnablePanel = Received(RcpaEnablePanel, lparam);
                    return;
                case CommandId.CI_RCPA_ASSIGN:
                    {
                        // val is a copy of the wrapper but shares its m_value array, so the
                        // element write below already changes the stored array; the later
                        // reassignment is what raises the notification.
                        CnaByteArrayValue val = RcpaAssign;
                        // lparam is panel << 8 | camera: 0x0305 gives panel 3 and, through the
                        // byte cast below, camera 5.
                        int pnl_no = lparam >> 8;
                        // A panel number outside the array drops the update without marking it
                        // valid or notifying.
                        if (0 <= pnl_no && pnl_no < val.m_value.Length)
                        {
                            val.m_value[pnl_no] = (byte)lparam;
                            val.m_valid = true;
                            // Assigning through the setter flips m_fource and raises RcpaAssign,
                            // even when the stored byte did not change.
                            RcpaAssign = val;
                        }
                    }
                    return;
            }

            // Camera numbers outside 0..MAX_CAMERA_NO are dropped, which keeps the index below
            // within CnaValueArray's 97 entries.
            if (wparam < 0 || MAX_CAMERA_NO < wparam)
            {
                return;
            }

            // Indexing is direct, so camera 5 uses CnaValueArray[5] and camera 0 uses entry 0.
            CnaValue v = CnaValueArray[wparam];

            switch ((CommandId)hint)
            {
                // ステータス
                case CommandId.CI_CONNECT: v.Connect = (lparam != 0); break;
                case CommandId.RCP_CMD_CAMERA_POWER:
                    {
                        // ChuExist is refreshed first because CheckCampw takes it as input for the
                        // derived power state.
                        v.ChuExist = IsChuExistSyscam(wparam);
                        CnaCameraPowerStatusValue val = v.CameraPower;
                        val.m_value = CheckCampw((byte)lparam, v.ChuExist);
                        // The raw byte is kept in m_data next to the derived m_value.
                        val.m_data = (byte)lparam;
                        val.m_valid = true;
                        v.CameraPower = val;
                    }
                    break;
                case CommandId.CI_CALL: v.Call = (lparam != 0); break;
                case CommandId.CI_TALLY_R: v.TallyR = (lparam != 0); break;
                case CommandId.CI_TALLY_G: v.TallyG = (lparam != 0); break;
                case CommandId.CI_TALLY_Y: v.TallyY = (lparam != 0); break;
                case CommandId.CI_PARALLEL: v.Parallel = (lparam != 0); break;
                case CommandId.CI_PANEL_ACTIVE: v.PanelActive = (lparam != 0); break;
                case CommandId.CI_IRISMB_ACTIVE: v.IrisMbActive = (lparam != 0); break;
                case CommandId.RCP_CMD_BRIDGE_UNIT_CAMERA_NO_SELECT: v.CcuCameraNo = Received(v.CcuCameraNo, lparam); break;
                case CommandId.CAM_NO_REQ: v.ChuCameraNo = Received(v.ChuCameraNo, lparam); break;
                case CommandId.CI_CCU_DIAGNOSIS: v.CcuDiagnosisStatus = Received(v.CcuDiagnosisStatus, lparam); break;
                case CommandId.CI_CHU_DIAGNOSIS: v.ChuDiagnosisStatus = Received(v.ChuDiagnosisStatus, lparam); break;
                case CommandId.CI_BROADCAST_FORMAT:
                    // The low six bits are flags and bits 8..15 hold the frame frequency. For
                    // example, lparam 0x3C12 sets BcfHd (0x02) and BcfProgressive (0x10), clears
                    // the other four flags, and gives BcfFrameFreq 0x3C, which is 60; bits above
                    // 15 are dropped by the byte cast.
                    v.BcfPal = (lparam & 0x01) != 0;
                    v.BcfHd = (lparam & 0x02) != 0;
                    v.BcfEcsSEvsNew = (lparam & 0x04) != 0;
                    v.BcfFreq1000 = (lparam & 0x08) != 0;
                    v.BcfProgressive = (lparam & 0x10) != 0;
                    v.BcfH540 = (lparam & 0x20) != 0;
                    v.BcfFrameFreq = (byte)(lparam >> 8);
                    // BroadcastFormat is computed only after every flag and the frame frequency
                    // for this camera have been stored.
                    v.BroadcastFormat = v.GetChuBloadCastFormat();
                    break;
                case CommandId.CI_MF_VERSION:
                    {
                        CnaMFormatVersionValue val = v.MfVersion;
                        // The cast accepts any int, and only MFN_NEW_VER counts as the new
                        // version, so every other value, unknown ones included, takes the old MF
                        // path.
                        val.m_value = (MultiFormatVersionType)lparam;
                        val.m_valid = true;
                        v.MfVersion = val;
                        bool new_ver = (val.m_value == MultiFormatVersionType.MFN_NEW_VER);
                        // Module name, enabled formats and current format are then refreshed for
                        // this camera, using the version just chosen.
                        UpdateMfModuleName(wparam, new_ver);
                        UpdateMfEnableFormat(wparam, new_ver);
                        UpdateMfCurrentFormat(wparam, new_ver);
                    }
                    break;
                case CommandId.CI_RSS_STATUS:
                    // lparam is not used here; both the RSS state and its source are re-read for
                    // this camera.
                    UpdateRssStat(wparam);
                    UpdateRssSrc(wparam);
                    break;
                case CommandId.CI_BARS_CHARACTER:
                    {
                        // 行番号は 1 から（配列の添字 0 が 1 行目）
                        string text = string.Empty;
                        // A row outside 1..BARS_CHAR_MAX_ROW, or a GetTextData result of zero or
                        // less, leaves the rows unchanged and raises nothing.
                        if (1 <= lparam && lparam <= BARS_CHAR_MAX_ROW &&
                            GetTextData(KindOfCharcterPattern.CP_KIND_CCU_CBARS, (byte)lparam, ref text) > 0)
                        {
                            // Clone gives a new array, so the setter receives a different
                            // reference from the one already stored.
                            CnaStringValue[] rows = (CnaStringValue[])v.BarsCharacter.Clone();
                            rows[lparam - 1].m_value = text;
                            rows[lparam - 1].m_valid = true;
                            v.BarsCharacter = rows;
                        }
                    }
                    break;

                // BLACK
                case CommandId.BLACK_RCOM: v.BlackR = Received(v.BlackR, lparam); break;
                case CommandId.BLACK_GCOM: v.BlackG = Received(v.BlackG, lparam); break;
                case CommandId.BLACK_BCOM: v.BlackB = Received(v.BlackB, lparam); break;
                case CommandId.BLACK_MASTER_COM: v.BlackMaster = Received(v.BlackMaster, lparam); break;
                case CommandId.CI_BLACK_ABB: v.BlackABB = Received(v.BlackABB, lparam); break;

                // WHITE
                case CommandId.ID_WHITE_R: v.WhiteR = Received(v.WhiteR, lparam); break;
                case CommandId.ID_WHITE_G: v.WhiteG = Received(v.WhiteG, lparam); break;
                case CommandId.ID_WHITE_B: v.WhiteB = Received(v.WhiteB, lparam); break;
                case CommandId.ID_WHITE_ATW_ON: v.WhiteATWOn = Received(v.WhiteATWOn, lparam); break;
                case CommandId.CI_WHITE_AWB: v.WhiteAWB = Received(v.WhiteAWB, lparam); break;

                // FLARE
                case CommandId.PaletteMenuFlareRedShortData: v.FlareR = Received(v.FlareR, lparam); break;
                case CommandId.PaletteMenuFlareGreenShortData: v.FlareG = Received(v.FlareG, lparam); break;
                case CommandId.PaletteMenuFlareBlueShortData: v.FlareB = Received(v.FlareB, lparam); break;
                case CommandId.PaletteMenuFlareMasterShortData: v.FlareMaster = Received(v.FlareMaster, lparam); break;
                case CommandId.CI_FLARE_ON: v.FlareOn = Received(v.FlareOn, lparam); break;

                // DETAIL
                case CommandId.CMV_DETAIL_LEVEL: v.DetailLevel = Received(v.DetailLevel, lparam); break;
                case CommandId.CMV_DETAIL_LIMITER: v.DetailLimiter = Received(v.DetailLimiter, lparam); break;
                case CommandId.CMV_DETAIL_CRISPENING: v.DetailCrispening = Received(v.DetailCrispening, lparam); break;
                case CommandId.CMV_DETAIL_LEVEL_DEP: v.DetailLevelDep = Received(v.DetailLevelDep, lparam); break;
                case CommandId.CMD_ON_DETAIL: v.DetailOn = Received(v.DetailOn, lparam); break;

                // SD DETAIL
                case CommandId.CI_SD_DETAIL_LEVEL: v.SD_DetailLevel = Received(v.SD_DetailLevel, lparam); break;
                case CommandId.CI_SD_DETAIL_HD_LIMITER: v.SD_DetailLimiter = Received(v.SD_DetailLimiter, lparam); break;
                case CommandId.CI_SD_DETAIL_CRISPENING: v.SD_DetailCrispening = Received(v.SD_DetailCrispening, lparam); break;
                case CommandId.CI_SD_DETAIL_LEVEL_DEPEND: v.SD_DetailLevelDepend = Received(v.SD_DetailLevelDepend, lparam); break;
                case CommandId.SD_DETAIL: v.SD_DetailOn = Received(v.SD_DetailOn, lparam); break;

                // SKIN DETAIL
                case CommandId.CI_SKINDETAIL1_LEVEL: v.Skindetail1Level = Received(v.Skindetail1Level, lparam); break;
                case CommandId.CI_SKINDETAIL1_PHASE: v.Skindetail1Phase = Received(v.Skindetail1Phase, lparam); break;
                case CommandId.CI_SKINDETAIL1_WIDTH: v.Skindetail1Width = Received(v.Skindetail1Width, lparam); break;
                case CommandId.CI_SKINDETAIL1_SATURATION: v.Skindetail1Saturation = Received(v.Skindetail1Saturation, lparam); break;
                case CommandId.CI_SKINDETAIL1_AUTO_HUE_CH: v.Skindetail1AutoHueCh = Received(v.Skindetail1AutoHueCh, lparam); break;
                case CommandId.CI_ALL_SIGMA: v.Skindetail1GateChOn = Received(v.Skindetail1GateChOn, lparam); break;
                case CommandId.CI_CCU_SKIN_GATE_ON: v.CcuSkinGateOn = Received(v.CcuSkinGateOn, lparam); break;
                case CommandId.ID_SKINDETAIL_SKIN_DETAIL_ON: v.SkindetailSkinDetailOn = Received(v.SkindetailSkinDetailOn, lparam); break;

                // GAMMA
                case CommandId.GammaR: v.GammaR = Received(v.GammaR, lparam); break;
                case CommandId.GammaG: v.GammaG = Received(v.GammaG, lparam); break;
                case CommandId.GammaB: v.GammaB = Received(v.GammaB, lparam); break;
                case CommandId.GammaMaster: v.GammaMaster = Received(v.GammaMaster, lparam); break;
                case CommandId.GammaStep: v.GammaStep = Received(v.GammaStep, lparam); break;
                case CommandId.CI_GAMMA_ON: v.GammaOn = Received(v.GammaOn, lparam); break;

                // BLACK GAMMA
                case CommandId.BLACKGAMMA_R: v.BlackgammaR = Received(v.BlackgammaR, lparam); break;
                case CommandId.BLACKGAMMA_G: v.BlackgammaG = Received(v.BlackgammaG, lparam); break;
                case CommandId.BLACKGAMMA_B: v.BlackgammaB = Received(v.BlackgammaB, lparam); break;
                case CommandId.BLACKGAMMA_MASTER: v.BlackgammaMaster = Received(v.BlackgammaMaster, lparam); break;
                case CommandId.BLACKGAMMA_ON: v.BlackgammaOn = Received(v.BlackgammaOn, lparam); break;

                // KNEE
                case CommandId.CONTROL_KNEEPOINT_R_LEVEL_SCAN: v.KneepointR = Received(v.KneepointR, lparam); break;
                case CommandId.CONTROL_KNEEPOINT_G_LEVEL_SCAN: v.KneepointG = Received(v.KneepointG, lparam); break;
                case CommandId.CONTROL_KNEEPOINT_B_LEVEL_SCAN: v.KneepointB = Received(v.KneepointB, lparam); break;
                case CommandId.CONTROL_KNEEPOINT_M_LEVEL_SCAN: v.KneepointMaster = Received(v.KneepointMaster, lparam); break;
                case CommandId.CONTROL_KNEEPOINT_R_SLOPE_SCAN: v.KneeslopeR = Received(v.KneeslopeR, lparam); break;
                case CommandId.CONTROL_KNEEPOINT_G_SLOPE_SCAN: v.KneeslopeG = Received(v.KneeslopeG, lparam); break;
                case CommandId.CONTROL_KNEEPOINT_B_SLOPE_SCAN: v.KneeslopeB = Received(v.KneeslopeB, lparam); break;
                case CommandId.CONTROL_KNEEPOINT_M_SLOPE_SCAN: v.KneeslopeMaster = Received(v.KneeslopeMaster, lparam); break;
                case CommandId.CI_KNEE_ON: v.KneeOn = Received(v.KneeOn, lparam); break;

                // MATRIX
                case CommandId.CI_RET_MATRIX_RG: v.MatrixRG = Received(v.MatrixRG, lparam); break;
                case CommandId.CI_RET_MATRIX_GB: v.MatrixGB = Received(v.MatrixGB, lparam); break;
                case CommandId.CI_RET_MATRIX_BR: v.MatrixBR = Received(v.MatrixBR, lparam); break;
                case CommandId.CI_RET_MATRIX_RB: v.MatrixRB = Received(v.MatrixRB, lparam); break;
                case CommandId.CI_RET_MATRIX_GR: v.MatrixGR = Received(v.MatrixGR, lparam); break;
                case CommandId.CI_RET_MATRIX_BG: v.MatrixBG = Received(v.MatrixBG, lparam); break;
                case CommandId.CI_RET_MATRIX_PRESET_MATRIX: v.MatrixPresetMatrix = Received(v.MatrixPresetMatrix, lparam); break;
                case CommandId.CI_RET_MATRIX_PRESET_MATRIX_ON: v.MatrixPresetMatrixOn = Received(v.MatrixPresetMatrixOn, lparam); break;
                case CommandId.CI_RET_MATRIX_USER_MATRIX_ON: v.MatrixUserMatrixOn = Received(v.MatrixUserMatrixOn, lparam); break;
                case CommandId.CI_RET_MATRIX_MULTI_MATRIX_ON: v.MatrixMltMatrixOn = Received(v.MatrixMltMatrixOn, lparam); break;
                case CommandId.VTW_MATRIX_MATRIX_ON_COM: v.MatrixMatrixOn = Received(v.MatrixMatrixOn, lparam); break;
                case CommandId.CI_MATRIX_GATE_ON: v.MatrixGateOn = Received(v.MatrixGateOn, lparam); break;
                case CommandId.CI_MATRIX_GATE_PHASE: v.MatrixGatePhase = Received(v.MatrixGatePhase, lparam); break;
                case CommandId.CI_MATRIX_ADAPTIVE_MATRIX_ON: v.MatrixAdaptiveMatrixOn = Received(v.MatrixAdaptiveMatrixOn, lparam); break;
                case CommandId.CI_RET_MATRIX_1_HUE: v.Matrix1Hue = Received(v.Matrix1Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_1_SATURATION: v.Matrix1Saturation = Received(v.Matrix1Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_2_HUE: v.Matrix2Hue = Received(v.Matrix2Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_2_SATURATION: v.Matrix2Saturation = Received(v.Matrix2Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_3_HUE: v.Matrix3Hue = Received(v.Matrix3Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_3_SATURATION: v.Matrix3Saturation = Received(v.Matrix3Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_4_HUE: v.Matrix4Hue = Received(v.Matrix4Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_4_SATURATION: v.Matrix4Saturation = Received(v.Matrix4Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_5_HUE: v.Matrix5Hue = Received(v.Matrix5Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_5_SATURATION: v.Matrix5Saturation = Received(v.Matrix5Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_6_HUE: v.Matrix6Hue = Received(v.Matrix6Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_6_SATURATION: v.Matrix6Saturation = Received(v.Matrix6Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_7_HUE: v.Matrix7Hue = Received(v.Matrix7Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_7_SATURATION: v.Matrix7Saturation = Received(v.Matrix7Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_8_HUE: v.Matrix8Hue = Received(v.Matrix8Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_8_SATURATION: v.Matrix8Saturation = Received(v.Matrix8Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_9_HUE: v.Matrix9Hue = Received(v.Matrix9Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_9_SATURATION: v.Matrix9Saturation = Received(v.Matrix9Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_10_HUE: v.Matrix10Hue = Received(v.Matrix10Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_10_SATURATION: v.Matrix10Saturation = Received(v.Matrix10Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_11_HUE: v.Matrix11Hue = Received(v.Matrix11Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_11_SATURATION: v.Matrix11Saturation = Received(v.Matrix11Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_12_HUE: v.Matrix12Hue = Received(v.Matrix12Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_12_SATURATION: v.Matrix12Saturation = Received(v.Matrix12Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_13_HUE: v.Matrix13Hue = Received(v.Matrix13Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_13_SATURATION: v.Matrix13Saturation = Received(v.Matrix13Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_14_HUE: v.Matrix14Hue = Received(v.Matrix14Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_14_SATURATION: v.Matrix14Saturation = Received(v.Matrix14Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_15_HUE: v.Matrix15Hue = Received(v.Matrix15Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_15_SATURATION: v.Matrix15Saturation = Received(v.Matrix15Saturation, lparam); break;
                case CommandId.CI_RET_MATRIX_16_HUE: v.Matrix16Hue = Received(v.Matrix16Hue, lparam); break;
                case CommandId.CI_RET_MATRIX_16_SATURATION: v.Matrix16Saturation = Received(v.Matrix16Saturation, lparam); break;

                // SATURATION
                case CommandId.CMD_CHU: v.ChuSaturationEnable = Received(v.ChuSaturationEnable, lparam); break;
                case CommandId.CMD_CHUSET: v.SaturationChuSatOn = Received(v.SaturationChuSatOn, lparam); break;
                case CommandId.CMD_CHUSAT: v.SaturationChuSat = Received(v.SaturationChuSat, lparam); break;

                // GAIN
                case CommandId.MasterGain: v.GainMaster = Received(v.GainMaster, lparam); break;
                case CommandId.MasterWhiteGain: v.GainMasterDb = Received(v.GainMasterDb, lparam); break;

                // SHUTTER（モードは受信した ON 状態から求める）
                case CommandId.SHUTTER: v.ShutterOn = Received(v.ShutterOn, lparam); v.UpdateShutterModes(); break;
                case CommandId.SHUTTER_SELECT: v.Shutter = Received(v.Shutter, lparam); break;
                case CommandId.ECS_FREQUENCY: v.ShutterEcs = Received(v.ShutterEcs, lparam); break;
                case CommandId.RETURN: v.ShutterEcsOn = Received(v.ShutterEcsOn, lparam); v.UpdateShutterModes(); break;
                case CommandId.SHUTTER_ANGLE_INPUT0: v.ShutterSlsOn = Received(v.ShutterSlsOn, lparam); v.UpdateShutterModes(); break;
                case CommandId.SHUTTER_ANGLE_INPUT1: v.ShutterSls = Received(v.ShutterSls, lparam); break;

                // MODE
                case CommandId.CI_MODE_BARS_ON: v.ModeBarsOn = Received(v.ModeBarsOn, lparam); break;
                case CommandId.CI_MODE_CLOSE_ON: v.ModeCloseOn = Received(v.ModeCloseOn, lparam); break;
                case CommandId.CI_MODE_TEST1_ON: v.ModeTest1On = Received(v.ModeTest1On, lparam); break;
                case CommandId.CI_MODE_TEST2_ON: v.ModeTest2On = Received(v.ModeTest2On, lparam); break;
                case CommandId.CI_MODE_LEVEL: v.ModeLevel = Received(v.ModeLevel, lparam); break;

                // IRIS / FILTER
                case CommandId.CI_IRIS: v.Iris = Received(v.Iris, lparam); break;
                case CommandId.RCP_CMD_AUTO_IRIS: v.AutoIrisOn = Received(v.AutoIrisOn, lparam); break;
                case CommandId.RCP_CMD_IRIS_ND: v.FilterND = Received(v.FilterND, lparam); break;
                case CommandId.RCP_CMD_IRIS_CC_UP: v.FilterCC = Received(v.FilterCC, lparam); break;
                case CommandId.CI_FILTER_CTRL_ON: v.FilterCtrlOn = Received(v.FilterCtrlOn, lparam); break;
                case CommandId.CI_FILTER_5600K_ON: v.Filter5600KOn = Received(v.Filter5600KOn, lparam); break;
                case CommandId.CI_LENS_EXTENDER: v.LensExtender = Received(v.LensExtender, lparam); break;
                case CommandId.CI_DIGITAL_EXTENDER: v.DigitalExtender = Received(v.DigitalExtender, lparam); break;

                // PREVIEW / CHARACTER / STANDARD
                case CommandId.CI_PREVIEW_ON: v.PreviewOn = Received(v.PreviewOn, lparam); break;
                case CommandId.CI_PREVIEW_LED_ON: v.PreviewLedOn = Received(v.PreviewLedOn, lparam); break;
                case CommandId.RCP_CMD_URC_MODE_TYPE_CHARACTER: v.CharacterOn = Received(v.CharacterOn, lparam); break;
                case CommandId.CI_CHARACTER_DISPLAY_PAGE: v.CharacterDisplayPage = Received(v.CharacterDisplayPage, lparam); break;
                case CommandId.CI_MAX_CHARACTER_DISPLAY_PAGE: v.MaxCharacterDisplayPage = Received(v.MaxCharacterDisplayPage, lparam); break;
                case CommandId.RCP_CMD_URC_MODE_TYPE_STANDARD: v.StandardfileRecalledNo = Received(v.StandardfileRecalledNo, lparam); break;
                case CommandId.CI_STANDARDFILE_NOW_RECALL: v.StandardfileNowRecall = Received(v.StandardfileNowRecall, lparam); break;

                // SCENE FILE
                case CommandId.SCENE_FILE_REQ: v.ScenefileCount = Received(v.ScenefileCount, lparam); break;
                case CommandId.CI_SC_SCENE_RECALL: v.ScenefileRecalledNo = Received(v.ScenefileRecalledNo, lparam); break;
            }
        }

        /// <summary>
        /// Overloads are picked by the static type of the property passed in, so each property's
        /// type decides how lparam is narrowed. This one keeps all 32 bits.
        /// </summary>
        private static CnaIntValue Received(CnaIntValue val, int lparam)
        {
            val.m_value = lparam;
            val.m_valid = true;
            return val;
        }

        private static CnaShortValue Received(CnaShortValue val, int lparam)
        {
            // In the default unchecked context the cast keeps the low 16 bits, so 0x18000 becomes
            // 0x8000, which is -32768.
            val.m_value = (short)lparam;
            val.m_valid = true;
            return val;
        }

        private static CnaByteValue Received(CnaByteValue val, int lparam)
        {
            // Only the low 8 bits survive, so 0x1FF becomes 255 and -1 also becomes 255.
            val.m_value = (byte)lparam;
            val.m_valid = true;
            return val;
        }

        private static CnaBoolValue Received(CnaBoolValue val, int lparam)
        {
            // Any non-zero lparam, negative included, gives true.
            val.m_value = (lparam != 0);
            val.m_valid = true;
            return val;
        }

        private static CnaAutoSetupStatusValue Received(CnaAutoSetupStatusValue val, int lparam)
        {
            // The enum cast does not check whether the code is defined, so an unknown code is
            // stored as is and still marked valid.
            val.m_value = (AutoSetupStatus)lparam;
            val.m_valid = true;
            return val;
        }

        /// <summary>
        /// lparam: 番号 &lt;&lt; 8 | 有効(0/1)
        /// </summary>
        private static CnaBoolArrayValue Received(CnaBoolArrayValue val, int lparam)
        {
            // The shift is arithmetic, so a negative lparam gives a negative index and is
            // rejected. For example, 0x0501 sets element 5 true and 0x0500 sets it false.
            int no = lparam >> 8;
            if (0 <= no && no < val.m_value.Length)
            {
                // This writes into the array that the caller's value shares, so the element
                // changes even before the returned copy is assigned back. An out-of-range index
                // returns val with m_valid as it was.
                val.m_value[no] = (lparam & 0xFF) != 0;
                val.m_valid = true;
            }
            return val;
        }

        /// <summary>
        /// lparam: ボード番号 &lt;&lt; 8 | DiagnosisStatus
        /// </summary>
        private static CnaDiagnosisStatusArrayValue Received(CnaDiagnosisStatusArrayValue val, int lparam)
        {
            // The mask limits board to 0..255 whatever the higher bits hold, so 0x0203 gives board
            // 2 with status code 3.
            int board = (lparam >> 8) & 0xFF;
            // As in the bool overload, this writes into the shared m_value array in place, and the
            // status cast is not checked against the enum.
            val.m_value[board].m_status = (DiagnosisStatus)(lparam & 0xFF);
            val.m_valid = true;
            return val;
        }
    }
}
