using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Threading;

namespace Telririx.Common.CnaClassLibrary
{
    public partial class CnaValue : INotifyPropertyChanged
    {
        Cnalib m_cna;

        /// <summary>
        /// As a public field with XmlAttribute, this is serialized as the CameraNumber attribute
        /// and restored on deserialization. XmlSerializer needs it to stay public.
        /// </summary>
        [XmlAttribute("CameraNumber")]
        public int m_cameraNumber;

        /// <summary>
        /// This is serialized as the ExtModelCode attribute. It is a plain short, separate from the
        /// m_ext_model_code wrapper below, and the two are not linked by the code shown here.
        /// </summary>
        [XmlAttribute("ExtModelCode")]
        public short m_extModelCode;
        bool	m_connect;
        bool	m_chuExist;
        CnaCameraPowerStatusValue m_camera_power;
        bool m_panelActive;
        bool m_reservePanelActive;
        bool m_irismbActive;
        bool m_reserveIrismbActive;

        bool m_parallel;
        bool m_reserveParallel;
        bool m_call;
        /// <summary>
        /// Each of the call signal and the three tally signals has its own bool paired with its own
        /// DispatcherTimer. DispatcherTimer ticks run on the dispatcher thread that created it, so
        /// any UI change made from a tick happens on that thread.
        /// </summary>
        DispatcherTimer m_callTimer;
        bool m_tallyR;
        DispatcherTimer m_tallyRTimer;
        bool m_tallyG;
        DispatcherTimer m_tallyGTimer;
        bool m_tallyY;
        DispatcherTimer m_tallyYTimer;
        /// <summary>
        /// The broadcast format is kept both as a format type and as separate flags: PAL, HD,
        /// frequency, progressive and so on. Any code that changes one should keep the other
        /// consistent.
        /// </summary>
        CHU_BloadCastFormatType m_broadcast_format;
        bool m_bcf_pal;
        bool m_bcf_hd;
        bool m_bcf_ecs_sevs_new;
        bool m_bcf_freq1000;
        /// <summary>
        /// The frame frequency is a single byte, so it holds values 0 to 255.
        /// </summary>
        byte m_bcf_frame_freq;
        bool m_bcf_progressive;
        bool m_bcf_h540;
        /// <summary>
        /// The wrapper-typed fields from here on carry a value together with its own status. The
        /// bool fields above are raw state without that wrapper.
        /// </summary>
        CnaBoolValue m_ccu_bc_system_freq1000;
        CnaShortValue m_ext_model_code;

        CnaShortValue m_chu_name;
        CnaShortValue m_ccu_name;
        
        CnaIntValue m_ccuCameraNo;
        CnaIntValue m_chuCameraNo;

        CnaDiagnosisStatusArrayValue m_ccuDiagnosisStatus;
        CnaDiagnosisStatusArrayValue m_chuDiagnosisStatus;
        CnaDiagnosisStatusValue m_ccuCableDiagnosisStatus;
        CnaDiagnosisStatusValue m_chuCableDiagnosisStatus;
        
        CnaStringValue m_ccuSystemSoftVersion;
        CnaStringValue m_chuSystemSoftVersion;
        
        CnaUIntValue m_ccuSystemSerialNo;
        CnaUIntValue m_chuSystemSerialNo;
        
        CnaIntValue m_ccuOperaitonHours;
        CnaIntValue m_chuOperaitonHours;
        
        CnaShortValue m_chuAnOperaitonHours;
        
