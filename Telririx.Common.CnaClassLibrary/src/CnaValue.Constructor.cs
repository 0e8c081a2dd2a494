/*
 * Resets every camera-property holder of a CnaValue to a not-yet-known state, then keeps the
 * passed Cnalib and prepares four timers. Almost every holder gets m_valid = false and a neutral
 * value: 0, false, string.Empty, null, or an UNKNOWN, UNDEF, NO_VER or AUTO_STATUS_REQUEST enum
 * member. Holders that also carry m_fource get false there. Only two holders start with m_valid
 * true: m_chu_saturation_enable and m_standardfile_now_recall. The timers work as one-shot
 * helpers: each Tick handler stops its own timer and sets Call, TallyR, TallyG or TallyY back to
 * false, so a flag is cleared one interval after its timer is started.
 */
using System;
using System.ComponentModel;
using System.Windows.Threading;

namespace Telririx.Common.CnaClassLibrary
{
	// 概要: CNAデータモデルです。入出力可能な全CNAプロパティの値、更新・取得通信を提供します。
	// INotifyPropertyChanged：値の変更通知用
	public partial class CnaValue : INotifyPropertyChanged
	{
		/// <summary>
		/// Takes the Cnalib that this model keeps in m_cna. The argument is used nowhere else here
		/// and is stored without a null check, so a null argument is stored as given. The body has
		/// no early return, so each field below is set on every construction in the order written,
		/// and the timer blocks run last, after m_cna is assigned. A property field added to the
		/// class without a matching reset here keeps whatever its declaration gives it, instead of
		/// the explicit not-valid state the other holders share.
		/// </summary>
		public CnaValue(Cnalib cna)
		{
			// -1 is the starting camera number. The tally timer handlers at the end read this
			// field when they fire, not when they are created. Their log lines therefore show the
			// number current at Tick time, and show -1 only if it has not changed since
			// construction.
			m_cameraNumber = -1;
			// CAM WHITE SETUP 0x0000
			m_camera_power.m_valid = false;
			// m_camera_power has a third member, m_data, besides the usual m_valid and m_value
			// pair. The status starts at CCU_UNKNOWN and m_data at 0, so all three members start
			// consistent.
			m_camera_power.m_value = CameraPowerStatus.CCU_UNKNOWN;
			m_camera_power.m_data = 0;
			// m_broadcast_format is a bare enum, not a holder with m_valid. BCF_UNKNOWN itself is
			// therefore the only sign that no format has been stored; there is no flag to check
			// for it.
			m_broadcast_format = CHU_BloadCastFormatType.BCF_UNKNOWN; //0x0201
			// For boolean holders such as this one, false is the neutral start value, but false is
			// also a legitimate setting. Only m_valid tells an unread value apart from a stored
			// false, and the same holds for every boolean holder below.
			m_ccu_bc_system_freq1000.m_valid = false;		//0x0202
			m_ccu_bc_system_freq1000.m_value = false;
			m_ext_model_code.m_valid = false;
			m_ext_model_code.m_value = 0;

			m_chu_name.m_valid = false;
			m_chu_name.m_value = 0;

			m_ccu_name.m_valid = false;
			m_ccu_name.m_value = 0;

			// The camera number holders start at -1 and carry m_fource as a third member, set to
			// false like every other m_fource in this constructor. -1 differs from the 0 used by
			// the numeric holders around it, so a comparison against 0 does not match the initial
			// state.
			m_ccuCameraNo.m_valid = false;
			m_ccuCameraNo.m_fource = false;
			m_ccuCameraNo.m_value = -1;

			m_chuCameraNo.m_valid = false;
			m_chuCameraNo.m_fource = false;
			m_chuCameraNo.m_value = -1;

			m_ccuDiagnosisStatus.m_valid = false;
			m_ccuDiagnosisStatus.m_fource = false;
			// Per-board diagnosis values are built by DiagnosisStatusValue.Repeat from DIAG_UNDEF,
			// 0 and Cnalib.DIAGNOSIS_MAX_BOARD_NUM, so their size depends on that constant. The
			// CCU holder and the CHU holder below each get their own Repeat call rather than
			// sharing one result.
			m_ccuDiagnosisStatus.m_value =
				DiagnosisStatusValue
					.Repeat(DiagnosisStatus.DIAG_UNDEF, 0, Cnalib.DIAGNOSIS_MAX_BOARD_NUM);

			m_chuDiagnosisStatus.m_valid = false;
			m_chuDiagnosisStatus.m_fource = false;
			m_chuDiagnosisStatus.m_value =
				DiagnosisStatusValue
					.Repeat(DiagnosisStatus.DIAG_UNDEF, 0, Cnalib.DIAGNOSIS_MAX_BOARD_NUM);

			// Cable diagnosis holds a single DiagnosisStatus rather than a per-board value. It
			// therefore starts at plain DIAG_UNDEF, without the Repeat call used just above.
			m_ccuCableDiagnosisStatus.m_valid = false;
			m_ccuCableDiagnosisStatus.m_fource = false;
			m_ccuCableDiagnosisStatus.m_value = DiagnosisStatus.DIAG_UNDEF;

			m_chuCableDiagnosisStatus.m_valid = false;
			m_chuCableDiagnosisStatus.m_fource = false;
			m_chuCableDiagnosisStatus.m_value = DiagnosisStatus.DIAG_UNDEF;

			m_ccuSystemSoftVersion.m_valid = false;
			m_ccuSystemSoftVersion.m_fource = false;
			// Version strings start as string.Empty rather than null, so string members can be
			// called on m_value before a version is stored. Whether a version has arrived is told
			// by m_valid, not by the text.
			m_ccuSystemSoftVersion.m_value = string.Empty;

			m_chuSystemSoftVersion.m_valid = false;
			m_chuSystemSoftVersion.m_fource = false;
			m_chuSystemSoftVersion.m_value = string.Empty;

			m_ccuSystemSerialNo.m_valid = false;
			m_ccuSystemSerialNo.m_fource = false;
			// Serial numbers start at 0, and the three operating-hours holders below do too, each
			// with m_valid and m_fource false.
			m_ccuSystemSerialNo.m_value = 0;

			m_chuSystemSerialNo.m_valid = false;
			m_chuSystemSerialNo.m_fource = false;
			m_chuSystemSerialNo.m_value = 0;

			m_ccuOperaitonHours.m_valid = false;
			m_ccuOperaitonHours.m_fource = false;
			m_ccuOperaitonHours.m_value = 0;

			m_chuOperaitonHours.m_valid = false;
			m_chuOperaitonHours.m_fource = false;
			m_chuOperaitonHours.m_value = 0;

			m_chuAnOperaitonHours.m_valid = false;
			m_chuAnOperaitonHours.m_fource = false;
			m_chuAnOperaitonHours.m_value = 0;

			//////////////////// BLACK SETUP 0x0009
			m_black_R.m_valid = false;
			// Setup levels for R, G, B and master start at 0. Most of the adjustment groups that
			// follow repeat this layout: per-channel holders plus a master holder, then a switch
			// or status.
			m_black_R.m_value = 0;
			m_black_G.m_valid = false;
			m_black_G.m_value = 0;
			m_black_B.m_valid = false;
			m_black_B.m_value = 0;
			m_black_Master.m_valid = false;
			m_black_Master.m_value = 0;
			m_black_ABB.m_valid = false;
			// Auto-setup holders start at AUTO_STATUS_REQUEST rather than a 0 value. The same
			// starting member is used for m_white_AWB, the three skin detail auto hue holders,
			// m_mode_level and both auto shading holders. Every AutoSetupStatus field here
			// therefore shares one initial value.
			m_black_ABB.m_value = AutoSetupStatus.AUTO_STATUS_REQUEST;

			//////////////////// WHITE SETUP 0x000A
			m_white_R.m_valid = false;
			m_white_R.m_value = 0;
			m_white_G.m_valid = false;
			m_white_G.m_value = 0;
			m_white_B.m_valid = false;
			m_white_B.m_value = 0;
			m_white_Master.m_valid = false;
			m_white_Master.m_value = 0;
			m_white_ColortempBalance.m_valid = false;
			m_white_ColortempBalance.m_value = 0;
			m_white_ColortempCTemp.m_valid = false;
			m_white_ColortempCTemp.m_value = 0;
			m_white_AWB.m_valid = false;
			m_white_AWB.m_value = AutoSetupStatus.AUTO_STATUS_REQUEST;
			m_white_ATW_on.m_valid = false;
			// The ATW switch is a holder separate from m_white_AWB, so resetting or changing one
			// does not touch the other.
			m_white_ATW_on.m_value = false;

			//////////////////// FLARE 0x000B
			m_flare_R.m_valid = false;
			m_flare_R.m_value = 0;
			m_flare_G.m_valid = false;
			m_flare_G.m_value = 0;
			m_flare_B.m_valid = false;
			m_flare_B.m_value = 0;
			m_flare_master.m_valid = false;
			m_flare_master.m_value = 0;
			m_flare_on.m_valid = false;
			// Each adjustment group has its on/off holder, here m_flare_on, reset with its own
			// m_valid, independently of the level holders in the same group.
			m_flare_on.m_value = false;

			//////////////////// DETAIL 0x000C
			m_detail_level.m_valid = false;
			m_detail_level.m_value = 0;
			m_detail_limiter.m_valid = false;
			m_detail_limiter.m_value = 0;
			m_detail_crispening.m_valid = false;
			m_detail_crispening.m_value = 0;
			m_detail_level_dep.m_valid = false;
			m_detail_level_dep.m_value = 0;
			m_detail_hv_ratio.m_valid = false;
			m_detail_hv_ratio.m_value = 0;
			m_detail_frequency.m_valid = false;
			m_detail_frequency.m_value = 0;
			m_detail_mix_ratio.m_valid = false;
			m_detail_mix_ratio.m_value = 0;
			m_detail_detail_comb.m_valid = false;
			m_detail_detail_comb.m_value = 0;
			m_detail_w_limiter.m_valid = false;
			m_detail_w_limiter.m_value = 0;
			m_detail_b_limiter.m_valid = false;
			m_detail_b_limiter.m_value = 0;
			m_detail_fine.m_valid = false;
			m_detail_fine.m_value = 0;
			m_detail_knee_aperture.m_valid = false;
			m_detail_knee_aperture.m_value = 0;

			// The four detail switches are holders separate from the level values above. Adding
			// another switch needs both of its lines, m_valid and m_value, like these.
			m_detail_level_dep_on.m_valid = false;
			m_detail_level_dep_on.m_value = false;
			m_detail_on.m_valid = false;
			m_detail_on.m_value = false;
			m_detail_knee_aperture_on.m_valid = false;
			m_detail_knee_aperture_on.m_value = false;
			m_detail_fine_detail_on.m_valid = false;
			m_detail_fine_detail_on.m_value = false;

			//////////////////// SKIN DETAIL1-3 0x000D
			m_skindetail1_level.m_valid = false;
			// Skin detail settings come in three parallel sets numbered 1 to 3, covering level,
			// phase, width, saturation, auto hue, gate and channel switch. Each index has its own
			// holder, so changing the number of sets means editing every one of these runs.
			m_skindetail1_level.m_value = 0;
			m_skindetail2_level.m_valid = false;
			m_skindetail2_level.m_value = 0;
			m_skindetail3_level.m_valid = false;
			m_skindetail3_level.m_value = 0;
			m_skindetail1_phase.m_valid = false;
			m_skindetail1_phase.m_value = 0;
			m_skindetail2_phase.m_valid = false;
			m_skindetail2_phase.m_value = 0;
			m_skindetail3_phase.m_valid = false;
			m_skindetail3_phase.m_value = 0;
			m_skindetail1_width.m_valid = false;
			m_skindetail1_width.m_value = 0;
			m_skindetail2_width.m_valid = false;
			m_skindetail2_width.m_value = 0;
			m_skindetail3_width.m_valid = false;
			m_skindetail3_width.m_value = 0;
			m_skindetail1_saturation.m_valid = false;
			m_skindetail1_saturation.m_value = 0;
			m_skindetail2_saturation.m_valid = false;
			m_skindetail2_saturation.m_value = 0;
			m_skindetail3_saturation.m_valid = false;
			m_skindetail3_saturation.m_value = 0;
			m_skindetail1_auto_hue_ch.m_valid = false;
			m_skindetail1_auto_hue_ch.m_value = AutoSetupStatus.AUTO_STATUS_REQUEST;
			m_skindetail2_auto_hue_ch.m_valid = false;
			m_skindetail2_auto_hue_ch.m_value = AutoSetupStatus.AUTO_STATUS_REQUEST;
			m_skindetail3_auto_hue_ch.m_valid = false;
			m_skindetail3_auto_hue_ch.m_value = AutoSetupStatus.AUTO_STATUS_REQUEST;
			m_skindetail1_gate_ch_on.m_valid = false;
			m_skindetail1_gate_ch_on.m_value = false;
            // Each skin detail gate switch is followed by an m_ret_ holder for the same index.
            // Both start false and not valid, so each pair begins equal.
            m_ret_skindetail1_gate_ch_on.m_valid = false;
            m_ret_skindetail1_gate_ch_on.m_value = false;
			m_skindetail2_gate_ch_on.m_valid = false;
			m_skindetail2_gate_ch_on.m_value = false;
            m_ret_skindetail2_gate_ch_on.m_valid = false;
            m_ret_skindetail2_gate_ch_on.m_value = false;
			m_skindetail3_gate_ch_on.m_valid = false;
			m_skindetail3_gate_ch_on.m_value = false;
            m_ret_skindetail3_gate_ch_on.m_valid = false;
            m_ret_skindetail3_gate_ch_on.m_value = false;
            m_ccu_skin_gate_on.m_valid = false;				// スキンゲート制御
            m_ccu_skin_gate_on.m_value = false;
			m_skindetail1_skin_detail_ch_on.m_valid = false;
			m_skindetail1_skin_detail_ch_on.m_value = false;
			m_skindetail2_skin_detail_ch_on.m_valid = false;
			m_skindetail2_skin_detail_ch_on.m_value = false;
			m_skindetail3_skin_detail_ch_on.m_valid = false;
			m_skindetail3_skin_detail_ch_on.m_value = false;
            // m_skindetail_skin_detail_on has no index. It sits beside the three per-index channel
            // switches as a holder of its own.
            m_skindetail_skin_detail_on.m_valid = false;
            m_skindetail_skin_detail_on.m_value = false;

			//////////////////// GAMMA 0x000E
			m_gamma_step.m_valid = false;
			// Gamma step, per-channel and master values start at 0, and the gamma switch starts at
			// false.
			m_gamma_step.m_value = 0;
			m_gamma_R.m_valid = false;
			m_gamma_R.m_value = 0;
			m_gamma_G.m_valid = false;
			m_gamma_G.m_value = 0;
			m_gamma_B.m_valid = false;
			m_gamma_B.m_value = 0;
			m_gamma_master.m_valid = false;
			m_gamma_master.m_value = 0;
			m_gamma_on.m_valid = false;
			m_gamma_on.m_value = false;

			//////////////////// BLACK GAMMA 0x000F
			m_blackgamma_R.m_valid = false;
			m_blackgamma_R.m_value = 0;
			m_blackgamma_G.m_valid = false;
			m_blackgamma_G.m_value = 0;
			m_blackgamma_B.m_valid = false;
			m_blackgamma_B.m_value = 0;
			m_blackgamma_master.m_valid = false;
			m_blackgamma_master.m_value = 0;
			m_blackgamma_on.m_valid = false;
			m_blackgamma_on.m_value = false;
			m_blackgamma_rgb_range.m_valid = false;
			// m_blackgamma_rgb_range is numeric and starts at 0, unlike the black gamma switch
			// just before it.
			m_blackgamma_rgb_range.m_value = 0;

			//////////////////// KNEE 0x0010
			m_knee_max_on.m_valid = false;
			// Knee holders mix switches (knee max, knee, auto knee, adaptive and knee saturation)
			// with numeric point, slope, limit and saturation values. The switches start false and
			// the numbers start at 0.
			m_knee_max_on.m_value = false;
			m_knee_on.m_valid = false;
			m_knee_on.m_value = false;
			m_kneepoint_R.m_valid = false;
			m_kneepoint_R.m_value = 0;
			m_kneepoint_G.m_valid = false;
			m_kneepoint_G.m_value = 0;
			m_kneepoint_B.m_valid = false;
			m_kneepoint_B.m_value = 0;
			m_kneepoint_Master.m_valid = false;
			m_kneepoint_Master.m_value = 0;
			m_kneeslope_R.m_valid = false;
			m_kneeslope_R.m_value = 0;
			m_kneeslope_G.m_valid = false;
			m_kneeslope_G.m_value = 0;
			m_kneeslope_B.m_valid = false;
			m_kneeslope_B.m_value = 0;
			m_kneeslope_Master.m_valid = false;
			m_kneeslope_Master.m_value = 0;
			m_autoknee_on.m_valid = false;
			m_autoknee_on.m_value = false;
			m_autoknee_point_limit.m_valid = false;
			m_autoknee_point_limit.m_value = 0;
			m_autoknee_adaptive_on.m_valid = false;
			m_autoknee_adaptive_on.m_value = false;
			m_autoknee_slope.m_valid = false;
			m_autoknee_slope.m_value = 0;
			m_kneesat_on.m_valid = false;
			m_kneesat_on.m_value = false;
			m_kneesat.m_valid = false;
			m_kneesat.m_value = 0;

			//////////////////// SD MATRIX 0x0012 2011/07/27  
			m_matrix_RG.m_valid = false;
			// The six cross-channel terms RG, GB, BR, RB, GR and BG start at 0, followed by 16
			// numbered hue holders and 16 numbered saturation holders. The SD and OHB matrix
			// groups further down repeat this 6 + 16 + 16 layout with fields of their own.
			m_matrix_RG.m_value = 0;
			m_matrix_GB.m_valid = false;
			m_matrix_GB.m_value = 0;
			m_matrix_BR.m_valid = false;
			m_matrix_BR.m_value = 0;
			m_matrix_RB.m_valid = false;
			m_matrix_RB.m_value = 0;
			m_matrix_GR.m_valid = false;
			m_matrix_GR.m_value = 0;
			m_matrix_BG.m_valid = false;
			m_matrix_BG.m_value = 0;
			m_matrix_gate_phase.m_valid = false;
			m_matrix_gate_phase.m_value = 0;
			m_matrix1_hue.m_valid = false;
			m_matrix1_hue.m_value = 0;
			m_matrix2_hue.m_valid = false;
			m_matrix2_hue.m_value = 0;
			m_matrix3_hue.m_valid = false;
			m_matrix3_hue.m_value = 0;
			m_matrix4_hue.m_valid = false;
			m_matrix4_hue.m_value = 0;
			m_matrix5_hue.m_valid = false;
			m_matrix5_hue.m_value = 0;
			m_matrix6_hue.m_valid = false;
			m_matrix6_hue.m_value = 0;
			m_matrix7_hue.m_valid = false;
			m_matrix7_hue.m_value = 0;
			m_matrix8_hue.m_valid = false;
			m_matrix8_hue.m_value = 0;
			m_matrix9_hue.m_valid = false;
			m_matrix9_hue.m_value = 0;
			m_matrix10_hue.m_valid = false;
			m_matrix10_hue.m_value = 0;
			m_matrix11_hue.m_valid = false;
			m_matrix11_hue.m_value = 0;
			m_matrix12_hue.m_valid = false;
			m_matrix12_hue.m_value = 0;
			m_matrix13_hue.m_valid = false;
			m_matrix13_hue.m_value = 0;
			m_matrix14_hue.m_valid = false;
			m_matrix14_hue.m_value = 0;
			m_matrix15_hue.m_valid = false;
			m_matrix15_hue.m_value = 0;
			m_matrix16_hue.m_valid = false;
			m_matrix16_hue.m_value = 0;
			m_matrix1_saturation.m_valid = false;
			m_matrix1_saturation.m_value = 0;
			m_matrix2_saturation.m_valid = false;
			m_matrix2_saturation.m_value = 0;
			m_matrix3_saturation.m_valid = false;
			m_matrix3_saturation.m_value = 0;
			m_matrix4_saturation.m_valid = false;
			m_matrix4_saturation.m_value = 0;
			m_matrix5_saturation.m_valid = false;
			m_matrix5_saturation.m_value = 0;
			m_matrix6_saturation.m_valid = false;
			m_matrix6_saturation.m_value = 0;
			m_matrix7_saturation.m_valid = false;
			m_matrix7_saturation.m_value = 0;
			m_matrix8_saturation.m_valid = false;
			m_matrix8_saturation.m_value = 0;
			m_matrix9_saturation.m_valid = false;
			m_matrix9_saturation.m_value = 0;
			m_matrix10_saturation.m_valid = false;
			m_matrix10_saturation.m_value = 0;
			m_matrix11_saturation.m_valid = false;
			m_matrix11_saturation.m_value = 0;
			m_matrix12_saturation.m_valid = false;
			m_matrix12_saturation.m_value = 0;
			m_matrix13_saturation.m_valid = false;
			m_matrix13_saturation.m_value = 0;
			m_matrix14_saturation.m_valid = false;
			m_matrix14_saturation.m_value = 0;
			m_matrix15_saturation.m_valid = false;
			m_matrix15_saturation.m_value = 0;
			m_matrix16_saturation.m_valid = false;
			m_matrix16_saturation.m_value = 0;

			m_matrix_gate_on.m_valid = false;
			m_matrix_gate_on.m_value = false;
            // m_ret_matrix_gate_on starts false beside m_matrix_gate_on, like the skin detail gate
            // pairs.
            m_ret_matrix_gate_on.m_valid = false;
            m_ret_matrix_gate_on.m_value = false;
			m_matrix_mlt_matrix_on.m_valid = false;			// マルチマトリックスオン
			m_matrix_mlt_matrix_on.m_value = false;
			m_matrix_preset_matrix_on.m_valid = false;
			m_matrix_preset_matrix_on.m_value = false;
			// m_matrix_preset_matrix is a numeric selection starting at 0, separate from the
			// m_matrix_preset_matrix_on switch just above, which starts false.
			m_matrix_preset_matrix.m_valid = false;
			m_matrix_preset_matrix.m_value = 0;
			m_matrix_user_matrix_on.m_valid = false;
			m_matrix_user_matrix_on.m_value = false;
			m_matrix_matrix_on.m_valid = false;
			m_matrix_matrix_on.m_value = false;
			m_matrix_adaptive_matrix_on.m_valid = false;
			m_matrix_adaptive_matrix_on.m_value = false;

			//////////////////// VMOD SAW 0x0013
			m_vmodsaw_R.m_valid = false;
			// The vmodsaw group follows the R, G, B, master plus on-switch layout used by flare
			// and gamma.
			m_vmodsaw_R.m_value = 0;
			m_vmodsaw_G.m_valid = false;
			m_vmodsaw_G.m_value = 0;
			m_vmodsaw_B.m_valid = false;
			m_vmodsaw_B.m_value = 0;
			m_vmodsaw_master.m_valid = false;
			m_vmodsaw_master.m_value = 0;
			m_vmodsaw_on.m_valid = false;
			m_vmodsaw_on.m_value = false;

			//////////////////// SATURATION 0x0014
			m_saturation_ccu_sat.m_valid = false;
			// Saturation keeps separate CCU and CHU values and switches, starting at 0 and false.
			m_saturation_ccu_sat.m_value = 0;
			m_saturation_chu_sat.m_valid = false;
			m_saturation_chu_sat.m_value = 0;
			m_saturation_ccu_sat_on.m_valid = false;
			m_saturation_ccu_sat_on.m_value = false;
			m_saturation_chu_sat_on.m_valid = false;
			m_saturation_chu_sat_on.m_value = false;
			// m_chu_saturation_enable is one of only two holders here that start with m_valid
			// true, and its value also starts true. A read before anything else is stored
			// therefore sees a valid, enabled setting rather than an unknown one.
			m_chu_saturation_enable.m_valid = true;
			m_chu_saturation_enable.m_value = true;

			//////////////////// SD GAMMATABLE GAMMA TYPE 0x0015
			m_gammatable_type.m_valid = false;
			// The gamma table type and the standard, special, hyper and user selections all start
			// at 0.
			m_gammatable_type.m_value = 0;
			m_gammatable_standard.m_valid = false;
			m_gammatable_standard.m_value = 0;
			m_gammatable_special.m_valid = false;
			m_gammatable_special.m_value = 0;
			m_gammatable_hyper.m_valid = false;
			m_gammatable_hyper.m_value = 0;
			m_gammatable_user.m_valid = false;
			m_gammatable_user.m_value = 0;

			//////////////////// SD GAMMATABLE WHITE 0x0016
			m_whiteclip_R.m_valid = false;
			// White clip follows the R, G, B, master plus switch layout.
			m_whiteclip_R.m_value = 0;
			m_whiteclip_G.m_valid = false;
			m_whiteclip_G.m_value = 0;
			m_whiteclip_B.m_valid = false;
			m_whiteclip_B.m_value = 0;
			m_whiteclip_master.m_valid = false;
			m_whiteclip_master.m_value = 0;
			m_whiteclip_on.m_valid = false;
			m_whiteclip_on.m_value = false;

			//////////////////// LOWKEYSAT 0x0017
			m_lowkeysat_on.m_valid = false;
			m_lowkeysat_on.m_value = false;
			m_lowkeysat_range.m_valid = false;
			m_lowkeysat_range.m_value = 0;
			m_lowkeysat_level.m_valid = false;
			m_lowkeysat_level.m_value = 0;

			//////////////////// MONOCOLOR 0x0018 以下未対応
			m_monocolor_sat.m_valid = false;
			// Mono color saturation and hue start at 0 and its switch at false, even though the
			// group is marked as not handled.
			m_monocolor_sat.m_value = 0;
			m_monocolor_hue.m_valid = false;
			m_monocolor_hue.m_value = 0;
			m_monocolor_on.m_valid = false;
			m_monocolor_on.m_value = false;

			//////////////////// CCS 0x0019
			m_ccs_level.m_valid = false;
			m_ccs_level.m_value = 0;
			m_ccs_on.m_valid = false;
			m_ccs_on.m_value = false;

			//////////////////// NR 0x001A 以下未対応
			m_ns_level.m_valid = false;
			m_ns_level.m_value = 0;
			m_ns_on.m_valid = false;
			m_ns_on.m_value = false;

			//////////////////// MODE
			m_mode_vfpw_on.m_valid = false;
			// Switches for vfpw, test 1 to 6, bars and close all start false. m_mode_level at the
			// end of the group is an AutoSetupStatus holder, not a number.
			m_mode_vfpw_on.m_value = false;
			m_mode_test1_on.m_valid = false;
			m_mode_test1_on.m_value = false;
			m_mode_test2_on.m_valid = false;
			m_mode_test2_on.m_value = false;
			m_mode_test3_on.m_valid = false;
			m_mode_test3_on.m_value = false;
			m_mode_test4_on.m_valid = false;
			m_mode_test4_on.m_value = false;
			m_mode_test5_on.m_valid = false;
			m_mode_test5_on.m_value = false;
			m_mode_test6_on.m_valid = false;
			m_mode_test6_on.m_value = false;
			m_mode_bars_on.m_valid = false;
			m_mode_bars_on.m_value = false;
			m_mode_close_on.m_valid = false;
			m_mode_close_on.m_value = false;
			m_mode_level.m_valid = false;
			m_mode_level.m_value = AutoSetupStatus.AUTO_STATUS_REQUEST;

			//////////////////// STANDARDFILE STANDARD
			m_standardfile_count.m_valid = false;
			m_standardfile_count.m_value = 0;
			m_standardfile_recalled_no.m_valid = false;
			m_standardfile_recalled_no.m_value = 0;
			// m_standardfile_now_recall is the second holder that starts valid: m_valid is true
			// and m_value false, so it reads as a known false from construction.
			m_standardfile_now_recall.m_valid = true;
			m_standardfile_now_recall.m_value = false;

			//////////////////// GAIN MASTER 0x001E 未対応
			m_gain_MasterDb.m_valid = false;
			// Gain has two numeric holders, m_gain_MasterDb and m_gain_master, and both start at
			// 0.
			m_gain_MasterDb.m_value = 0;
			m_gain_master.m_valid = false;
			m_gain_master.m_value = 0;

			//////////////////// FILTER CTRL 0x0021
			m_filter_nd.m_valid = false;
			// ND and CC positions start at 0, and the filter control and 5600K switches start at
			// false.
			m_filter_nd.m_value = 0;
			m_filter_cc.m_valid = false;
			m_filter_cc.m_value = 0;
			m_filter_ctrl_on.m_valid = false;
			m_filter_ctrl_on.m_value = false;
			m_filter_5600k_on.m_valid = false;
			m_filter_5600k_on.m_value = false;

			//////////////////// CHARACTER 0x0030
			m_character_on.m_valid = false;
			m_character_on.m_value = false;
			m_character_display_page.m_valid = false;
			// The display page and its maximum both start at 0, so a page-against-max check made
			// before either is stored sees page 0 of max 0.
			m_character_display_page.m_value = 0;
			m_max_character_display_page.m_valid = false;
			m_max_character_display_page.m_value = 0;

			//////////////////// PREVIEW 0x0031
			m_preview_on.m_valid = false;
			m_preview_on.m_value = false;
			m_preview_led_on.m_valid = false;
			m_preview_led_on.m_value = false;

			//////////////////// IRIS 0x0032
			m_iris.m_valid = false;
			// Iris, lens extender and digital extender each hold a single number starting at 0.
			m_iris.m_value = 0;

			//////////////////// LENS EXTENDER 0x0034 未対応
			m_lens_extender.m_valid = false;
			m_lens_extender.m_value = 0;

			//////////////////// DIGITAL EXTENDER 0x0035
			m_digital_extender.m_valid = false;
			m_digital_extender.m_value = 0;

			//////////////////// AUTO IRIS 0x0036 未対応
			m_auto_iris_on.m_valid = false;
			m_auto_iris_on.m_value = false;
			// The auto iris switch starts false, and its level, apl ratio, P gain and window
			// pattern holders start at 0.
			m_auto_iris_level.m_valid = false;
			m_auto_iris_level.m_value = 0;
			m_auto_iris_apl_ratio.m_valid = false;
			m_auto_iris_apl_ratio.m_value = 0;
			m_auto_iris_gain_P.m_valid = false;
			m_auto_iris_gain_P.m_value = 0;
			m_auto_iris_window_pattern.m_valid = false;
			m_auto_iris_window_pattern.m_value = 0;

			//////////////////// SHUTTER SLS 0x0070
			m_shutter_sls_on.m_valid = false;
			// Each of the four shutter groups (SLS, SS, ECS, SEVS) has an on switch, a boolean
			// mode and a numeric value, and all four are reset the same way.
			m_shutter_sls_on.m_value = false;
			m_shutter_sls_mode.m_valid = false;
			m_shutter_sls_mode.m_value = false;			// false:EL(*1/x), true:EN(*1/x)
			m_shutter_sls.m_valid = false;
			m_shutter_sls.m_value = 0;

			//////////////////// SHUTTER SS 0x0071
			m_shutter_on.m_valid = false;
			m_shutter_on.m_value = false;
			m_shutter_ss_mode.m_valid = false;
			m_shutter_ss_mode.m_value = false;
			m_shutter.m_valid = false;
			m_shutter.m_value = 0;

			//////////////////// SHUTTER ECS 0x0072
			m_shutter_ecs_on.m_valid = false;
			m_shutter_ecs_on.m_value = false;
			m_shutter_ecs_mode.m_valid = false;
			m_shutter_ecs_mode.m_value = false;
			m_shutter_ecs.m_valid = false;
			m_shutter_ecs.m_value = 0;

			//////////////////// SHUTTER SEVS 0x0073
			m_shutter_sevs_on.m_valid = false;
			m_shutter_sevs_on.m_value = false;
			m_shutter_sevs_mode.m_valid = false;
			m_shutter_sevs_mode.m_value = false;
			m_shutter_sevs.m_valid = false;
			m_shutter_sevs.m_value = 0;
			// m_shutterModeSelect is a plain enum set to ShutterModeType.SHUTTER with no m_valid
			// flag. It always holds a definite choice rather than an unknown one.
			m_shutterModeSelect = ShutterModeType.SHUTTER;

			/////////////////////// SCENEFILE 0x0801
			m_scenefile_count.m_valid = false;
			// The scene file and lens file groups each start with a count and a recalled number of
			// 0.
			m_scenefile_count.m_value = 0;
			m_scenefile_recalled_no.m_valid = false;
			m_scenefile_recalled_no.m_value = 0;

			/////////////////////// LENSFILE 0x0802
			m_lensfile_count.m_valid = false;
			m_lensfile_count.m_value = 0;
			m_lensfile_recalled_no.m_valid = false;
			m_lensfile_recalled_no.m_value = 0;
			// Lens file names form an array of 17 entries, each a new CnaStringValue with m_valid
			// false and an empty name. Because this array creation gives both a length and an
			// initializer, C# requires exactly 17 initializers; changing one without the other
			// fails to compile.
			m_lens_file_name = new CnaStringValue[17] {
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
			};
			// m_lens_file_name_len starts at 0. It is a holder separate from the array and is not
			// derived from the array's fixed length of 17.
			m_lens_file_name_len.m_valid = false;
			m_lens_file_name_len.m_value = 0;

			/////////////////////// OTHERS 
			m_flicker_reduction_on.m_valid = false;
			// Flicker reduction has one switch, a boolean power frequency holder, and numeric
			// area, average mode, gain master and offset master holders.
			m_flicker_reduction_on.m_value = false;
			m_flicker_reduction_power_frequency.m_valid = false;
			m_flicker_reduction_power_frequency.m_value = false;
			m_flicker_reduction_area.m_valid = false;
			m_flicker_reduction_area.m_value = 0;
			m_flicker_reduction_average_mode.m_valid = false;
			m_flicker_reduction_average_mode.m_value = 0;
			m_flicker_reduction_gain_master.m_valid = false;
			m_flicker_reduction_gain_master.m_value = 0;
			m_flicker_reduction_offset_master.m_valid = false;
			m_flicker_reduction_offset_master.m_value = 0;

			/////////////////////// SD GAMMA 0x0015
			m_sd_gamma_on.m_valid = false;
			// The SD gamma switch starts false and its master value starts at 0.
			m_sd_gamma_on.m_value = false;
			m_sd_gamma_master.m_valid = false;
			m_sd_gamma_master.m_value = 0;

			/////////////////////// SD MATRIX 0x0012
			m_sd_matrix_on.m_valid = false;
			// The four SD matrix switches (matrix, preset, user, multi) start false independently.
			// Nothing here ties them together or makes them exclusive.
			m_sd_matrix_on.m_value = false;
			m_sd_preset_matrix_on.m_valid = false;
			m_sd_preset_matrix_on.m_value = false;
			m_sd_user_matrix_on.m_valid = false;
			m_sd_user_matrix_on.m_value = false;
			m_sd_multi_matrix_on.m_valid = false;
			m_sd_multi_matrix_on.m_value = false;
			m_sd_matrix_rg.m_valid = false;
			m_sd_matrix_rg.m_value = 0;
			m_sd_matrix_gb.m_valid = false;
			m_sd_matrix_gb.m_value = 0;
			m_sd_matrix_br.m_valid = false;
			m_sd_matrix_br.m_value = 0;
			m_sd_matrix_rb.m_valid = false;
			m_sd_matrix_rb.m_value = 0;
			m_sd_matrix_gr.m_valid = false;
			m_sd_matrix_gr.m_value = 0;
			m_sd_matrix_bg.m_valid = false;
			m_sd_matrix_bg.m_value = 0;
			m_sd_matrix1_hue.m_valid = false;
			m_sd_matrix1_hue.m_value = 0;
			m_sd_matrix2_hue.m_valid = false;
			m_sd_matrix2_hue.m_value = 0;
			m_sd_matrix3_hue.m_valid = false;
			m_sd_matrix3_hue.m_value = 0;
			m_sd_matrix4_hue.m_valid = false;
			m_sd_matrix4_hue.m_value = 0;
			m_sd_matrix5_hue.m_valid = false;
			m_sd_matrix5_hue.m_value = 0;
			m_sd_matrix6_hue.m_valid = false;
			m_sd_matrix6_hue.m_value = 0;
			m_sd_matrix7_hue.m_valid = false;
			m_sd_matrix7_hue.m_value = 0;
			m_sd_matrix8_hue.m_valid = false;
			m_sd_matrix8_hue.m_value = 0;
			m_sd_matrix9_hue.m_valid = false;
			m_sd_matrix9_hue.m_value = 0;
			m_sd_matrix10_hue.m_valid = false;
			m_sd_matrix10_hue.m_value = 0;
			m_sd_matrix11_hue.m_valid = false;
			m_sd_matrix11_hue.m_value = 0;
			m_sd_matrix12_hue.m_valid = false;
			m_sd_matrix12_hue.m_value = 0;
			m_sd_matrix13_hue.m_valid = false;
			m_sd_matrix13_hue.m_value = 0;
			m_sd_matrix14_hue.m_valid = false;
			m_sd_matrix14_hue.m_value = 0;
			m_sd_matrix15_hue.m_valid = false;
			m_sd_matrix15_hue.m_value = 0;
			m_sd_matrix16_hue.m_valid = false;
			m_sd_matrix16_hue.m_value = 0;
			m_sd_matrix1_saturation.m_valid = false;
			m_sd_matrix1_saturation.m_value = 0;
			m_sd_matrix2_saturation.m_valid = false;
			m_sd_matrix2_saturation.m_value = 0;
			m_sd_matrix3_saturation.m_valid = false;
			m_sd_matrix3_saturation.m_value = 0;
			m_sd_matrix4_saturation.m_valid = false;
			m_sd_matrix4_saturation.m_value = 0;
			m_sd_matrix5_saturation.m_valid = false;
			m_sd_matrix5_saturation.m_value = 0;
			m_sd_matrix6_saturation.m_valid = false;
			m_sd_matrix6_saturation.m_value = 0;
			m_sd_matrix7_saturation.m_valid = false;
			m_sd_matrix7_saturation.m_value = 0;
			m_sd_matrix8_saturation.m_valid = false;
			m_sd_matrix8_saturation.m_value = 0;
			m_sd_matrix9_saturation.m_valid = false;
			m_sd_matrix9_saturation.m_value = 0;
			m_sd_matrix10_saturation.m_valid = false;
			m_sd_matrix10_saturation.m_value = 0;
			m_sd_matrix11_saturation.m_valid = false;
			m_sd_matrix11_saturation.m_value = 0;
			m_sd_matrix12_saturation.m_valid = false;
			m_sd_matrix12_saturation.m_value = 0;
			m_sd_matrix13_saturation.m_valid = false;
			m_sd_matrix13_saturation.m_value = 0;
			m_sd_matrix14_saturation.m_valid = false;
			m_sd_matrix14_saturation.m_value = 0;
			m_sd_matrix15_saturation.m_valid = false;
			m_sd_matrix15_saturation.m_value = 0;
			m_sd_matrix16_saturation.m_valid = false;
			m_sd_matrix16_saturation.m_value = 0;
			// The SD detail switch and its level, limiters, crispening, frequency, hv ratio, level
			// depend and comb values mirror the main detail group, but use fields of their own.
			m_sd_detail_on.m_valid = false;
			m_sd_detail_on.m_value = false;
			m_sd_detail_level.m_valid = false;
			m_sd_detail_level.m_value = 0;
			m_sd_detail_limiter.m_valid = false;
			m_sd_detail_limiter.m_value = 0;
			m_sd_detail_white_limiter.m_valid = false;
			m_sd_detail_white_limiter.m_value = 0;
			m_sd_detail_black_limiter.m_valid = false;
			m_sd_detail_black_limiter.m_value = 0;
			m_sd_detail_crispening.m_valid = false;
			m_sd_detail_crispening.m_value = 0;
			m_sd_detail_frequency.m_valid = false;
			m_sd_detail_frequency.m_value = 0;
			m_sd_detail_hv_ratio.m_valid = false;
			m_sd_detail_hv_ratio.m_value = 0;
			m_sd_detail_level_depend.m_valid = false;
			m_sd_detail_level_depend.m_value = 0;
			m_sd_detail_comb.m_valid = false;
			m_sd_detail_comb.m_value = 0;
			// m_cross_color_reduce_on and the two m_sd_detail_cc holders are reset here together
			// with the SD detail values.
			m_cross_color_reduce_on.m_valid = false;
			m_cross_color_reduce_on.m_value = false;
			m_sd_detail_cc_level.m_valid = false;
			m_sd_detail_cc_level.m_value = 0;
			m_sd_detail_cc_coring.m_valid = false;
			m_sd_detail_cc_coring.m_value = 0;

			/////////////////////// WHITE SHADING 0x0005
			m_white_shading_H_Saw_R.m_valid = false;
			// White shading has twelve numeric holders: H and V, saw and para, for each of R, G
			// and B. They are followed by the auto white shading status.
			m_white_shading_H_Saw_R.m_value = 0;
			m_white_shading_H_Saw_G.m_valid = false;
			m_white_shading_H_Saw_G.m_value = 0;
			m_white_shading_H_Saw_B.m_valid = false;
			m_white_shading_H_Saw_B.m_value = 0;
			m_white_shading_H_Para_R.m_valid = false;
			m_white_shading_H_Para_R.m_value = 0;
			m_white_shading_H_Para_G.m_valid = false;
			m_white_shading_H_Para_G.m_value = 0;
			m_white_shading_H_Para_B.m_valid = false;
			m_white_shading_H_Para_B.m_value = 0;
			m_white_shading_V_Saw_R.m_valid = false;
			m_white_shading_V_Saw_R.m_value = 0;
			m_white_shading_V_Saw_G.m_valid = false;
			m_white_shading_V_Saw_G.m_value = 0;
			m_white_shading_V_Saw_B.m_valid = false;
			m_white_shading_V_Saw_B.m_value = 0;
			m_white_shading_V_Para_R.m_valid = false;
			m_white_shading_V_Para_R.m_value = 0;
			m_white_shading_V_Para_G.m_valid = false;
			m_white_shading_V_Para_G.m_value = 0;
			m_white_shading_V_Para_B.m_valid = false;
			m_white_shading_V_Para_B.m_value = 0;
			m_white_shading_auto_white_shading.m_valid = false;
			m_white_shading_auto_white_shading.m_value = AutoSetupStatus.AUTO_STATUS_REQUEST;

			// Black shading mirrors the white shading layout field for field and ends with its own
			// auto status at AUTO_STATUS_REQUEST.
			m_black_shading_H_Saw_R.m_valid = false;
			m_black_shading_H_Saw_R.m_value = 0;
			m_black_shading_H_Saw_G.m_valid = false;
			m_black_shading_H_Saw_G.m_value = 0;
			m_black_shading_H_Saw_B.m_valid = false;
			m_black_shading_H_Saw_B.m_value = 0;
			m_black_shading_H_Para_R.m_valid = false;
			m_black_shading_H_Para_R.m_value = 0;
			m_black_shading_H_Para_G.m_valid = false;
			m_black_shading_H_Para_G.m_value = 0;
			m_black_shading_H_Para_B.m_valid = false;
			m_black_shading_H_Para_B.m_value = 0;
			m_black_shading_V_Saw_R.m_valid = false;
			m_black_shading_V_Saw_R.m_value = 0;
			m_black_shading_V_Saw_G.m_valid = false;
			m_black_shading_V_Saw_G.m_value = 0;
			m_black_shading_V_Saw_B.m_valid = false;
			m_black_shading_V_Saw_B.m_value = 0;
			m_black_shading_V_Para_R.m_valid = false;
			m_black_shading_V_Para_R.m_value = 0;
			m_black_shading_V_Para_G.m_valid = false;
			m_black_shading_V_Para_G.m_value = 0;
			m_black_shading_V_Para_B.m_valid = false;
			m_black_shading_V_Para_B.m_value = 0;
			m_black_shading_auto_black_shading.m_valid = false;
			m_black_shading_auto_black_shading.m_value = AutoSetupStatus.AUTO_STATUS_REQUEST;
			// Black set values for R, G and B are separate from the black shading holders above
			// and also start at 0.
			m_black_set_R.m_valid = false;
			m_black_set_R.m_value = 0;
			m_black_set_G.m_valid = false;
			m_black_set_G.m_value = 0;
			m_black_set_B.m_valid = false;
			m_black_set_B.m_value = 0;

			/////////////////////// ATW 0x001C
			m_atw_speed.m_valid = false;
			// ATW speed is a single number starting at 0.
			m_atw_speed.m_value = 0;

			/////////////////////// SD OHB MATRIX(BARS POST MATRIX) 0x0025
			m_ohb_matrix_on.m_valid = false;
			// The OHB matrix has its own switch and the 6 + 16 + 16 set of cross terms, hues and
			// saturations, kept apart from the main and SD matrix fields.
			m_ohb_matrix_on.m_value = false;
			m_ohb_matrix_rg.m_valid = false;
			m_ohb_matrix_rg.m_value = 0;
			m_ohb_matrix_gb.m_valid = false;
			m_ohb_matrix_gb.m_value = 0;
			m_ohb_matrix_br.m_valid = false;
			m_ohb_matrix_br.m_value = 0;
			m_ohb_matrix_rb.m_valid = false;
			m_ohb_matrix_rb.m_value = 0;
			m_ohb_matrix_gr.m_valid = false;
			m_ohb_matrix_gr.m_value = 0;
			m_ohb_matrix_bg.m_valid = false;
			m_ohb_matrix_bg.m_value = 0;
			m_ohb_matrix1_hue.m_valid = false;
			m_ohb_matrix1_hue.m_value = 0;
			m_ohb_matrix2_hue.m_valid = false;
			m_ohb_matrix2_hue.m_value = 0;
			m_ohb_matrix3_hue.m_valid = false;
			m_ohb_matrix3_hue.m_value = 0;
			m_ohb_matrix4_hue.m_valid = false;
			m_ohb_matrix4_hue.m_value = 0;
			m_ohb_matrix5_hue.m_valid = false;
			m_ohb_matrix5_hue.m_value = 0;
			m_ohb_matrix6_hue.m_valid = false;
			m_ohb_matrix6_hue.m_value = 0;
			m_ohb_matrix7_hue.m_valid = false;
			m_ohb_matrix7_hue.m_value = 0;
			m_ohb_matrix8_hue.m_valid = false;
			m_ohb_matrix8_hue.m_value = 0;
			m_ohb_matrix9_hue.m_valid = false;
			m_ohb_matrix9_hue.m_value = 0;
			m_ohb_matrix10_hue.m_valid = false;
			m_ohb_matrix10_hue.m_value = 0;
			m_ohb_matrix11_hue.m_valid = false;
			m_ohb_matrix11_hue.m_value = 0;
			m_ohb_matrix12_hue.m_valid = false;
			m_ohb_matrix12_hue.m_value = 0;
			m_ohb_matrix13_hue.m_valid = false;
			m_ohb_matrix13_hue.m_value = 0;
			m_ohb_matrix14_hue.m_valid = false;
			m_ohb_matrix14_hue.m_value = 0;
			m_ohb_matrix15_hue.m_valid = false;
			m_ohb_matrix15_hue.m_value = 0;
			m_ohb_matrix16_hue.m_valid = false;
			m_ohb_matrix16_hue.m_value = 0;
			m_ohb_matrix1_saturation.m_valid = false;
			m_ohb_matrix1_saturation.m_value = 0;
			m_ohb_matrix2_saturation.m_valid = false;
			m_ohb_matrix2_saturation.m_value = 0;
			m_ohb_matrix3_saturation.m_valid = false;
			m_ohb_matrix3_saturation.m_value = 0;
			m_ohb_matrix4_saturation.m_valid = false;
			m_ohb_matrix4_saturation.m_value = 0;
			m_ohb_matrix5_saturation.m_valid = false;
			m_ohb_matrix5_saturation.m_value = 0;
			m_ohb_matrix6_saturation.m_valid = false;
			m_ohb_matrix6_saturation.m_value = 0;
			m_ohb_matrix7_saturation.m_valid = false;
			m_ohb_matrix7_saturation.m_value = 0;
			m_ohb_matrix8_saturation.m_valid = false;
			m_ohb_matrix8_saturation.m_value = 0;
			m_ohb_matrix9_saturation.m_valid = false;
			m_ohb_matrix9_saturation.m_value = 0;
			m_ohb_matrix10_saturation.m_valid = false;
			m_ohb_matrix10_saturation.m_value = 0;
			m_ohb_matrix11_saturation.m_valid = false;
			m_ohb_matrix11_saturation.m_value = 0;
			m_ohb_matrix12_saturation.m_valid = false;
			m_ohb_matrix12_saturation.m_value = 0;
			m_ohb_matrix13_saturation.m_valid = false;
			m_ohb_matrix13_saturation.m_value = 0;
			m_ohb_matrix14_saturation.m_valid = false;
			m_ohb_matrix14_saturation.m_value = 0;
			m_ohb_matrix15_saturation.m_valid = false;
			m_ohb_matrix15_saturation.m_value = 0;
			m_ohb_matrix16_saturation.m_valid = false;
			m_ohb_matrix16_saturation.m_value = 0;

			//////////////////////// MICROPHONEGAIN 0x0033
			m_microphonegain_channel1.m_valid = false;
			// Each of the two microphone gain channels has its own holder starting at 0.
			m_microphonegain_channel1.m_value = 0;
			m_microphonegain_channel2.m_valid = false;
			m_microphonegain_channel2.m_value = 0;

			//////////////////////// ALAC 0x0141
			m_alac_mode_on.m_valid = false;
			// The ALAC mode and status are separate boolean holders, both starting false.
			m_alac_mode_on.m_value = false;
			m_alac_status_on.m_valid = false;
			m_alac_status_on.m_value = false;

			//////////////////////// PHASE DELAY
			m_phase_H_step.m_valid = false;
			// The phase holders for H step, step rate, step offset, coarse, fine, sc and burst
			// flag all start at 0. m_phase_burst_flag is numeric here, so it starts at 0 rather
			// than false.
			m_phase_H_step.m_value = 0;
			m_phase_H_step_rate.m_valid = false;
			m_phase_H_step_rate.m_value = 0;
			m_phase_H_step_offset.m_valid = false;
			m_phase_H_step_offset.m_value = 0;
			m_phase_H_coarse.m_valid = false;
			m_phase_H_coarse.m_value = 0;
			m_phase_H_fine.m_valid = false;
			m_phase_H_fine.m_value = 0;
			m_phase_sc.m_valid = false;
			m_phase_sc.m_value = 0;
			m_phase_burst_flag.m_valid = false;
			m_phase_burst_flag.m_value = 0;

			//////////////////////// MONITOR OUTPUT 0x0042
			m_monitoroutput_4_3_marker_on.m_valid = false;
			// The two 4:3 switches start false, and the gate marker and mod level start at 0.
			m_monitoroutput_4_3_marker_on.m_value = false;
			m_monitoroutput_4_3_mod_on.m_valid = false;
			m_monitoroutput_4_3_mod_on.m_value = false;
			m_monitoroutput_gate_marker.m_valid = false;
			m_monitoroutput_gate_marker.m_value = 0;
			m_monitoroutput_mod_level.m_valid = false;
			m_monitoroutput_mod_level.m_value = 0;

			//////////////////////// INTERPOLATATION
			m_interpolation_H.m_valid = false;
			// H and V interpolation each start at 0.
			m_interpolation_H.m_value = 0;
			m_interpolation_V.m_valid = false;
			m_interpolation_V.m_value = 0;

			//////////////////////// ASPECT RATIO
			m_aspectratio_aspect.m_valid = false;
			// m_aspectratio_center_lock is the only boolean in this group; aspect, letter box and
			// crop position are numeric.
			m_aspectratio_aspect.m_value = 0;
			m_aspectratio_letter_box.m_valid = false;
			m_aspectratio_letter_box.m_value = 0;
			m_aspectratio_center_lock.m_valid = false;
			m_aspectratio_center_lock.m_value = false;
			m_aspectratio_crop_position.m_valid = false;
			m_aspectratio_crop_position.m_value = 0;

			//////////////////////// OPTICAL LEVEL
			m_ccu_optical_level.m_valid =
			m_chu_optical_level.m_valid = false;
			// Chained assignment runs right to left, so one statement resets both holders: the CHU
			// member is set first and the same value is then stored in the CCU member. The m_valid
			// pair above is reset the same way.
			m_ccu_optical_level.m_value =
			m_chu_optical_level.m_value = 0;

			//////////////////////// OPTICAL TYPE
			m_ccu_fiber.m_valid =
			m_chu_fiber.m_valid = false;
			// The fiber holders are booleans for CCU and CHU, reset in pairs by the same chained
			// pattern with false.
			m_ccu_fiber.m_value =
			m_chu_fiber.m_value = false;

			//////////////////////// WHITE SETUP MODE
			m_white_setup_mode.m_valid = false;
			// The white setup, gamma RGB, white RGB and AWS mode holders are booleans, not enums,
			// and start false.
			m_white_setup_mode.m_value = false;

			//////////////////////// GAMMA RGB MODE
			m_gamma_rgb_mode.m_valid = false;
			m_gamma_rgb_mode.m_value = false;

			//////////////////////// WHITE RGB MODE
			m_white_rgb_mode.m_valid = false;
			m_white_rgb_mode.m_value = false;

			//////////////////////// AWS MODE
			m_aws_mode.m_valid = false;
			m_aws_mode.m_value = false;

			//////////////////////// FAN MODE
			m_camera_fan_mode.m_valid = false;
			// Fan mode is numeric and starts at 0.
			m_camera_fan_mode.m_value = 0;

			//////////////////////// V_DETAIL_CREATION_MODE
			m_v_detail_creation_mode.m_valid = false;
			m_v_detail_creation_mode.m_value = 0;
			// V detail creation mode is numeric, while the control mode beside it is boolean.
			m_v_detail_control_mode.m_valid = false;
			m_v_detail_control_mode.m_value = false;

			//////////////////////// TEST2 MODE -2010/05/24-
			m_test2_mode.m_valid = false;
			// m_test2_mode is a holder separate from m_mode_test2_on in the MODE group, and the
			// two are reset independently.
			m_test2_mode.m_value = false;

			//////////////////////// CHROMA FILTER
			m_chroma_filter.m_valid = false;
			// The chroma filter is numeric, and m_chroma_on further down is a separate boolean
			// switch.
			m_chroma_filter.m_value = 0;

			//////////////////////// VSO MODE -2010/05/19-
			m_vso_mode_display_on.m_valid = false;
			m_vso_mode_display_on.m_value = false;
			// The VSO display switch and the 720p mode are both booleans and start false.
			m_vso_720p_mode.m_valid = false;
			m_vso_720p_mode.m_value = false;

			//////////////////////// GEN LOCK 0x0043 -2010/05/19-
			m_gen_lock_mode.m_valid = false;
			// Gen lock mode starts at 0.
			m_gen_lock_mode.m_value = 0;
			///////////////////////
			m_chroma_on.m_valid = false;
			m_chroma_on.m_value = false;

			// The bars character rows use Cnalib.BARS_CHAR_MAX_ROW as the array length together
			// with 11 initializers. C# requires that length to be a constant equal to the
			// initializer count, so changing the constant without changing this list breaks the
			// build.
			m_bars_character = new CnaStringValue[Cnalib.BARS_CHAR_MAX_ROW] {
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
				new CnaStringValue() { m_valid = false, m_value = string.Empty },
			};
			// The bars character switch is a holder separate from the row array.
			m_bars_character_on.m_valid = false;
			m_bars_character_on.m_value = false;
			/////////////////////////////////
			m_matrix_select_stat1.m_valid = false;
			// Matrix select status holders are set member by member to m_num 0, an empty m_name
			// and MF_PL_UNKNOWN. The current-format holders further down receive the same three
			// values through a new MultiFormatValue.
			m_matrix_select_stat1.m_value.m_num = 0;
			m_matrix_select_stat1.m_value.m_name = string.Empty;
			m_matrix_select_stat1.m_value.m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN;
			m_matrix_select_stat2.m_valid = false;
			m_matrix_select_stat2.m_value.m_num = 0;
			m_matrix_select_stat2.m_value.m_name = string.Empty;
			m_matrix_select_stat2.m_value.m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN;
			m_matrix_select_stat3.m_valid = false;
			m_matrix_select_stat3.m_value.m_num = 0;
			m_matrix_select_stat3.m_value.m_name = string.Empty;
			m_matrix_select_stat3.m_value.m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN;
			m_matrix_select_stat4.m_valid = false;
			m_matrix_select_stat4.m_value.m_num = 0;
			m_matrix_select_stat4.m_value.m_name = string.Empty;
			m_matrix_select_stat4.m_value.m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN;
			// The four source holders start with a null value, unlike the status holders above.
			// Code reading these m_value members must handle null until something is stored.
			m_matrix_select_src1.m_valid = false;
			m_matrix_select_src1.m_value = null;
			m_matrix_select_src2.m_valid = false;
			m_matrix_select_src2.m_value = null;
			m_matrix_select_src3.m_valid = false;
			m_matrix_select_src3.m_value = null;
			m_matrix_select_src4.m_valid = false;
			m_matrix_select_src4.m_value = null;
			// For each index 1 to 4 there are aspect, aspect max, lb and lb max holders, all
			// starting at 0, so each value and its maximum start equal.
			m_matrix_select_ret1_aspect.m_valid = false;
			m_matrix_select_ret1_aspect.m_value = 0;
			m_matrix_select_ret2_aspect.m_valid = false;
			m_matrix_select_ret2_aspect.m_value = 0;
			m_matrix_select_ret3_aspect.m_valid = false;
			m_matrix_select_ret3_aspect.m_value = 0;
			m_matrix_select_ret4_aspect.m_valid = false;
			m_matrix_select_ret4_aspect.m_value = 0;
			m_matrix_select_ret1_aspect_max.m_valid = false;
			m_matrix_select_ret1_aspect_max.m_value = 0;
			m_matrix_select_ret2_aspect_max.m_valid = false;
			m_matrix_select_ret2_aspect_max.m_value = 0;
			m_matrix_select_ret3_aspect_max.m_valid = false;
			m_matrix_select_ret3_aspect_max.m_value = 0;
			m_matrix_select_ret4_aspect_max.m_valid = false;
			m_matrix_select_ret4_aspect_max.m_value = 0;
			m_matrix_select_ret1_lb.m_valid = false;
			m_matrix_select_ret1_lb.m_value = 0;
			m_matrix_select_ret2_lb.m_valid = false;
			m_matrix_select_ret2_lb.m_value = 0;
			m_matrix_select_ret3_lb.m_valid = false;
			m_matrix_select_ret3_lb.m_value = 0;
			m_matrix_select_ret4_lb.m_valid = false;
			m_matrix_select_ret4_lb.m_value = 0;
			m_matrix_select_ret1_lb_max.m_valid = false;
			m_matrix_select_ret1_lb_max.m_value = 0;
			m_matrix_select_ret2_lb_max.m_valid = false;
			m_matrix_select_ret2_lb_max.m_value = 0;
			m_matrix_select_ret3_lb_max.m_valid = false;
			m_matrix_select_ret3_lb_max.m_value = 0;
			m_matrix_select_ret4_lb_max.m_valid = false;
			m_matrix_select_ret4_lb_max.m_value = 0;
			// The multi-format version starts at MFN_NO_VER, the one enum member used for it here.
			m_mf_version.m_valid = false;
			m_mf_version.m_value = MultiFormatVersionType.MFN_NO_VER;

			// Module name holders for system, camtm and outputs 1 to 16 start empty, with m_valid
			// and m_fource false. That makes 18 holders, and the enable-format and current-format
			// runs below cover the same 18 slots.
			m_mf_system_module_name.m_valid = false;
			m_mf_system_module_name.m_fource = false;
			m_mf_system_module_name.m_value = string.Empty;
			m_mf_camtm_module_name.m_valid = false;
			m_mf_camtm_module_name.m_fource = false;
			m_mf_camtm_module_name.m_value = string.Empty;
			m_mf_output1_module_name.m_valid = false;
			m_mf_output1_module_name.m_fource = false;
			m_mf_output1_module_name.m_value = string.Empty;
			m_mf_output2_module_name.m_valid = false;
			m_mf_output2_module_name.m_fource = false;
			m_mf_output2_module_name.m_value = string.Empty;
			m_mf_output3_module_name.m_valid = false;
			m_mf_output3_module_name.m_fource = false;
			m_mf_output3_module_name.m_value = string.Empty;
			m_mf_output4_module_name.m_valid = false;
			m_mf_output4_module_name.m_fource = false;
			m_mf_output4_module_name.m_value = string.Empty;
			m_mf_output5_module_name.m_valid = false;
			m_mf_output5_module_name.m_fource = false;
			m_mf_output5_module_name.m_value = string.Empty;
			m_mf_output6_module_name.m_valid = false;
			m_mf_output6_module_name.m_fource = false;
			m_mf_output6_module_name.m_value = string.Empty;
			m_mf_output7_module_name.m_valid = false;
			m_mf_output7_module_name.m_fource = false;
			m_mf_output7_module_name.m_value = string.Empty;
			m_mf_output8_module_name.m_valid = false;
			m_mf_output8_module_name.m_fource = false;
			m_mf_output8_module_name.m_value = string.Empty;
			m_mf_output9_module_name.m_valid = false;
			m_mf_output9_module_name.m_fource = false;
			m_mf_output9_module_name.m_value = string.Empty;
			m_mf_output10_module_name.m_valid = false;
			m_mf_output10_module_name.m_fource = false;
			m_mf_output10_module_name.m_value = string.Empty;
			m_mf_output11_module_name.m_valid = false;
			m_mf_output11_module_name.m_fource = false;
			m_mf_output11_module_name.m_value = string.Empty;
			m_mf_output12_module_name.m_valid = false;
			m_mf_output12_module_name.m_fource = false;
			m_mf_output12_module_name.m_value = string.Empty;
			m_mf_output13_module_name.m_valid = false;
			m_mf_output13_module_name.m_fource = false;
			m_mf_output13_module_name.m_value = string.Empty;
			m_mf_output14_module_name.m_valid = false;
			m_mf_output14_module_name.m_fource = false;
			m_mf_output14_module_name.m_value = string.Empty;
			m_mf_output15_module_name.m_valid = false;
			m_mf_output15_module_name.m_fource = false;
			m_mf_output15_module_name.m_value = string.Empty;
			m_mf_output16_module_name.m_valid = false;
			m_mf_output16_module_name.m_fource = false;
			m_mf_output16_module_name.m_value = string.Empty;

			// Enable formats start with a null value. The system, camtm and output 1 to 5 holders
			// are set member by member on the existing field.
			m_mf_system_enable_format.m_valid = false;
			m_mf_system_enable_format.m_fource = false;
			m_mf_system_enable_format.m_value = null;
			m_mf_camtm_enable_format.m_valid = false;
			m_mf_camtm_enable_format.m_fource = false;
			m_mf_camtm_enable_format.m_value = null;
			m_mf_output1_enable_format.m_valid = false;
			m_mf_output1_enable_format.m_fource = false;
			m_mf_output1_enable_format.m_value = null;
			m_mf_output2_enable_format.m_valid = false;
			m_mf_output2_enable_format.m_fource = false;
			m_mf_output2_enable_format.m_value = null;
			m_mf_output3_enable_format.m_valid = false;
			m_mf_output3_enable_format.m_fource = false;
			m_mf_output3_enable_format.m_value = null;
			m_mf_output4_enable_format.m_valid = false;
			m_mf_output4_enable_format.m_fource = false;
			m_mf_output4_enable_format.m_value = null;
			m_mf_output5_enable_format.m_valid = false;
			m_mf_output5_enable_format.m_fource = false;
			m_mf_output5_enable_format.m_value = null;
			// Outputs 6 to 16 instead get a whole new CnaMultiFormatArrayValue with the same three
			// member values. This replaces the field's entire value, so any other member of the
			// type takes what the parameterless construction gives it.
			m_mf_output6_enable_format = new CnaMultiFormatArrayValue {
				m_valid = false,
				m_fource = false,
				m_value = null
			};
			m_mf_output7_enable_format = new CnaMultiFormatArrayValue {
				m_valid = false,
				m_fource = false,
				m_value = null
			};
			m_mf_output8_enable_format = new CnaMultiFormatArrayValue {
				m_valid = false,
				m_fource = false,
				m_value = null
			};
			m_mf_output9_enable_format = new CnaMultiFormatArrayValue {
				m_valid = false,
				m_fource = false,
				m_value = null
			};
			m_mf_output10_enable_format = new CnaMultiFormatArrayValue {
				m_valid = false,
				m_fource = false,
				m_value = null
			};
			m_mf_output11_enable_format = new CnaMultiFormatArrayValue {
				m_valid = false,
				m_fource = false,
				m_value = null
			};
			m_mf_output12_enable_format = new CnaMultiFormatArrayValue {
				m_valid = false,
				m_fource = false,
				m_value = null
			};
			m_mf_output13_enable_format = new CnaMultiFormatArrayValue {
				m_valid = false,
				m_fource = false,
				m_value = null
			};
			m_mf_output14_enable_format = new CnaMultiFormatArrayValue {
				m_valid = false,
				m_fource = false,
				m_value = null
			};
			m_mf_output15_enable_format = new CnaMultiFormatArrayValue {
				m_valid = false,
				m_fource = false,
				m_value = null
			};
			m_mf_output16_enable_format = new CnaMultiFormatArrayValue {
				m_valid = false,
				m_fource = false,
				m_value = null
			};

			// Each of the 18 current-format holders gets its own new MultiFormatValue, with number
			// 0, an empty name and MF_PL_UNKNOWN, rather than one value shared among them.
			m_mf_system_cur_format.m_valid = false;
			m_mf_system_cur_format.m_fource = false;
			m_mf_system_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_camtm_cur_format.m_valid = false;
			m_mf_camtm_cur_format.m_fource = false;
			m_mf_camtm_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output1_cur_format.m_valid = false;
			m_mf_output1_cur_format.m_fource = false;
			m_mf_output1_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output2_cur_format.m_valid = false;
			m_mf_output2_cur_format.m_fource = false;
			m_mf_output2_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output3_cur_format.m_valid = false;
			m_mf_output3_cur_format.m_fource = false;
			m_mf_output3_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output4_cur_format.m_valid = false;
			m_mf_output4_cur_format.m_fource = false;
			m_mf_output4_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output5_cur_format.m_valid = false;
			m_mf_output5_cur_format.m_fource = false;
			m_mf_output5_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output6_cur_format.m_valid = false;
			m_mf_output6_cur_format.m_fource = false;
			m_mf_output6_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output7_cur_format.m_valid = false;
			m_mf_output7_cur_format.m_fource = false;
			m_mf_output7_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output8_cur_format.m_valid = false;
			m_mf_output8_cur_format.m_fource = false;
			m_mf_output8_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output9_cur_format.m_valid = false;
			m_mf_output9_cur_format.m_fource = false;
			m_mf_output9_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output10_cur_format.m_valid = false;
			m_mf_output10_cur_format.m_fource = false;
			m_mf_output10_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output11_cur_format.m_valid = false;
			m_mf_output11_cur_format.m_fource = false;
			m_mf_output11_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output12_cur_format.m_valid = false;
			m_mf_output12_cur_format.m_fource = false;
			m_mf_output12_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output13_cur_format.m_valid = false;
			m_mf_output13_cur_format.m_fource = false;
			m_mf_output13_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output14_cur_format.m_valid = false;
			m_mf_output14_cur_format.m_fource = false;
			m_mf_output14_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output15_cur_format.m_valid = false;
			m_mf_output15_cur_format.m_fource = false;
			m_mf_output15_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };
			m_mf_output16_cur_format.m_valid = false;
			m_mf_output16_cur_format.m_fource = false;
			m_mf_output16_cur_format.m_value = new MultiFormatValue() { m_num = 0, m_name = string.Empty, m_permission = MultiFormatPermissionLevel.MF_PL_UNKNOWN };

