/*
 * Drives a polling cycle that asks a camera for the current value of each setting in a
 * caller-supplied list, one command per call. CameraScan tests and advances a cursor that the
 * caller keeps between calls, and it reports when the list is used up. RequestValue turns one
 * CommandId into the matching Send...Com call, with the GET modifier or an auto-setup status
 * request. Replies are not read here: they arrive later through the update callback, which stores
 * them per camera. The all and com arguments pass through unchanged to every send helper that
 * takes them.
 */
using System.ComponentModel;

namespace Telririx.Common.CnaClassLibrary
{
    public partial class Cnalib : INotifyPropertyChanged
    {
        /// <summary>
        /// commands[scanNo] の現在値を要求し、scanNo を進める。一巡したら true を返す。
        /// 値は更新コールバックで返る。
        /// </summary>
        public bool CameraScan(ref int scanNo, CommandId[] commands, byte[] com, bool all)
        {
            // An index outside the list sends nothing but still advances the cursor, so a negative
            // start gives idle steps: scanNo = -2 sends nothing on the first two calls.
            if (0 <= scanNo && scanNo < commands.Length)
            {
                // RequestValue's result is dropped, so an id with no request, or a send that
                // fails, still counts as one step.
                RequestValue(commands[scanNo], com, all);
            }
            scanNo++;

            // The cursor never wraps. With three commands and scanNo 2, commands[2] is sent,
            // scanNo becomes 3 and true is returned. Every later call then returns true without
            // sending until the caller resets scanNo, and an empty list returns true on the first
            // call.
            return (commands.Length <= scanNo);
        }