        CnaShortValue m_black_R;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_G;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_B;		    /* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_Master;		/* short	分散処理： VEに値は格納されない */
        CnaAutoSetupStatusValue m_black_ABB;	/* AutoSetupStatusType	*/
        CnaShortValue m_white_R;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_G;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_B;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_Master;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_ColortempBalance; /* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_ColortempCTemp;	/* short	分散処理： VEに値は格納されない */
        CnaAutoSetupStatusValue m_white_AWB;		/* AutoSetupStatusType	*/
        CnaBoolValue m_white_ATW_on;		/* bit		*/
        CnaShortValue m_flare_R;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_flare_G;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_flare_B;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_flare_master;		/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_flare_on;			/* bit		*/
        CnaShortValue m_detail_level;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_detail_limiter;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_detail_crispening;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_detail_level_dep;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_detail_hv_ratio;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_detail_frequency;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_detail_mix_ratio;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_detail_detail_comb;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_detail_w_limiter;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_detail_b_limiter;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_detail_fine;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_detail_knee_aperture;/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_detail_level_dep_on;/* bit 	分散処理： VEに値は格納されない */
        CnaBoolValue m_detail_on;			/* bit		*/
        CnaBoolValue m_detail_knee_aperture_on;/* bit 	分散処理： VEに値は格納されない */
        CnaBoolValue m_detail_fine_detail_on;/* bit		*/
        CnaShortValue m_skindetail1_level;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_skindetail2_level;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_skindetail3_level;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_skindetail1_phase;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_skindetail2_phase;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_skindetail3_phase;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_skindetail1_width;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_skindetail2_width;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_skindetail3_width;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_skindetail1_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_skindetail2_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_skindetail3_saturation;/* short	分散処理： VEに値は格納されない */
        CnaAutoSetupStatusValue m_skindetail1_auto_hue_ch;/* AutoSetupStatusType	*/
        CnaAutoSetupStatusValue m_skindetail2_auto_hue_ch;/* AutoSetupStatusType	*/
        CnaAutoSetupStatusValue m_skindetail3_auto_hue_ch;/* AutoSetupStatusType	*/
        CnaBoolValue m_skindetail1_gate_ch_on;/* bit		*/
        /// <summary>
        /// The ret_ variant sits beside the plain gate flag as a separate value. The two are not
        /// tied together in this code.
        /// </summary>
        CnaBoolValue m_ret_skindetail1_gate_ch_on;/* bit		*/
        CnaBoolValue m_skindetail2_gate_ch_on;/* bit		*/
        CnaBoolValue m_ret_skindetail2_gate_ch_on;/* bit		*/
        CnaBoolValue m_skindetail3_gate_ch_on;/* bit		*/
        CnaBoolValue m_ret_skindetail3_gate_ch_on;/* bit		*/
        CnaBoolValue m_ccu_skin_gate_on;		/* bit		*/
        CnaBoolValue m_skindetail1_skin_detail_ch_on;/* bit		*/
        CnaBoolValue m_skindetail2_skin_detail_ch_on;/* bit		*/
        CnaBoolValue m_skindetail3_skin_detail_ch_on;/* bit		*/
        CnaBoolValue m_skindetail_skin_detail_on;/* bit		*/
        CnaByteValue m_gamma_step;			/* byte		*/
        CnaShortValue m_gamma_R;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_gamma_G; 			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_gamma_B; 			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_gamma_master;		/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_gamma_on;			/* bit		*/
        CnaShortValue m_blackgamma_R;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_blackgamma_G;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_blackgamma_B;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_blackgamma_master;	/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_blackgamma_on;		/* bit		*/
        CnaByteValue m_blackgamma_rgb_range;/* byte		*/
        CnaBoolValue m_knee_max_on;		/* bit		*/
        CnaBoolValue m_knee_on;			/* bit		*/
        CnaShortValue m_kneepoint_R;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_kneepoint_G;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_kneepoint_B;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_kneepoint_Master;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_kneeslope_R;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_kneeslope_G;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_kneeslope_B;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_kneeslope_Master;	/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_autoknee_on;		/* bit		*/
        CnaShortValue m_autoknee_point_limit;/* short 	分散処理： VEに値は格納されない */
        CnaBoolValue m_autoknee_adaptive_on;/* bit		*/
        CnaShortValue m_autoknee_slope;	/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_kneesat_on;			/* bit		*/
        CnaShortValue m_kneesat;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix_RG;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix_GB;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix_BR;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix_RB;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix_GR;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix_BG;			/* short	分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_gate_phase;	/* byte		*/
        CnaShortValue m_matrix1_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix2_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix3_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix4_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix5_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix6_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix7_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix8_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix9_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix10_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix11_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix12_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix13_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix14_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix15_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix16_hue;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix1_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix2_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix3_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix4_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix5_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix6_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix7_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix8_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix9_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix10_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix11_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix12_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix13_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix14_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix15_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_matrix16_saturation;/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_matrix_gate_on;		/* bit		*/
        CnaBoolValue m_ret_matrix_gate_on;	/* bit		*/
        CnaByteValue m_matrix_preset_matrix;/* byte		*/
        CnaBoolValue m_matrix_mlt_matrix_on;/* bit		*/
        CnaBoolValue m_matrix_preset_matrix_on;/* bit		*/
        CnaBoolValue m_matrix_user_matrix_on;	/* bit		*/
        CnaBoolValue m_matrix_matrix_on;	/* bit		*/
        CnaBoolValue m_matrix_adaptive_matrix_on;/* bit		*/
        CnaShortValue m_vmodsaw_R;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_vmodsaw_G;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_vmodsaw_B;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_vmodsaw_master;	/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_vmodsaw_on;			/* bit		*/
        CnaShortValue m_saturation_ccu_sat;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_saturation_chu_sat;/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_saturation_ccu_sat_on;/* bit		*/
        CnaBoolValue m_saturation_chu_sat_on;/* bit		*/
        CnaBoolValue m_chu_saturation_enable;/* bit		*/
        CnaByteValue m_gammatable_type;	/* byte		*/
        CnaByteValue m_gammatable_standard;/* byte		*/
        CnaByteValue m_gammatable_special;	/* byte		*/
        CnaByteValue m_gammatable_hyper;	/* byte		*/
        CnaByteValue m_gammatable_user;	/* byte		*/
        CnaShortValue m_whiteclip_R;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_whiteclip_G;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_whiteclip_B;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_whiteclip_master;	/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_whiteclip_on;		/* bit		*/
        CnaBoolValue m_lowkeysat_on;		/* bit		*/
        CnaByteValue m_lowkeysat_range;	/* byte		*/
        CnaShortValue m_lowkeysat_level;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_monocolor_sat;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_monocolor_hue;		/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_monocolor_on;		/* bit		*/
        CnaShortValue m_ccs_level;			/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_ccs_on;				/* bit		*/
        CnaByteValue m_ns_level;			/* byte		*/
        CnaBoolValue m_ns_on;				/* bit		*/
        CnaBoolValue m_mode_vfpw_on;		/* bit		*/
        CnaBoolValue m_mode_test1_on;		/* bit		*/
        CnaBoolValue m_mode_test2_on;		/* bit		*/
        CnaBoolValue m_mode_test3_on;		/* bit		*/
        CnaBoolValue m_mode_test4_on;		/* bit		*/
        CnaBoolValue m_mode_test5_on;		/* bit		*/
        CnaBoolValue m_mode_test6_on;		/* bit		*/
        CnaBoolValue m_mode_bars_on;		/* bit		*/
        CnaBoolValue m_mode_close_on;		/* bit		*/
        CnaAutoSetupStatusValue m_mode_level;	/* AutoSetupStatusType	*/
        CnaByteValue m_standardfile_count;	/* byte		*/
        CnaByteValue m_standardfile_recalled_no;/* byte		*/
        CnaBoolValue m_standardfile_now_recall;/* bit		*/
        CnaShortValue m_gain_MasterDb;		/* short 	*/
        CnaByteValue m_gain_master;		/* byte		*/
        CnaByteValue m_filter_nd;			/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_filter_cc;			/* byte		分散処理： VEに値は格納されない */
        CnaBoolValue m_filter_ctrl_on;		/* bit		*/
        CnaBoolValue m_filter_5600k_on;/* bit		*/
        /// <summary>
        /// The filter toggle is a plain bool, unlike the filter flags around it, so it carries no
        /// validity status of its own.
        /// </summary>
        bool m_filter_toggle_on;
        CnaBoolValue m_character_on;		/* bit		*/
        CnaByteValue m_max_character_display_page;/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_character_display_page;/* byte		*/
        CnaBoolValue m_preview_on;			/* bit 		*/
        CnaBoolValue m_preview_led_on;		/* bit 		*/
        CnaShortValue m_iris;				/* short	分散処理： VEに値は格納されない */
        CnaByteValue m_lens_extender;	/* byte		*/
        CnaByteValue m_digital_extender;	/* byte		*/
        CnaBoolValue m_auto_iris_on;		/* bit		*/
        CnaShortValue m_auto_iris_level;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_auto_iris_apl_ratio;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_auto_iris_gain_P;	/* short	分散処理： VEに値は格納されない */
        CnaByteValue m_auto_iris_window_pattern;	/* byte		分散処理： VEに値は格納されない */
        CnaBoolValue m_shutter_sls_on;		/* bit		*/
        CnaBoolValue m_shutter_sls_mode;			/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_shutter_sls;		/* byte		*/
        CnaBoolValue m_shutter_on;			/* bit		*/
        CnaBoolValue m_shutter_ss_mode;			/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_shutter;			/* byte		*/
        CnaBoolValue m_shutter_ecs_on;		/* bit		*/
        CnaBoolValue m_shutter_ecs_mode;			/* bit		分散処理： VEに値は格納されない */
        CnaShortValue m_shutter_ecs;		/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_shutter_sevs_on;		/* bit		*/
        CnaBoolValue m_shutter_sevs_mode;			/* bit		分散処理： VEに値は格納されない */
        CnaShortValue m_shutter_sevs;		/* short	分散処理： VEに値は格納されない */
        ShutterModeType m_shutterModeSelect;// SSモード選択
        /// <summary>
        /// This plain bool marks a store request for the scene file, not stored file data.
        /// </summary>
        bool m_scenefile_store;				/* SceneFile保存要求 */
        CnaByteValue m_scenefile_count;	/* byte		*/
        CnaByteValue m_scenefile_recalled_no;/* byte		*/
        CnaByteValue m_lensfile_count;		/* byte		*/
        CnaByteValue m_lensfile_recalled_no;/* byte		*/
        /// <summary>
        /// The lens file names are an array of wrappers, and m_lens_file_name_len is kept
        /// separately. Code that reads the array should not assume the two always agree in length.
        /// </summary>
        CnaStringValue[]	m_lens_file_name;			/* string	/* 分散処理 VEに値は格納されない。 */
        CnaByteValue m_lens_file_name_len;	/* byte		*/
        CnaBoolValue m_flicker_reduction_on;/* bit		*/
        CnaBoolValue m_flicker_reduction_power_frequency;/* bit		*/
        CnaByteValue m_flicker_reduction_area;/* byte		*/
        CnaByteValue m_flicker_reduction_average_mode;/* byte		*/
        CnaShortValue m_flicker_reduction_gain_master;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_flicker_reduction_offset_master;/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_sd_gamma_on;			/* bit		分散処理： VEに値は格納されない */
        CnaShortValue m_sd_gamma_master;	/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_sd_matrix_on;		/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_sd_preset_matrix_on;/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_sd_user_matrix_on;	/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_sd_multi_matrix_on;	/* bit		分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix_rg;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix_gb;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix_br;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix_rb;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix_gr;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix_bg;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix1_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix2_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix3_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix4_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix5_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix6_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix7_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix8_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix9_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix10_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix11_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix12_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix13_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix14_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix15_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix16_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix1_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix2_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix3_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix4_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix5_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix6_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix7_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix8_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix9_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix10_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix11_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix12_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix13_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix14_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix15_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_matrix16_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_sd_detail_on;		/* bit		分散処理： VEに値は格納されない */
        CnaShortValue m_sd_detail_level;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_detail_limiter;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_detail_white_limiter;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_detail_black_limiter;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_detail_crispening;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_detail_frequency;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_detail_hv_ratio;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_detail_level_depend;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_detail_comb;/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_cross_color_reduce_on;		/* bit		分散処理： VEに値は格納されない */
        CnaShortValue m_sd_detail_cc_level;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_sd_detail_cc_coring;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_shading_H_Saw_R;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_shading_H_Saw_G;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_shading_H_Saw_B;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_shading_H_Para_R;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_shading_H_Para_G;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_shading_H_Para_B;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_shading_V_Saw_R;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_shading_V_Saw_G;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_shading_V_Saw_B;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_shading_V_Para_R;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_shading_V_Para_G;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_white_shading_V_Para_B;	/* short	分散処理： VEに値は格納されない */
        CnaAutoSetupStatusValue m_white_shading_auto_white_shading;	/* AutoSetupStatusType	*/
        CnaShortValue m_black_shading_H_Saw_R;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_shading_H_Saw_G;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_shading_H_Saw_B;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_shading_H_Para_R;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_shading_H_Para_G;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_shading_H_Para_B;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_shading_V_Saw_R;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_shading_V_Saw_G;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_shading_V_Saw_B;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_shading_V_Para_R;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_shading_V_Para_G;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_shading_V_Para_B;	/* short	分散処理： VEに値は格納されない */
        CnaAutoSetupStatusValue m_black_shading_auto_black_shading;	/* AutoSetupStatusType	*/
        CnaShortValue m_black_set_R;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_set_G;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_black_set_B;		/* short	分散処理： VEに値は格納されない */
        CnaByteValue m_atw_speed;			/* byte		分散処理： VEに値は格納されない */
        CnaBoolValue m_ohb_matrix_on;		/* bit		*/
        CnaShortValue m_ohb_matrix_rg;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix_gb;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix_br;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix_rb;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix_gr;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix_bg;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix1_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix2_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix3_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix4_hue;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix5_hue;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix6_hue;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix7_hue;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix8_hue;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix9_hue;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix10_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix11_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix12_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix13_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix14_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix15_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix16_hue;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix1_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix2_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix3_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix4_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix5_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix6_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix7_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix8_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix9_saturation;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix10_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix11_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix12_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix13_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix14_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix15_saturation;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_ohb_matrix16_saturation;/* short	分散処理： VEに値は格納されない */
        CnaByteValue m_microphonegain_channel1;/* byte		*/
        CnaByteValue m_microphonegain_channel2;/* byte		*/
        CnaBoolValue m_alac_mode_on;		/* bit		*/
        CnaBoolValue m_alac_status_on;		/* bit		*/
        CnaShortValue m_phase_H_step;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_phase_H_step_rate;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_phase_H_step_offset;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_phase_H_coarse;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_phase_H_fine;		/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_phase_sc;			/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_phase_burst_flag;	/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_monitoroutput_4_3_marker_on;/* bit		*/
        CnaBoolValue m_monitoroutput_4_3_mod_on;/* bit		*/
        CnaShortValue m_monitoroutput_gate_marker;/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_monitoroutput_mod_level;/* short	分散処理： VEに値は格納されない */
        CnaByteValue m_interpolation_H;	/* byte		*/
        CnaByteValue m_interpolation_V;	/* byte		*/
        CnaByteValue m_aspectratio_aspect;	/* byte		*/
        CnaByteValue m_aspectratio_letter_box;/* byte		*/
        CnaBoolValue m_aspectratio_center_lock;	/* bit		*/
        CnaShortValue m_aspectratio_crop_position;/* short	*/
        CnaShortValue m_ccu_optical_level;	/* short	分散処理： VEに値は格納されない */
        CnaShortValue m_chu_optical_level;	/* short	分散処理： VEに値は格納されない */
        CnaBoolValue m_ccu_fiber;			/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_chu_fiber;			/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_white_setup_mode;		/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_gamma_rgb_mode;		/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_white_rgb_mode;		/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_aws_mode;		/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_camera_fan_mode;	/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_v_detail_creation_mode;/* byte types	分散処理： VEに値は格納されない */
        CnaBoolValue m_v_detail_control_mode;/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_test2_mode;/* bit ON:VTR出力SW1信号送出Timing OFF:Framming出力SW1信号送出Timing*/
        CnaByteValue m_chroma_filter;	/* byte		*/
        CnaBoolValue m_vso_mode_display_on;/* bit		*/
        CnaBoolValue m_vso_720p_mode;		/* bit	分散処理： VEに値は格納されない */
        CnaByteValue m_gen_lock_mode;	/* byte		*/
        CnaBoolValue m_chroma_on;		/* bit		*/
        CnaBoolValue m_bars_character_on;	/* bit		分散処理： VEに値は格納されない */
        CnaStringValue[] m_bars_character;/* 分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_matrix_select_stat1;		/* MultiFormat 		分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_matrix_select_stat2;		/* MultiFormat 		分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_matrix_select_stat3;		/* MultiFormat 		分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_matrix_select_stat4;		/* MultiFormat 		分散処理： VEに値は格納されない */
        CnaMultiFormatArrayValue m_matrix_select_src1;/* 分散処理： VEに値は格納されない */
        CnaMultiFormatArrayValue m_matrix_select_src2;/* 分散処理： VEに値は格納されない */
        CnaMultiFormatArrayValue m_matrix_select_src3;/* 分散処理： VEに値は格納されない */
        CnaMultiFormatArrayValue m_matrix_select_src4;/* 分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret1_aspect;	/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret2_aspect;	/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret3_aspect;	/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret4_aspect;	/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret1_aspect_max;	/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret2_aspect_max;	/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret3_aspect_max;	/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret4_aspect_max;	/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret1_lb;			/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret2_lb;			/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret3_lb;			/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret4_lb;			/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret1_lb_max;		/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret2_lb_max;		/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret3_lb_max;		/* byte		分散処理： VEに値は格納されない */
        CnaByteValue m_matrix_select_ret4_lb_max;		/* byte		分散処理： VEに値は格納されない */
        CnaMFormatVersionValue m_mf_version;				/* MFormatVersionType	*/
        CnaStringValue m_mf_system_module_name;			/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_camtm_module_name;			/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output1_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output2_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output3_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output4_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output5_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output6_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output7_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output8_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output9_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output10_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output11_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output12_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output13_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output14_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output15_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaStringValue m_mf_output16_module_name;		/* string	分散処理： VEに値は格納されない */
        CnaMultiFormatArrayValue m_mf_system_enable_format;		/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_camtm_enable_format;		/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output1_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output2_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output3_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output4_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output5_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output6_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output7_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output8_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output9_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output10_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output11_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output12_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output13_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output14_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output15_enable_format;	/* MultiFormat	 */
        CnaMultiFormatArrayValue m_mf_output16_enable_format;	/* MultiFormat	 */
        CnaMultiFormatValue m_mf_system_cur_format;				/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_camtm_cur_format;				/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output1_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output2_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output3_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output4_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output5_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output6_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output7_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output8_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output9_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output10_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output11_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output12_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output13_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output14_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output15_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaMultiFormatValue m_mf_output16_cur_format;			/* MultiFormat	分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_extender;/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_zoom;		/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_zoom_disp;/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_focus;	/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_nd;		/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_cc;		/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_5600k;	/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_iris;		/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_white;	/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_digital_extender;/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_gain;		/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_shutter;	/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_battery;	/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_return;	/* bit		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_vfdisp_talk;		/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_op_vfdisp_message;				/* byte		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_ind_nd;			/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_op_indnorm_nd;						/* byte		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_ind_cc;			/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_op_indnorm_cc;						/* byte		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_ind_white;		/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_op_indnorm_white;					/* byte		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_ind_5600k;		/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_op_indnorm_5600k;					/* byte		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_ind_gain;		/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_op_indnorm_gain;					/* byte		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_ind_shutter;		/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_op_indnorm_shutter;				/* byte		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_ind_fan;			/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_op_indnorm_fan;						/* byte		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_ind_extender;	/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_op_indnorm_extender;				/* byte		分散処理： VEに値は格納されない */
        CnaBoolValue m_op_ind_format;		/* bit		分散処理： VEに値は格納されない */
        CnaByteValue m_op_indnorm_format;				/* byte		分散処理： VEに値は格納されない */
        
