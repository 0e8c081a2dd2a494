/*
 * Exposes the camera-control commands as public methods of the partial class Cnalib, most of which
 * pass their arguments straight to a matching lower-level send_* or file-transfer helper, casting
 * the CommandModifier enum to its int value on the way. A few methods do more. The shutter methods
 * check the camera selected by CameraNo.m_value against its entry in CnaValueArray. They then call
 * the SLS, ECS and shutter helpers in a fixed order, either into one shared command buffer or with
 * a null buffer. Standard recall, scene store, bars text and matrix phase also read or update that
 * same per-camera state, or a property such as MatrixPhase, before or instead of sending.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows;

namespace Telririx.Common.CnaClassLibrary
{
    //////////////////////////////////////////////////////////////////////////////////
    // 配備データ参照値設定
    //////////////////////////////////////////////////////////////////////////////////
    public partial class Cnalib : System.ComponentModel.INotifyPropertyChanged
    {
        //////////////////////////////////////////////////////////////////////////////////
        // メソッド定義
        //////////////////////////////////////////////////////////////////////////////////
        #region メソッド定義
        //  --------------------------------
        //  表示画面パネルクリアコマンド送信
        //  --------------------------------
        public bool SendSkindetailPanelClearCom()
        {
            // Takes no camera, modifier or buffer arguments and returns the helper's result
            // unchanged.
            return send_skindetail_panel_clear_com();
        }           //  SendSkindetailPanelClearCom

        //  --------------------
        //  ３Ｄ（スキンディテール）用 各コマンド送信
        //  --------------------
		//
		//	[ガンマ・ブラックガンマ・ニーポイントと共通のstep]
		//
        public bool SendGammaStepCom(bool all, CommandModifier mod, byte data, byte[] com = null, bool gall = true)
        {
            // The step value is a single byte. The CommandModifier is passed on as its int value,
            // and com defaults to null, so callers may leave the buffer to the helper.
            return send_gamma_step_com(all, (int)mod, data, com, gall);
        }
		//
		//	[ガンマ・ブラックガンマ・ニーポイントと共通のR_off]
		//
        public bool SendGammaRCom(bool all, CommandModifier mod, Int16 data, byte[] com = null, bool gall = true)
        {
            // The R, G, B and master variants below share one shape: a signed 16-bit level, an
            // optional com buffer, and the all/gall flags passed through unchanged.
            return send_gamma_R_com(all, (int)mod, data, com, gall);
        }
        public bool SendGammaGCom(bool all, CommandModifier mod, Int16 data, byte[] com = null, bool gall = true)
        {
            return send_gamma_G_com(all, (int)mod, data, com, gall);
        }
        public bool SendGammaBCom(bool all, CommandModifier mod, Int16 data, byte[] com = null, bool gall = true)
        {
            return send_gamma_B_com(all, (int)mod, data, com, gall);
        }
        public bool SendGammaMasterCom(bool all, CommandModifier mod, Int16 data, byte[] com = null, bool gall = true)
        {
            return send_gamma_master_com(all, (int)mod, data, com, gall);
        }
        /// <summary>
        /// On/off commands carry a bool instead of a level and have no com buffer parameter.
        /// </summary>
        public bool SendGammaOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_gamma_on_com(all, (int)mod, on_off, gall);
        }
        //  --------------------
        //  ガンマ用　表示画面パネルクリアコマンド送信
        //  --------------------
        public bool SendGammaPanelClearCom()
        {
            // Like the other panel-clear calls, it has no arguments and returns the helper's bool.
            return send_gamma_panel_clear_com();
        }
        //	[共通関数gamma,blackgamma,kneeが]
		//	[群ごとに拡散しないように　一本にする。]

		//  --------------------
		//  ブラックガンマ用　制御コマンド送信
		//  --------------------

		//	[step、get_com_packing: data, com, gallは共通関数を共有する。]

	    public bool SendBlackgammaRCom(bool all, CommandModifier mod, Int16 data, byte[] com = null, bool gall = true)
        {
            // Black gamma uses the same parameter layout as the gamma R/G/B/master calls above.
            return send_blackgamma_R_com(all, (int)mod, data, com, gall);
        }
        public bool SendBlackgammaGCom(bool all, CommandModifier mod, Int16 data, byte[] com = null, bool gall = true)
        {
            return send_blackgamma_G_com(all, (int)mod, data, com, gall);
        }
        public bool SendBlackgammaBCom(bool all, CommandModifier mod, Int16 data, byte[] com = null, bool gall = true)
        {
            return send_blackgamma_B_com(all, (int)mod, data, com, gall);
        }
        public bool SendBlackgammaMasterCom(bool all, CommandModifier mod, Int16 data, byte[] com = null, bool gall = true)
        {
            return send_blackgamma_master_com(all, (int)mod, data, com, gall);
        }
        public bool SendBlackgammaOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_blackgamma_on_com(all, (int)mod, on_off, gall);
        }
        /// <summary>
        /// Unlike the level calls above, com has no default here, so callers must pass a buffer
        /// argument explicitly, even if it is null.
        /// </summary>
        public bool SendBlackgammaRgbRangeCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_blackgamma_rgb_range_com(all, (int)mod, data, com, gall);
        }
        //  --------------------
        //  ブラックガンマ用　表示画面パネルクリアコマンド送信
        //  --------------------
        public bool SendBlackgammaPanelClearCom()
        {
            // Takes no arguments and returns the helper's bool.
            return send_blackgamma_panel_clear_com();
        }	
		
		//	[共通関数gamma,blackgamma,kneeが]
		//	[群ごとに拡散しないように　一本にする。]

		//	[step、get_com_packing: data, com, gallは共通関数を共有する。]

	    public bool SendKneeMaxOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            // Both knee switches take only the on/off flag, with no level and no buffer.
            return send_knee_max_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendKneeOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_knee_on_com(all, (int)mod, on_off, gall);
        }
        //  --------------------
        //  ニー用　表示画面パネルクリアコマンド送信
        //  --------------------
        public bool SendKneePanelClearCom()
        {
            return send_knee_panel_clear_com();
        }


        /// <summary>
        /// From here on, most level commands declare com without a default, so every call site
        /// names the buffer argument.
        /// </summary>
        public bool SendKneepointRCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_kneepoint_R_com(all, (int)mod, data, com, gall);
        }
        public bool SendKneepointGCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_kneepoint_G_com(all, (int)mod, data, com, gall);
        }
        public bool SendKneepointBCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_kneepoint_B_com(all, (int)mod, data, com, gall);
        }
        public bool SendKneepointMasterCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_kneepoint_master_com(all, (int)mod, data, com, gall);
        }
        public bool SendKneeslopeRCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_kneeslope_R_com(all, (int)mod, data, com, gall);
        }
        public bool SendKneeslopeGCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_kneeslope_G_com(all, (int)mod, data, com, gall);
        }
        public bool SendKneeslopeBCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_kneeslope_B_com(all, (int)mod, data, com, gall);
        }
        public bool SendKneeslopeMasterCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_kneeslope_master_com(all, (int)mod, data, com, gall);
        }
        /// <summary>
        /// The auto-knee calls mix on/off switches and Int16 levels. Each one passes the modifier
        /// through as its int value.
        /// </summary>
        public bool SendAutoKneeOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_autoknee_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendAutokneePointLimitCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_autoknee_point_limit_com(all, (int)mod, data, com, gall);
        }
        public bool SendAutokneeAdaptiveOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_autoknee_adaptive_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendAutokneeSlopeCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_autoknee_slope_com(all, (int)mod, data, com, gall);
        }
        public bool SendKneesatOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_kneesat_on_com(all, (int)mod, on_off, gall);
        }
        /// <summary>
        /// Knee saturation level; the switch for it is the separate SendKneesatOnCom above.
        /// </summary>
        public bool SendKneesatCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_kneesat_com(all, (int)mod, data, com, gall);
        }


        /// <summary>
        /// The six cross-term matrix calls (RG, GB, BR, RB, GR, BG) differ only in which helper
        /// they forward to.
        /// </summary>
        public bool SendMatrixRGCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_matrix_RG_com(all, (int)mod, data, com, gall);
        }
        public bool SendMatrixGBCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_matrix_GB_com(all, (int)mod, data, com, gall);
        }
        public bool SendMatrixBRCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_matrix_BR_com(all, (int)mod, data, com, gall);
        }
        public bool SendMatrixRBCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_matrix_RB_com(all, (int)mod, data, com, gall);
        }
        public bool SendMatrixGRCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_matrix_GR_com(all, (int)mod, data, com, gall);
        }
        public bool SendMatrixBGCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_matrix_BG_com(all, (int)mod, data, com, gall);
        }
        public bool SendMatrixPhaseCom(bool all, CommandModifier mod, byte data, bool gall = true)
        {
            // MatrixPhase is stored before the send, so the property holds the new phase even when
            // the helper returns false.
            MatrixPhase = data;
            return send_matrix_phase_com(all, (int)mod, data, gall);
        }
        public bool SendMatrixGatePhaseCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            // The gate phase is passed as a byte together with the caller's buffer.
            return send_matrix_gate_phase_com( all,  (int)mod,  data,  com,gall);
        }

        /// <summary>
        /// Hue and saturation take both a phase byte and an Int16 value, passed in that order to
        /// the helper.
        /// </summary>
        public bool SendMatrixHueCom(bool all, CommandModifier mod, byte phase,Int16 data, byte[] com, bool gall = true)
        {
            return send_matrix_hue_com(all, (int)mod, phase , data,  com,  gall);
        }
        public bool SendMatrixSaturationCom(bool all, CommandModifier mod, byte phase, Int16 data, byte[] com, bool gall = true)
        {
            return send_matrix_saturation_com (all  , (int)mod, phase,  data,  com, gall);
        }
        /// <summary>
        /// All-clear takes no modifier and no buffer, only the all/gall flags.
        /// </summary>
        public bool SendMatrixAllClearCom(bool all, bool gall = true)
        {
            return send_matrix_all_clear_com(all, gall);
        }
        /// <summary>
        /// The gate switch takes its on/off flag before the phase byte and has no modifier.
        /// </summary>
        public bool SendMatrixGateOnCom(bool all, bool onoff, byte phase, bool gall = true)
        {
            return send_matrix_gate_on_com(all, onoff, phase, gall);
        }
        // PRESET
        public bool SendMatrixPresetMatrixCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            // Selects a preset by byte number. The three on/off calls that follow switch the
            // multi, preset and user matrices individually.
            return send_matrix_preset_matrix_com(all, (int)mod, data, com, gall);
        }
        public bool SendMatrixMultiMatrixOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_matrix_multi_matrix_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendMatrixPresetMatrixOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_matrix_preset_matrix_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendMatrixUserMatrixOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_matrix_user_matrix_on_com(all, (int)mod, on_off, gall);
        }

        public bool SendMatrixMatrixOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            // Main matrix switch, separate from the multi, preset and user switches above.
            return send_matrix_matrix_on_com(all, (int)mod, on_off, gall);
        }

        public bool SendMatrixPanelClearCom()
        {
            // No arguments; the helper's bool is returned as is.
            return send_matrix_panel_clear_com();
        }

        /// <summary>
        /// The V-modulation saw calls follow the R/G/B/master plus on/off pattern used by gamma and
        /// black gamma.
        /// </summary>
        public bool SendVmodsawRCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_vmodsaw_R_com(all, (int)mod, data, com, gall);
        }
        public bool SendVmodsawGCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_vmodsaw_G_com(all, (int)mod, data, com, gall);
        }
        public bool SendVmodsawBCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_vmodsaw_B_com(all, (int)mod, data, com, gall);
        }
        public bool SendVmodsawMasterCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_vmodsaw_master_com(all, (int)mod, data, com, gall);
        }
        public bool SendVmodsawOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_vmodsaw_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendVmodsawPanelClearCom()
        {
            return send_vmodsaw_panel_clear_com();
        }

        public bool SendCcuSaturationCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            // The CCU saturation level requires a com argument, while the CHU variant below
            // defaults it to null.
            return send_CCU_saturation_com(all, (int)mod, data, com, gall);
        }
        public bool SendChuSaturationCom(bool all, CommandModifier mod, Int16 data, byte[] com = null, bool gall = true)
        {
            return send_CHU_saturation_com(all, (int)mod, data, com, gall);
        }
        public bool SendCcuSaturationOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_CCU_saturation_on_com(all, (int)mod, on_off, gall);
        }
        /// <summary>
        /// CHU-side switch matching the CCU switch above.
        /// </summary>
        public bool SendChuSaturationOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_CHU_saturation_on_com(all, (int)mod, on_off, gall);
        }
	
	
        /// <summary>
        /// Gamma table calls carry a byte selection value rather than an Int16 level.
        /// </summary>
        public bool SendGammatableTypeCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_gammatable_type_com(all, (int)mod, data, com, gall);
        }
        public bool SendGammatableStandardCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_gammatable_standard_com(all, (int)mod, data, com, gall);
        }
        public bool SendGammatableSpecialCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_gammatable_special_com(all, (int)mod, data, com, gall);
        }
        public bool SendGammatableHyperCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_gammatable_hyper_com(all, (int)mod, data, com, gall);
        }
        public bool SendGammatableUserCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_gammatable_user_com(all, (int)mod, data, com, gall);
        }


        /// <summary>
        /// White clip levels per channel, then master, switch and panel clear, in the same layout
        /// as V-mod saw.
        /// </summary>
        public bool SendWhiteclipRCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_whiteclip_R_com(all, (int)mod, data, com, gall);
        }
        public bool SendWhiteclipGCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_whiteclip_G_com(all, (int)mod, data, com, gall);
        }
        public bool SendWhiteclipBCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_whiteclip_B_com(all, (int)mod, data, com, gall);
        }
        public bool SendWhiteclipMasterCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_whiteclip_master_com(all, (int)mod, data, com, gall);
        }
        public bool SendWhiteclipOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_whiteclip_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendWhiteclipPanelClearCom()
        {
            // No arguments; forwards to the white-clip panel clear helper.
            return send_whiteclip_panel_clear_com();
        }

        /// <summary>
        /// Low-key saturation has a switch, a byte range and an Int16 level.
        /// </summary>
        public bool SendLowkeysatOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_lowkeysat_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendLowkeysatRangeCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_lowkeysat_range_com(all, (int)mod, data, com, gall);
        }
        public bool SendLowkeysatLevelCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_lowkeysat_level_com(all, (int)mod, data, com, gall);
        }

        /// <summary>
        /// Monocolor saturation and hue both take Int16 values with a required buffer argument.
        /// </summary>
        public bool SendMonocolorSaturationCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_monocolor_saturation_com(all, (int)mod, data, com, gall);
        }
        public bool SendMonocolorHueCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_monocolor_hue_com(all, (int)mod, data, com, gall);
        }
        public bool SendMonocolorOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_monocolor_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendMonocolorPanelClearCom()
        {
            // No arguments; forwards to the monocolor panel clear helper.
            return send_monocolor_panel_clear_com();
        }
	
        /// <summary>
        /// CCS has an on/off switch and an Int16 level.
        /// </summary>
        public bool SendCcsOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_ccs_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendCcsLevelCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_ccs_level_com(all, (int)mod, data, com, gall);
        }
	
       /// <summary>
       /// NS has an on/off switch and a byte level-mode value.
       /// </summary>
       public bool SendNsOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_ns_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendNsLevelModeCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_ns_level_mode_com(all, (int)mod, data, com, gall);
        }


        /// <summary>
        /// Despite having no "On" in its name, this call takes only an on/off flag and no buffer.
        /// </summary>
        public bool SendAdaptiveMatrixCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_adaptive_matrix_com(all, (int)mod, on_off, gall);
        }

        /// <summary>
        /// The SD detail group is one switch followed by four Int16 levels, each with a required
        /// buffer argument.
        /// </summary>
        public bool SendSDDetailOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_SD_detail_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendSDDetailLevelCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_SD_detail_level_com(all, (int)mod, data, com, gall);
        }
        public bool SendSDDetailLimiterCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_SD_detail_limiter_com(all, (int)mod, data, com, gall);
        }
        public bool SendSDDetailCrispeningCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_SD_detail_Crispening_com(all, (int)mod, data, com, gall);
        }
        public bool SendSDDetailLevelDependCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_SD_detail_level_depend_com(all, (int)mod, data, com, gall);
        }

        /// <summary>
        /// Preview and character switches take no all or gall flags, only the modifier, the flag
        /// and a buffer.
        /// </summary>
        public bool SendPreviewOnCom(CommandModifier mod, bool on_off, byte[] com)
        {
            return send_preview_on_com((int)mod, on_off, com);
        }
        public bool SendCharacterOnCom(CommandModifier mod, bool on_off, byte[] com)
        {
            return send_character_on_com((int)mod, on_off, com);
        }
        /// <summary>
        /// Selects the character display page by byte number.
        /// </summary>
        public bool SendCharacterDisplayPageCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_character_display_page_com(all, (int)mod, data, com, gall);
        }

        public bool SetAllOn()
        {
            // Only flips the local AllOn property and returns its new value. Nothing is sent to a
            // camera.
            AllOn = !AllOn;
            return AllOn;
        }

        /// <summary>
        /// The mode switches from here to SendModeCloseOnCom all share the signature (all,
        /// modifier, on/off, gall).
        /// </summary>
        public bool SendModeCampwOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_mode_campw_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendModeVfpwOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_mode_vfpw_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendModeTest1OnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_mode_test1_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendModeTest2OnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_mode_test2_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendModeTest3OnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_mode_test3_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendModeTest4OnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_mode_test4_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendModeTest5OnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_mode_test5_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendModeTest6OnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_mode_test6_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendModeBarsOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_mode_bars_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendModeCloseOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_mode_close_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendModeLevelCom(bool all, AutoSetupStatus stat, byte[] com, bool gall = true)
        {
            // The AutoSetupStatus is cast to byte, not int, before being passed to the helper.
            return send_mode_level_com(all, (byte)stat, com, gall);
        }


        public bool SendStandardRecallCom(bool all, byte file_no, bool gall = true)
        {
            // Only the lower bound of CameraNo.m_value is checked here. With no camera selected
            // (for example -1), the flag update is skipped but the recall is still sent.
            if (-1 < CameraNo.m_value)	// 対象カメラ設定ずみの場合
            {
                // The flag is read into a local, changed and stored back, so the change reaches
                // the array entry even when CnaBoolValue is a value type.
                CnaBoolValue cnaboolvalue = CnaValueArray[CameraNo.m_value].StandardfileNowRecall;
                cnaboolvalue.m_value = true;
                // Marking the value valid as well as true lets readers that check m_valid see the
                // recall as in progress.
                cnaboolvalue.m_valid = true;
                CnaValueArray[CameraNo.m_value].StandardfileNowRecall = cnaboolvalue;
            }
            // The send happens whatever the outcome of the flag update, and its bool is the
            // method's result.
            return send_standard_recall_com(all, file_no, gall);
        }

        public bool SendStandardStoreCom(bool all, byte file_no, bool gall = true)
        {
            // Store, cancel, request and file-number calls take no modifier; store and recall take
            // the file number as a byte.
            return send_standard_store_com(all, file_no, gall);
        }
        public bool SendStandardRecallCancelCom(bool all, bool gall = true)
        {
            return send_standard_recall_cancel_com(all, gall);
        }
        public bool SendStandardRequestCom(bool all, byte[] com, bool gall = true)
        {
            return send_standard_request_com(all, com, gall);
        }
        public bool SendStandardFileNoCom(bool all, byte[] com, bool gall = true)
        {
            return send_standard_file_no_com(all, com, gall);
        }
	
	
        public bool SendGainMasterDbCom(bool all, CommandModifier mod, Int16 data, byte[] com = null, bool gall = true)
        {
            // The gain master comes in two forms: an Int16 dB value here and a byte step value in
            // the next method.
            return send_gain_master_db_com(all, (int)mod, data, com, gall);
        }
        
        public bool SendGainMasterCom(bool all, CommandModifier mod, byte data, byte[] com = null, bool gall = true)
        {
            return send_gain_master_com(all, (int)mod, data, com, gall);
        }
        public bool SendFilterNdCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            // ND and CC filters are selected by byte values. The two calls after them are on/off
            // switches.
            return send_filter_nd_com(all, (int)mod, data, com, gall);
        }
        public bool SendFilterCcCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_filter_cc_com(all, (int)mod, data, com, gall);
        }
        public bool SendFilterCtrlOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_filter_ctrl_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendFilter5600kOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_filter_5600k_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendIrisCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            // The iris level is an Int16 with a required buffer; auto iris has its own switch,
            // level and APL ratio calls.
            return send_iris_com(all, (int)mod, data, com, gall);
        }
        public bool SendIrisAutoIrisOnCom(bool all, CommandModifier mod, bool on_off, bool gall = true)
        {
            return send_iris_auto_iris_on_com(all, (int)mod, on_off, gall);
        }
        public bool SendAutoIrisLevelCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_atiris_level_com(all, (int)mod, data, com, gall);
        }
        public bool SendAutoIrisAplRatioCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_atiris_apl_ratio_com(all, (int)mod, data, com, gall);
        }
        public bool SendIrisPanelClearCom()
        {
            // No arguments; forwards to the iris panel clear helper.
            return send_iris_panel_clear_com();
        }

        public bool SendLensExtenderCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            // Lens and digital extenders are each selected by a byte value.
            return send_lens_extender_com(all, (int)mod, data, com, gall);
        }
        public bool SendDigitalExtenderCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_digital_extender_com(all, (int)mod, data, com, gall);
        }

        public bool SetShutterAngleOn()
        {
            // Toggles the local ShutterAngleOn property and returns the new value, without sending
            // anything.
            ShutterAngleOn = !ShutterAngleOn;
            return ShutterAngleOn;
        }

        public bool SendShutterOnCom(bool all, bool on_off, bool gall = true)
        {
            // Both bounds are checked and MAX_CAMERA_NO itself counts as valid. For example, with
            // MAX_CAMERA_NO at 7, camera 7 passes and camera 8 returns false.
            if (CameraNo.m_value < 0 || MAX_CAMERA_NO < CameraNo.m_value)
            {
                return false;
            }
            // Both the shutter value and its on flag must have been received for this camera, or
            // nothing is sent.
            if (CnaValueArray[CameraNo.m_value].Shutter.m_valid == false ||
                CnaValueArray[CameraNo.m_value].ShutterOn.m_valid == false)
            {
                return false;
            }
            // One buffer collects the output of all three helpers. A zero in cmd[0] means nothing
            // has been written to it yet.
            Byte[] cmd = new Byte[CHU_EXT_ANALOG_ABS];
            cmd[0] = 0;
            if (on_off == true)
            {
                // Turning the plain shutter on first clears SLS and ECS, then switches the shutter
                // on, all into the same cmd buffer.
                send_shutter_sls_on_com(all, (int)CommandModifier.CM_ABS, false, cmd, gall);
                send_shutter_ecs_on_com(all, (int)CommandModifier.CM_ABS, false, cmd, gall);
                send_shutter_on_com(all, (int)CommandModifier.CM_ABS, true, cmd, gall);
            }
            else
            {
                // Turning it off writes only the shutter-off command and leaves the SLS and ECS
                // settings alone.
                send_shutter_on_com(all, (int)CommandModifier.CM_ABS, false, cmd, gall);
            }
            // The buffer is sent only when a helper has written into it. If cmd[0] is still 0, the
            // method returns true without calling SendCom.
            if (cmd[0] != 0)
            {
                // A failed SendCom is the only failure reported once the helpers have run.
                if(!SendCom(cmd))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// This parameterless overload repeats the camera and validity checks so that ShutterMode
        /// is only read for a valid entry.
        /// </summary>
        public bool SendShutterOnCom(bool all, bool gall = true)
        {
            if (CameraNo.m_value < 0 || MAX_CAMERA_NO < CameraNo.m_value)
            {
                return false;
            }
            if (CnaValueArray[CameraNo.m_value].Shutter.m_valid == false ||
                CnaValueArray[CameraNo.m_value].ShutterOn.m_valid == false)
            {
                return false;
            }
            // Acts as a toggle: if ShutterMode is SHUTTER, on_off becomes false and the shutter is
            // turned off; in any other mode it is switched to SHUTTER.
            return SendShutterOnCom(all, (CnaValueArray[CameraNo.m_value].ShutterMode != ShutterModeType.SHUTTER), gall);
        }

        public bool SendShutterSlsOnCom(bool all, bool on_off, bool gall = true)
        {
            if (CameraNo.m_value < 0 || MAX_CAMERA_NO < CameraNo.m_value)
            {
                return false;
            }
            // SLS needs ShutterSls and ShutterSlsOn to be valid rather than the plain shutter
            // values.
            if (CnaValueArray[CameraNo.m_value].ShutterSls.m_valid == false ||
                CnaValueArray[CameraNo.m_value].ShutterSlsOn.m_valid == false)
            {
                return false;
            }
            Byte[] cmd = new Byte[CHU_EXT_ANALOG_ABS];
            cmd[0] = 0;
            if (on_off == true)
            {
                // SLS on: SLS is set on, ECS off and the shutter on, in the same order as the
                // plain shutter case.
                send_shutter_sls_on_com(all, (int)CommandModifier.CM_ABS, true, cmd, gall);
                send_shutter_ecs_on_com(all, (int)CommandModifier.CM_ABS, false, cmd, gall);
                send_shutter_on_com(all, (int)CommandModifier.CM_ABS, true, cmd, gall);
            }
            else
            {
                // The off path sends only the shutter-off command, the same as the other two
                // modes.
                send_shutter_on_com(all, (int)CommandModifier.CM_ABS, false, cmd, gall);   
            }
            // Sent only if a helper has written to the buffer.
            if (cmd[0] != 0)
            {
                if (!SendCom(cmd))
                    return false;
            }
            return true;
        }

        public bool SendShutterSlsOnCom(bool all, bool gall = true)
        {
            if (CameraNo.m_value < 0 || MAX_CAMERA_NO < CameraNo.m_value)
            {
                return false;
            }
            if (CnaValueArray[CameraNo.m_value].ShutterSls.m_valid == false ||
                CnaValueArray[CameraNo.m_value].ShutterSlsOn.m_valid == false)
            {
                return false;
            }
            // Toggles: the off path runs when the current mode is already SLS, otherwise SLS is
            // selected.
            return SendShutterSlsOnCom(all, (CnaValueArray[CameraNo.m_value].ShutterMode != ShutterModeType.SLS), gall);
        }


        public bool SendShutterEcsOnCom(bool all, bool on_off, bool gall = true)
        {
            if(CameraNo.m_value < 0 || MAX_CAMERA_NO < CameraNo.m_value)
            {
                return false;
            }
            // ECS requires its own ShutterEcs and ShutterEcsOn values to be valid.
            if(CnaValueArray[CameraNo.m_value].ShutterEcs.m_valid == false ||
                CnaValueArray[CameraNo.m_value].ShutterEcsOn.m_valid == false)
            {
                return false;
            }
            Byte[] cmd = new Byte[CHU_EXT_ANALOG_ABS];
            cmd[0] = 0;
            if (on_off == true)
            {
                // ECS on: SLS is cleared first, then ECS is set on, then the shutter is switched
                // on.
                send_shutter_sls_on_com(all, (int)CommandModifier.CM_ABS, false, cmd, gall);
                send_shutter_ecs_on_com(all, (int)CommandModifier.CM_ABS, true, cmd, gall);
                send_shutter_on_com(all, (int)CommandModifier.CM_ABS, true, cmd, gall);
            }
            else
            {
                send_shutter_on_com(all, (int)CommandModifier.CM_ABS, false, cmd, gall);
            }
            // Sent only if a helper has written to the buffer.
            if( cmd[0] != 0)
            {
                if (!SendCom(cmd))
                    return false;
            }
            return true;
        }

        public bool SendShutterEcsOnCom(bool all, bool gall = true)
        {
            if (CameraNo.m_value < 0 || MAX_CAMERA_NO < CameraNo.m_value)
            {
                return false;
            }
            if (CnaValueArray[CameraNo.m_value].ShutterEcs.m_valid == false ||
                CnaValueArray[CameraNo.m_value].ShutterEcsOn.m_valid == false)
            {
                return false;
            }
            // Toggles: the off path runs when the current mode is already ECS, otherwise ECS is
            // selected.
            return SendShutterEcsOnCom( all, (CnaValueArray[CameraNo.m_value].ShutterMode != ShutterModeType.ECS), gall);
        }


        /// <summary>
        /// Unlike the buffered methods above, each helper here gets a null com, and each helper's
        /// return value decides the result.
        /// </summary>
        public bool SendShutterModeCom(bool all, ShutterModeType mode, bool gall = true)
        {
            // Any mode value not matched by a case below leaves rslt false, and nothing is sent.
            bool rslt = false;
            switch (mode)
            {
                case ShutterModeType.OFF:
                    // OFF skips all camera checks and returns the shutter-off helper's result
                    // directly.
                    rslt = send_shutter_on_com(all, (int)CommandModifier.CM_ABS, false, null, gall);
                    break;
                case ShutterModeType.SHUTTER:
                    // The && chain short-circuits. If CameraNo is invalid or out of range, or its
                    // values are not valid, nothing is sent; if the SLS helper returns false, the
                    // ECS and shutter helpers are never called.
                    if (CameraNo.m_valid && (0 <= CameraNo.m_value && CameraNo.m_value <= MAX_CAMERA_NO) &&
                        CnaValueArray[CameraNo.m_value].Shutter.m_valid && CnaValueArray[CameraNo.m_value].ShutterOn.m_valid &&
                        send_shutter_sls_on_com(all, (int)CommandModifier.CM_ABS, false, null, gall) &&
                        send_shutter_ecs_on_com(all, (int)CommandModifier.CM_ABS, false, null, gall) &&
                        send_shutter_on_com(all, (int)CommandModifier.CM_ABS, true, null, gall))
                    {
                        rslt = true;
                    }
                    break;
                case ShutterModeType.SLS:
                    // Same chain as SHUTTER, but SLS is sent on and the SLS values must be valid.
                    if (CameraNo.m_valid && (0 <= CameraNo.m_value && CameraNo.m_value <= MAX_CAMERA_NO) &&
                        CnaValueArray[CameraNo.m_value].ShutterSls.m_valid && CnaValueArray[CameraNo.m_value].ShutterSlsOn.m_valid &&
                        send_shutter_sls_on_com(all, (int)CommandModifier.CM_ABS, true, null, gall) &&
                        send_shutter_ecs_on_com(all, (int)CommandModifier.CM_ABS, false, null, gall) &&
                        send_shutter_on_com(all, (int)CommandModifier.CM_ABS, true, null, gall))
                    {
                        rslt = true;
                    }
                    break;
                case ShutterModeType.ECS:
                    // Same chain, with ECS sent on and the ECS values required to be valid.
                    if (CameraNo.m_valid && (0 <= CameraNo.m_value && CameraNo.m_value <= MAX_CAMERA_NO) &&
                        CnaValueArray[CameraNo.m_value].ShutterEcs.m_valid && CnaValueArray[CameraNo.m_value].ShutterEcsOn.m_valid &&
                        send_shutter_sls_on_com(all, (int)CommandModifier.CM_ABS, false, null, gall) &&
                        send_shutter_ecs_on_com(all, (int)CommandModifier.CM_ABS, true, null, gall) &&
                        send_shutter_on_com(all, (int)CommandModifier.CM_ABS, true, null, gall))
                    {
                        rslt = true;
                    }
                    break;
            }
            // True only when every step of the chosen case succeeded.
            return rslt;
        }

        public bool SendShutterSEvsOnCom(bool all, CommandModifier mod, bool on_off, byte[] com, bool gall = true)
        {
            // The remaining shutter calls pass their values straight through with the modifier
            // cast to int.
            return send_shutter_s_evs_on_com(all, (int)mod, on_off, com, gall);
        }
        public bool SendShutterSlsSelectCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_shutter_sls_select_com(all, (int)mod,  data,  com,  gall);
        }
        public bool SendShutterSelectCom(bool all, CommandModifier mod, byte data, byte[] com, bool gall = true)
        {
            return send_shutter_select_com(all, (int)mod,  data,  com,  gall);
        }

        public bool SendShutterEcsFrequencyCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_shutter_ecs_frequency_com(all, (int)mod, data, com, gall);
        }
        public bool SendShutterEvsDataCom(bool all, CommandModifier mod, Int16 data, byte[] com, bool gall = true)
        {
            return send_shutter_evs_data_com(all, (int)mod, data, com, gall);
        }
        public bool SendShutterPanelClearCom()
        {
            // No arguments; forwards to the shutter panel clear helper.
            return send_shutter_panel_clear_com();
        }
        public bool SetSceneStoreOn()
        {
            // Only the lower bound is checked. The scene-store flag for the selected camera is
            // flipped locally, and nothing is sent.
            if (0 <= CameraNo.m_value)	// 対象カメラ設定ずみの場合
            {
                CnaValueArray[CameraNo.m_value].ScenefileStore = !CnaValueArray[CameraNo.m_value].ScenefileStore;
                return CnaValueArray[CameraNo.m_value].ScenefileStore;
            }
            // With no camera selected, false is returned and no flag is changed.
            return false;
        }

        public bool SendSceneRequestCom(bool all, byte[] com, bool gall = true)
        {
            // Scene request, file-number, recall, cancel and store calls mirror the standard-file
            // calls and take no modifier.
            return send_scene_request_com(all, com, gall);
        }
        public bool SendSceneFileNoCom(bool all, byte[] com, bool gall = true)
        {
            return send_scene_file_no_com(all,  com,  gall);
        }
        public bool SendSceneRecallCom(bool all, byte file_no, bool gall = true)
        {
            return send_scene_recall_com(all, file_no, gall);
        }
        public bool SendSceneRecallCancelCom(bool all, bool gall = true)
        {
            return send_scene_recall_cancel_com(all, gall);
        }
        public bool SendSceneStoreCom(bool all, byte file_no, bool gall = true)
        {
            return send_scene_store_com(all, file_no, gall);
        }


        public bool SendAllPresetCom()
        {
            // No arguments; returns the helper's bool.
            return send_all_preset_com();
        }
        public int RequestFileReceive(Byte kind, UInt32 no, Byte obj_name, Byte obj_no, UInt32 size, UInt32 cksum, UInt16 ext_target, Byte[] p, bool cnu_trans)
        {
            // The file-transfer request methods pass every argument through and return the
            // helper's int. The methods below take an int index argument.
            return request_file_receive ( kind,  no,  obj_name,  obj_no,  size,  cksum,  ext_target,  p, cnu_trans);
        }
        public int RequestFileSend(Byte kind, UInt32 no, Byte obj_name, Byte obj_no, UInt32 size, UInt32 cksum, UInt16 ext_target, Byte[] p, bool cnu_trans)
        {
            return request_file_send(kind, no, obj_name, obj_no, size, cksum, ext_target, p, cnu_trans);
        }
        public bool ReleaseFileTrans(int index)
        {
            // Releases, checks or reads a transfer by the given index; each call returns the
            // helper's result unchanged.
            return release_file_trans(index);
        }
        public Cnalib.FileTransStatus CheckFileTrans(int index)
        {
            return check_file_trans(index);
        }
        public int GetFtPercentage(int index)
        {
            return get_ft_percentage(index);
        }
        public UInt32 GetFtDataSize(int index)
        {
            return get_ft_data_size(index);
        }
        public bool GetFtReceiveData(int index, Byte[] buf)
        {
            return get_ft_receive_data(index, buf);
        }
        public UInt16 GetExtTargetCode(int index, Byte[] com)
        {
            return get_ext_target_code(index, com);
        }

        public static int GetComLen(Byte group)
        {
            // Static, so it can be used without an instance. It returns the command length for a
            // group byte.
            return get_com_len(group);
        }
        public static int GetCommandLen(Byte[] com)
        {
            // The group byte com[0] decides the length when get_com_len gives a non-negative
            // value.
            int len = get_com_len(com[0]);
            if (len < 0)
            {
                // A negative length means the length is carried in the command itself: 3 bytes
                // plus com[2]. For example, com[2] = 5 gives 8. In that case com must have at
                // least 3 bytes.
                len = 3 + com[2];
            }
            return len;
        }

        public KindOfCharcterPattern SetKindOfTextData(KindOfCharcterPattern kind)
        {
            // The kind is cast to int on the way in, and the helper's int result is cast back to
            // the enum.
            return (KindOfCharcterPattern)set_kind_of_text_data((int)kind);
        }

        /* ---------------------------------------------
         * GD文字表示要求命令を送信する処理。
         * パラメータ
         *  func		: GD命令ファンクション
         *  kind		: キャラクタパターンの種別
         *  row			: GD文字の表示行/パフォーマンスパラメータNo
         *	column		: 出力文字数/パフォーマンスパラメータの添え字
         *	data		: 表示文字・読み出し文字列
         * 戻値
         *  TRUE        : 成功
         *  FALSE       : 失敗
         ---------------------------------------------
         */
        public bool SendTextData(CharacterPatternFunctions func, KindOfCharcterPattern kind, byte row, byte column, string data)
        {
            // The function and kind enums are cast to int, and row, column and text are passed
            // through unchanged.
            return send_text_data((int)func, (int)kind, row, column, data);
        }

        public bool SendBarsCharacters(string[] data)
        {
            bool bret = false;
            // Without a valid, non-negative camera number, nothing is sent and false is returned.
            if(CameraNo.m_valid && CameraNo.m_value >= 0)
            {
                bret = true;

                // Only the first BARS_CHAR_MAX_ROW entries are used. A shorter array just sends
                // fewer rows, and extra rows are ignored.
                for (int i = 0; i < Math.Min(BARS_CHAR_MAX_ROW, data.Count()); i++)
                {
                    // A null entry leaves that row unchanged and does not count as a failure.
                    if (data[i] != null)
                    {
                        // 値に変更があった場合のみ送信する
                        if (CnaValueArray[CameraNo.m_value].BarsCharacter[i].m_valid == false
                            || CnaValueArray[CameraNo.m_value].BarsCharacter[i].m_value != data[i])
                        {
                            // The wait runs before each row that is actually sent, so unchanged
                            // rows add no delay.
                            System.Threading.Thread.Sleep(SEND_COMMAND_WAIT_TIME);
                            // Rows are numbered from 1, so data[0] goes to row 1. The column is
                            // the text length cast to byte, so 300 characters would be sent as 44.
                            if (SendTextData(CharacterPatternFunctions.CP_FUNC_CHANGE,
                                KindOfCharcterPattern.CP_KIND_CCU_CBARS,
                                (byte)(i + 1),
                                (byte)data[i].Length,
                                data[i]) == false)
                            {
                                // A failed row clears the result but the loop continues with the
                                // remaining rows.
                                bret = false;
                            }

                        }
                    }
                }
            }
            // True only when the camera was valid and every row that needed sending succeeded.
            return bret;
        }

        public int GetTextData(KindOfCharcterPattern kind, byte row, ref string strdata)
        {
            // The buffer is created with TEXT_DATA_MAX_LEN capacity for the helper to fill.
            StringBuilder data = new StringBuilder(TEXT_DATA_MAX_LEN);
            int rslt;

            rslt = get_text_data((int)kind, row, data);
            // strdata is replaced only for a positive result; for zero or negative results, the
            // caller's string is left as it was.
            if (rslt > 0)
            {
                strdata = data.ToString();
            }
            // The helper's result is returned whether or not strdata was updated.
            return rslt;
        }
        #endregion
    }
}
/* ***** End of Program Source ***** */