        private bool RequestValue(CommandId id, byte[] com, bool all)
        {
            const CommandModifier GET = CommandModifier.CM_GET;

            // 位相ごとの HUE / SATURATION
            if (CommandId.CI_RET_MATRIX_1_HUE <= id && id <= CommandId.CI_RET_MATRIX_16_SATURATION)
            {
                // The range test relies on the ids from CI_RET_MATRIX_1_HUE to
                // CI_RET_MATRIX_16_SATURATION being consecutive, in pairs of hue then saturation,
                // which gives offsets 0..31.
                int offset = id - CommandId.CI_RET_MATRIX_1_HUE;
                // Halving the offset gives the zero-based phase: offset 5 is phase 2, the third
                // phase, and because 5 is odd it selects saturation, which matches
                // CI_RET_MATRIX_3_SATURATION.
                byte phase = (byte)(offset / 2);
                if (offset % 2 == 0)
                    return SendMatrixHueCom(all, GET, phase, 0, com);
                return SendMatrixSaturationCom(all, GET, phase, 0, com);
            }

            // Stacked case labels share one request, so asking for RCP_CMD_ENGINEERING_MENU_OPEN
            // sends the same request as BLACK_RCOM. Any id not listed falls out of the switch and
            // returns false without sending, just as a failed send does, so a caller cannot tell
            // the two apart.
            switch (id)
            {
                // ステータス
                case CommandId.RCP_CMD_CAMERA_POWER: return SendCamPwCtrlCom(all, GET, 0, 0, com);
                // On/off items are requested through helpers that take a bool value, passed as
                // false, and no com buffer.
                case CommandId.CI_MODE_CAMPW_ON: return SendModeCampwOnCom(all, GET, false);
                // Request-style helpers such as the camera-number, diagnosis and auto-setup
                // requests take only all and com, with no modifier or value.
                case CommandId.RCP_CMD_BRIDGE_UNIT_CAMERA_NO_SELECT: return SendCcuCameraNumberReqCom(all, com);
                case CommandId.CAM_NO_REQ: return SendChuCameraNumberReqCom(all, com);
                // The && short-circuits: the CHU diagnosis request goes out only when the CCU
                // request returns true, and the result is true only if both return true.
                case CommandId.IPPC_OBJECT: return SendCcuDiagnosisReqCom(all, com) && SendChuDiagnosisReqCom(all, com);
                case CommandId.AST_REC: return SendChuAutoSetupReqCom(all, com);
                case CommandId.CI_BROADCAST_FORMAT: return SendChuBcFormatModeCom(all, GET, 0, 0, com);

                // BLACK / WHITE / オートセットアップ
                case CommandId.BLACK_RCOM:
                case CommandId.RCP_CMD_ENGINEERING_MENU_OPEN: return SendBlackRCom(all, GET, 0, com);
                case CommandId.BLACK_GCOM: return SendBlackGCom(all, GET, 0, com);
                case CommandId.BLACK_BCOM:
                case CommandId.RCP_CMD_ENGINEERING_MENU_CLOSE: return SendBlackBCom(all, GET, 0, com);
                case CommandId.BLACK_MASTER_COM: return SendBlackMasterCom(all, GET, 0, com);
                // Auto-setup items such as ABB, AWB, level and auto hue are requested with
                // AUTO_STATUS_REQUEST instead of the GET modifier.
                case CommandId.CI_BLACK_ABB: return SendBlackABBCom(all, AutoSetupStatus.AUTO_STATUS_REQUEST, com);
                case CommandId.ID_WHITE_R:
                case CommandId.RCP_CMD_TO_PAIR_OK: return SendWhiteRCom(all, GET, 0, com);
                case CommandId.ID_WHITE_G: return SendWhiteGCom(all, GET, 0, com);
                case CommandId.ID_WHITE_B:
                case CommandId.RCP_CMD_TO_PAIR_NG: return SendWhiteBCom(all, GET, 0, com);
                case CommandId.ID_WHITE_ATW_ON:
                case CommandId.RCP_CMD_URC_MODE_TYPE_ATW: return SendWhiteATWOnCom(all, GET, false);
                case CommandId.CI_WHITE_AWB: return SendWhiteAWBCom(all, AutoSetupStatus.AUTO_STATUS_REQUEST, com);
                case CommandId.CI_MODE_LEVEL: return SendModeLevelCom(all, AutoSetupStatus.AUTO_STATUS_REQUEST, com);
                case CommandId.CI_SKINDETAIL1_AUTO_HUE_CH: return SendSkindetail1AutoHueChCom(all, AutoSetupStatus.AUTO_STATUS_REQUEST, com);

                // FLARE
                case CommandId.PaletteMenuFlareRedShortData: return SendFlareRCom(all, GET, 0, com);
                case CommandId.PaletteMenuFlareGreenShortData: return SendFlareGCom(all, GET, 0, com);
                case CommandId.PaletteMenuFlareBlueShortData: return SendFlareBCom(all, GET, 0, com);
                case CommandId.PaletteMenuFlareMasterShortData: return SendFlareMasterCom(all, GET, 0, com);
                case CommandId.CI_FLARE_ON: return SendFlareOnCom(all, GET, false);

                // DETAIL / SD DETAIL
                case CommandId.CMV_DETAIL_LEVEL:
                case CommandId.RCP_CMD_OPERATION_MENU_CLOSE: return SendDetailLevelCom(all, GET, 0, com);
                case CommandId.CMV_DETAIL_LIMITER: return SendDetailLimiterCom(all, GET, 0, com);
                case CommandId.CMV_DETAIL_CRISPENING: return SendDetailCrispeningCom(all, GET, 0, com);
                case CommandId.CMV_DETAIL_LEVEL_DEP: return SendDetailLevelDepCom(all, GET, 0, com);
                case CommandId.CMD_ON_DETAIL: return SendDetailOnCom(all, GET, false);
                case CommandId.CI_SD_DETAIL_LEVEL: return SendSDDetailLevelCom(all, GET, 0, com);
                case CommandId.CI_SD_DETAIL_HD_LIMITER: return SendSDDetailLimiterCom(all, GET, 0, com);
                case CommandId.CI_SD_DETAIL_CRISPENING: return SendSDDetailCrispeningCom(all, GET, 0, com);
                case CommandId.CI_SD_DETAIL_LEVEL_DEPEND: return SendSDDetailLevelDependCom(all, GET, 0, com);
                case CommandId.SD_DETAIL: return SendSDDetailOnCom(all, GET, false);

                // SKIN DETAIL
                case CommandId.CI_SKINDETAIL1_LEVEL: return SendSkindetail1LevelCom(all, GET, 0, com);
                case CommandId.CI_SKINDETAIL1_PHASE: return SendSkindetail1PhaseCom(all, GET, 0, com);
                case CommandId.CI_SKINDETAIL1_WIDTH: return SendSkindetail1WidthCom(all, GET, 0, com);
                case CommandId.CI_SKINDETAIL1_SATURATION: return SendSkindetail1SaturationCom(all, GET, 0, com);
                case CommandId.ID_SKINDETAIL_SKIN_DETAIL_ON: return SendSkindetailSkinDetailOnCom(all, GET, false);
                case CommandId.CI_ALL_SIGMA:
                case CommandId.CI_CCU_SKIN_GATE_ON: return SendSkindetailGateChCom(all, GET, 0, 0, com);

                // GAMMA / BLACK GAMMA
                case CommandId.GammaR: return SendGammaRCom(all, GET, 0, com);
                case CommandId.GammaG: return SendGammaGCom(all, GET, 0, com);
                case CommandId.GammaB: return SendGammaBCom(all, GET, 0, com);
                case CommandId.GammaMaster: return SendGammaMasterCom(all, GET, 0, com);
                case CommandId.GammaStep: return SendGammaStepCom(all, GET, 0, com);
                case CommandId.CI_GAMMA_ON: return SendGammaOnCom(all, GET, false);
                case CommandId.BLACKGAMMA_R: return SendBlackgammaRCom(all, GET, 0, com);
                case CommandId.BLACKGAMMA_G: return SendBlackgammaGCom(all, GET, 0, com);
                case CommandId.BLACKGAMMA_B: return SendBlackgammaBCom(all, GET, 0, com);
                case CommandId.BLACKGAMMA_MASTER: return SendBlackgammaMasterCom(all, GET, 0, com);
                case CommandId.BLACKGAMMA_ON: return SendBlackgammaOnCom(all, GET, false);

                // KNEE
                case CommandId.CONTROL_KNEEPOINT_R_LEVEL_SCAN: return SendKneepointRCom(all, GET, 0, com);
                case CommandId.CONTROL_KNEEPOINT_G_LEVEL_SCAN: return SendKneepointGCom(all, GET, 0, com);
                case CommandId.CONTROL_KNEEPOINT_B_LEVEL_SCAN: return SendKneepointBCom(all, GET, 0, com);
                case CommandId.CONTROL_KNEEPOINT_M_LEVEL_SCAN: return SendKneepointMasterCom(all, GET, 0, com);
                case CommandId.CONTROL_KNEEPOINT_R_SLOPE_SCAN: return SendKneeslopeRCom(all, GET, 0, com);
                case CommandId.CONTROL_KNEEPOINT_G_SLOPE_SCAN: return SendKneeslopeGCom(all, GET, 0, com);
                case CommandId.CONTROL_KNEEPOINT_B_SLOPE_SCAN: return SendKneeslopeBCom(all, GET, 0, com);
                case CommandId.CONTROL_KNEEPOINT_M_SLOPE_SCAN: return SendKneeslopeMasterCom(all, GET, 0, com);
                case CommandId.CI_KNEE_ON: return SendKneeOnCom(all, GET, false);

                // MATRIX
                case CommandId.CI_RET_MATRIX_RG: return SendMatrixRGCom(all, GET, 0, com);
                case CommandId.CI_RET_MATRIX_GB: return SendMatrixGBCom(all, GET, 0, com);
                case CommandId.CI_RET_MATRIX_BR: return SendMatrixBRCom(all, GET, 0, com);
                case CommandId.CI_RET_MATRIX_RB: return SendMatrixRBCom(all, GET, 0, com);
                case CommandId.CI_RET_MATRIX_GR: return SendMatrixGRCom(all, GET, 0, com);
                case CommandId.CI_RET_MATRIX_BG: return SendMatrixBGCom(all, GET, 0, com);
                case CommandId.CI_RET_MATRIX_PRESET_MATRIX: return SendMatrixPresetMatrixCom(all, GET, 0, com);
                case CommandId.CI_RET_MATRIX_PRESET_MATRIX_ON: return SendMatrixPresetMatrixOnCom(all, GET, false);
                case CommandId.CI_RET_MATRIX_USER_MATRIX_ON: return SendMatrixUserMatrixOnCom(all, GET, false);
                case CommandId.CI_RET_MATRIX_MULTI_MATRIX_ON: return SendMatrixMultiMatrixOnCom(all, GET, false);
                case CommandId.VTW_MATRIX_MATRIX_ON_COM: return SendMatrixMatrixOnCom(all, GET, false);
                case CommandId.CI_MATRIX_GATE_PHASE: return SendMatrixGatePhaseCom(all, GET, 0, com);
                case CommandId.CI_MATRIX_ADAPTIVE_MATRIX_ON: return SendAdaptiveMatrixCom(all, GET, false);

                // SATURATION / GAIN
                case CommandId.CMD_CHU:
                case CommandId.CMD_CHUSET: return SendChuSaturationOnCom(all, GET, false);
                case CommandId.CMD_CHUSAT: return SendChuSaturationCom(all, GET, 0, com);
                case CommandId.MasterGain:
                case CommandId.RCP_CMD_MASTER_GAIN_UP: return SendGainMasterCom(all, GET, 0, com);
                case CommandId.MasterWhiteGain:
                case CommandId.RCP_CMD_MASTER_GAIN_DOWN: return SendGainMasterDbCom(all, GET, 0, com);

                // SHUTTER
                case CommandId.SHUTTER: return send_shutter_on_com(all, (int)GET, false, com, true);
                case CommandId.RETURN: return send_shutter_ecs_on_com(all, (int)GET, false, com, true);
                case CommandId.SHUTTER_ANGLE_INPUT0: return send_shutter_sls_on_com(all, (int)GET, false, com, true);
                case CommandId.SHUTTER_ANGLE_INPUT1: return SendShutterSlsSelectCom(all, GET, 0, com);
                case CommandId.SHUTTER_SELECT: return SendShutterSelectCom(all, GET, 0, com);
                case CommandId.ECS_FREQUENCY: return SendShutterEcsFrequencyCom(all, GET, 0, com);

                // MODE
                case CommandId.CI_MODE_BARS_ON:
                case CommandId.RCP_CMD_URC_MODE_TYPE_BARS: return SendModeBarsOnCom(all, GET, false);
                case CommandId.CI_MODE_CLOSE_ON:
                case CommandId.RCP_CMD_CANCEL_PED_TALLY: return SendModeCloseOnCom(all, GET, false);
                case CommandId.CI_MODE_TEST1_ON: return SendModeTest1OnCom(all, GET, false);
                case CommandId.CI_MODE_TEST2_ON: return SendModeTest2OnCom(all, GET, false);
                // This case and the next work like the diagnosis case: the second status request
                // is sent only if the first returns true.
                case CommandId.CI_REQUEST_MODE_SWITCH: return SendModeBarsOnCom(all, GET, false) && SendModeCloseOnCom(all, GET, false);
                case CommandId.CI_MODE_SWITCH: return SendModeTest1OnCom(all, GET, false) && SendModeTest2OnCom(all, GET, false);

                // IRIS / FILTER
                case CommandId.CI_IRIS:
                case CommandId.RCP_CMD_BACK_LIGHT_COMP: return SendIrisCom(all, GET, 0, com);
                case CommandId.RCP_CMD_AUTO_IRIS: return SendIrisAutoIrisOnCom(all, GET, false);
                case CommandId.RCP_CMD_IRIS_ND: return SendFilterNdCom(all, GET, 0, com);
                case CommandId.RCP_CMD_IRIS_CC_UP: return SendFilterCcCom(all, GET, 0, com);
                case CommandId.CI_FILTER_CTRL_ON: return SendFilterCtrlOnCom(all, GET, false);
                case CommandId.CI_FILTER_5600K_ON:
                case CommandId.RCP_CMD_IRIS_CC_DOWN: return SendFilter5600kOnCom(all, GET, false);
                case CommandId.CI_LENS_EXTENDER: return SendLensExtenderCom(all, GET, 0, com);
                case CommandId.CI_DIGITAL_EXTENDER: return SendDigitalExtenderCom(all, GET, 0, com);

                // PREVIEW / CHARACTER / STANDARD / SCENE
                case CommandId.CI_PREVIEW_ON:
                // Preview and character requests take no all argument, so the caller's all flag
                // has no effect on them.
                case CommandId.RCP_CMD_CANCEL_TALLY_LAMP_FLASH: return SendPreviewOnCom(GET, false, com);
                case CommandId.CI_PREVIEW_LED_ON: return send_preview_on_led_com((int)GET, false, com);
                case CommandId.RCP_CMD_URC_MODE_TYPE_CHARACTER: return SendCharacterOnCom(GET, false, com);
                case CommandId.CI_CHARACTER_DISPLAY_PAGE:
                case CommandId.CI_MAX_CHARACTER_DISPLAY_PAGE:
                case CommandId.RCP_CMD_OPERATION_MENU_OPEN: return SendCharacterDisplayPageCom(all, GET, 0, com);
                // 呼び出したファイル番号は呼び出し時の通知なので、要求するのは呼び出し中の状態
                case CommandId.RCP_CMD_URC_MODE_TYPE_STANDARD:
                case CommandId.CI_STANDARDFILE_NOW_RECALL: return SendStandardRequestCom(all, com);
                case CommandId.SCENE_FILE_REQ: return SendSceneRequestCom(all, com);
                case CommandId.CI_SC_SCENE_RECALL:
                case CommandId.SCENE_FILE_ACK:
                // All three scene ids, including the recall-cancel id, request the scene file
                // number.
                case CommandId.CI_SC_SCENE_RECALL_CANCEL: return SendSceneFileNoCom(all, com);
            }

            // 要求の無い項目（カメラから通知されるだけのもの）
            return false;
        }
    }
}