			// The VF display switches for extender, zoom, zoom disp, focus, ND, CC, 5600K, iris,
			// white, digital extender, gain, shutter, battery, return and talk all start false.
			m_op_vfdisp_extender.m_valid = false;
			m_op_vfdisp_extender.m_value = false;
			m_op_vfdisp_zoom.m_valid = false;
			m_op_vfdisp_zoom.m_value = false;
			m_op_vfdisp_zoom_disp.m_valid = false;
			m_op_vfdisp_zoom_disp.m_value = false;
			m_op_vfdisp_focus.m_valid = false;
			m_op_vfdisp_focus.m_value = false;
			m_op_vfdisp_nd.m_valid = false;
			m_op_vfdisp_nd.m_value = false;
			m_op_vfdisp_cc.m_valid = false;
			m_op_vfdisp_cc.m_value = false;
			m_op_vfdisp_5600k.m_valid = false;
			m_op_vfdisp_5600k.m_value = false;
			m_op_vfdisp_iris.m_valid = false;
			m_op_vfdisp_iris.m_value = false;
			m_op_vfdisp_white.m_valid = false;
			m_op_vfdisp_white.m_value = false;
			m_op_vfdisp_digital_extender.m_valid = false;
			m_op_vfdisp_digital_extender.m_value = false;
			m_op_vfdisp_gain.m_valid = false;
			m_op_vfdisp_gain.m_value = false;
			m_op_vfdisp_shutter.m_valid = false;
			m_op_vfdisp_shutter.m_value = false;
			m_op_vfdisp_battery.m_valid = false;
			m_op_vfdisp_battery.m_value = false;
			m_op_vfdisp_return.m_valid = false;
			m_op_vfdisp_return.m_value = false;
			m_op_vfdisp_talk.m_valid = false;
			m_op_vfdisp_talk.m_value = false;
			m_op_vfdisp_message.m_valid = false;
			// m_op_vfdisp_message is the only numeric holder among the VF display settings, so it
			// starts at 0 rather than false.
			m_op_vfdisp_message.m_value = 0;
			// Indicator settings come in pairs: an m_op_ind_ boolean and an m_op_indnorm_ number,
			// for ND, CC, white, 5600K, gain, shutter, fan, extender and format. Each pair starts
			// at false and 0.
			m_op_ind_nd.m_valid = false;
			m_op_ind_nd.m_value = false;
			m_op_indnorm_nd.m_valid = false;
			m_op_indnorm_nd.m_value = 0;
			m_op_ind_cc.m_valid = false;
			m_op_ind_cc.m_value = false;
			m_op_indnorm_cc.m_valid = false;
			m_op_indnorm_cc.m_value = 0;
			m_op_ind_white.m_valid = false;
			m_op_ind_white.m_value = false;
			m_op_indnorm_white.m_valid = false;
			m_op_indnorm_white.m_value = 0;
			m_op_ind_5600k.m_valid = false;
			m_op_ind_5600k.m_value = false;
			m_op_indnorm_5600k.m_valid = false;
			m_op_indnorm_5600k.m_value = 0;
			m_op_ind_gain.m_valid = false;
			m_op_ind_gain.m_value = false;
			m_op_indnorm_gain.m_valid = false;
			m_op_indnorm_gain.m_value = 0;
			m_op_ind_shutter.m_valid = false;
			m_op_ind_shutter.m_value = false;
			m_op_indnorm_shutter.m_valid = false;
			m_op_indnorm_shutter.m_value = 0;
			m_op_ind_fan.m_valid = false;
			m_op_ind_fan.m_value = false;
			m_op_indnorm_fan.m_valid = false;
			m_op_indnorm_fan.m_value = 0;
			m_op_ind_extender.m_valid = false;
			m_op_ind_extender.m_value = false;
			m_op_indnorm_extender.m_valid = false;
			m_op_indnorm_extender.m_value = 0;
			m_op_ind_format.m_valid = false;
			m_op_ind_format.m_value = false;
			m_op_indnorm_format.m_valid = false;
			m_op_indnorm_format.m_value = 0;