        /// <summary>
        /// Handlers attached here receive notifications from the Connect and CameraPower setters,
        /// using the property names as strings. Renaming a property without changing its string
        /// would silently break bindings.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// XmlIgnore keeps the live connection state out of serialized settings. Only the two
        /// public fields marked XmlAttribute are written as attributes by XmlSerializer.
        /// </summary>
        [XmlIgnore]
        public bool Connect
        {
            get { return m_connect; }
            set
            {
                // Copying the old value before the write is what makes the transition test below
                // possible. m_connect is overwritten on the next line.
                var oldValue = m_connect;
                var newValue = value;

                // The field is written and the change notified before InvalidateDisconnect runs.
                // Handlers of PropertyChanged therefore read the new connection state.
                // PropertyChanged fires even when the value did not change, so bound panels
                // refresh on every assignment.
                m_connect = value;
                NotifyChanged("Connect");

                // InvalidateDisconnect is called only on a real transition, with the new state:
                // true on connect, false on disconnect. Setting the same value twice calls it at
                // most once. Moving this check above the assignment would not change which calls
                // happen, but moving the notification after it would change what handlers observe.
                if (oldValue != newValue)
                    InvalidateDisconnect(newValue);
            }
        }

        [XmlIgnore]
        public bool ChuExist
        {
            get { return m_chuExist; }
            // Unlike Connect and CameraPower, this setter raises no change notification and has no
            // transition handling. A bound display will not update from this property alone.
            set
            {
                m_chuExist = value;
            }
        }