			// The Cnalib reference is the only state taken from the constructor argument, and it
			// is stored after every holder has been reset.
			m_cna = cna;

			// Each timer is created only while its field is still null, so a timer already in the
			// field is kept and gets no second Tick handler. A DispatcherTimer made with the
			// parameterless constructor belongs to the dispatcher of the thread running this
			// constructor, and its Tick runs on that thread only while that dispatcher is
			// processing.
			if (m_callTimer == null)
			{
				m_callTimer = new DispatcherTimer();
				// The interval is Cnalib.CALL_INTERVAL_TIME in milliseconds. For example, a
				// constant of 1500 gives a TimeSpan of 1.5 seconds between Start and the Tick.
				m_callTimer.Interval = TimeSpan.FromMilliseconds(Cnalib.CALL_INTERVAL_TIME);
				// The handler makes the timer one-shot: it logs, stops the timer that raised the
				// event and clears Call. It is attached once, only when the timer is created.
				m_callTimer.Tick += (obj, e) =>
				{
					// The format hh:mm:ss.fff uses the 12-hour clock with no AM/PM designator, so
					// 13:05:02.250 prints as 01:05:02.250. Unlike the tally messages, this log
					// line carries no camera number.
					System.Console.WriteLine("CnaValue.Call Timer Tickハンドラー() DateTime.Now:{0}", DateTime.Now.ToString("hh:mm:ss.fff"));
					// obj is the sender of Tick, which is this same DispatcherTimer, so stopping
					// it through obj stops the timer held in the field.
					DispatcherTimer dt = obj as DispatcherTimer;
					// Stopping before clearing Call makes the timer fire once per Start instead of
					// repeating. Without Stop, Call would be set false again at every later
					// interval.
					dt.Stop();
					Call = false;
				};
			}

			// The three tally timers share Cnalib.TALLY_INTERVAL_TIME and differ only in the flag
			// their handler clears: TallyR, TallyG or TallyY.
			if (m_tallyRTimer == null)
			{
				m_tallyRTimer = new DispatcherTimer();
				m_tallyRTimer.Interval = TimeSpan.FromMilliseconds(Cnalib.TALLY_INTERVAL_TIME);
				m_tallyRTimer.Tick += (obj, e) =>
				{
					// The camera number in this message is read from m_cameraNumber at Tick time,
					// not captured at construction.
					System.Console.WriteLine("CnaValue[{0}].TallyR Timer Tickハンドラー DateTime.Now:{1}", m_cameraNumber, DateTime.Now.ToString("hh:mm:ss.fff"));
					DispatcherTimer dt = obj as DispatcherTimer;
					// As with the call timer, stopping first makes the red tally timer fire once
					// per Start.
					dt.Stop();
					TallyR = false;
				};
			}

			// The green tally timer repeats the red one's pattern but clears TallyG.
			if (m_tallyGTimer == null)
			{
				m_tallyGTimer = new DispatcherTimer();
				m_tallyGTimer.Interval = TimeSpan.FromMilliseconds(Cnalib.TALLY_INTERVAL_TIME);
				m_tallyGTimer.Tick += (obj, e) =>
				{
					System.Console.WriteLine("CnaValue[{0}].TallyG Timer Tickハンドラー DateTime.Now:{1}", m_cameraNumber, DateTime.Now.ToString("hh:mm:ss.fff"));
					DispatcherTimer dt = obj as DispatcherTimer;
					dt.Stop();
					TallyG = false;
				};
			}

			// The yellow tally timer repeats the same pattern but clears TallyY.
			if (m_tallyYTimer == null)
			{
				m_tallyYTimer = new DispatcherTimer();
				m_tallyYTimer.Interval = TimeSpan.FromMilliseconds(Cnalib.TALLY_INTERVAL_TIME);
				m_tallyYTimer.Tick += (obj, e) =>
				{
					System.Console.WriteLine("CnaValue[{0}].TallyY Timer Tickハンドラー DateTime.Now:{1}", m_cameraNumber, DateTime.Now.ToString("hh:mm:ss.fff"));
					DispatcherTimer dt = obj as DispatcherTimer;
					dt.Stop();
					// Each tally flag is cleared only by its own timer's handler, so the three
					// timers can run at the same time without touching each other's flags.
					TallyY = false;
				};
			}
		}
	}
}