        [XmlIgnore]
        public CnaCameraPowerStatusValue CameraPower
        {
            get { return m_camera_power; }
            set
            {
                // The old on/off state must be captured before the fields below are overwritten.
                // It counts as on only when the status is valid and equals CAMPW_ON. An invalid
                // status counts as off whatever its value.
                var oldValue = (m_camera_power.m_valid == true) && (m_camera_power.m_value == CameraPowerStatus.CAMPW_ON);
                // The same rule is applied to the incoming value. For example, valid=false with
                // CAMPW_ON gives false, so going from a valid ON to an invalid ON is treated as a
                // power-off transition.
                var newValue = (value.m_valid == true) && (value.m_value == CameraPowerStatus.CAMPW_ON);

                // The incoming fields are copied one by one into the held power status object, and
                // the object passed in is never stored. So m_camera_power must already hold an
                // instance before the first set, and the caller may reuse its own object
                // afterwards.
                m_camera_power.m_valid	= value.m_valid;
                // The force flag is flipped on every assignment, even when valid, value and data
                // all match the previous ones. So two successive writes of the same power status
                // still leave the stored object different from before. Keep this toggle if the
                // value is ever compared to decide whether to resend or redraw, or a repeated
                // state would be dropped.
                m_camera_power.m_fource  = !m_camera_power.m_fource; //自動更新される。
                m_camera_power.m_value	= value.m_value;
                m_camera_power.m_data	= value.m_data;
                // Change notification is raised on every set, before the power transition is
                // handled. Listeners therefore see the new status while InvalidateCamPwOff runs,
                // and they are told of changes even when the on/off state stays the same.
                NotifyChanged("CameraPower");

                // InvalidateCamPwOff runs only when the derived on/off state actually flips.
                // Repeated ON writes, or a change only in the data field, do not trigger it.
                if (oldValue != newValue)
                    InvalidateCamPwOff(newValue);
            }
        }
    }

}
