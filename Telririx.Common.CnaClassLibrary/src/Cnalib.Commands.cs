/*
 * Gives callers one public method per camera-system command on Cnalib. Most methods forward their
 * arguments in a single call to a lower-case member of the same class and return that bool
 * unchanged. On the way through, enum arguments (CommandModifier, AutoSetupStatus,
 * ReturnSettingStatusType) become their numeric values, and panel-assignment numbers are narrowed
 * to ushort. The camera-select and camera-power methods add a wait: after sending, they poll the
 * shared CameraNo and CnaValueArray state up to ten times, with SEND_COMMAND_WAIT_TIME between
 * checks. Those polls only read state, so they succeed only if another thread updates it while the
 * calling thread sleeps. The active-state methods also write PanelActive or IrisMbActive into
 * CnaValueArray[0] when the current camera number is 0.
 */
using System.ComponentModel;
using System.Threading;

namespace Telririx.Common.CnaClassLibrary
{
    public partial class Cnalib : INotifyPropertyChanged
    {
        /// <summary>
        /// Registers the delegate kept in m_updateCallbackCnaProc. UnsetUpdateCallback passes null
        /// to the same member, so these two calls switch the registered value between that stored
        /// delegate and null.
        /// </summary>
        public void SetUpdateCallback()
        {
            set_update_callback( m_updateCallbackCnaProc );
        }

        public void UnsetUpdateCallback()
        {
            set_update_callback( null );
        }

        public void SetCaptCallback()
        {
            // Stored capture data is cleared before the callback is registered, never after. So
            // this call cannot wipe anything the newly registered callback adds.
            ClearAllCaptData();
           
            set_capt_callback( m_captCallbackCnaProc );
        }

        public void UnsetCaptCallback()
        {
            // Passes null and, unlike SetCaptCallback, leaves stored capture data as it is.
            set_capt_callback( null );
        }

        /// <summary>
        /// The plain presence checks take no camera number. The Syscam forms below pass cam_no
        /// through with no range check here.
        /// </summary>
        public bool IsChuExist()
        {
            return is_chu_exist();
        }
        public bool IsChuExistSyscam(int cam_no)
        {
            return is_chu_exist_syscam(cam_no);
        }

        public bool IsCcuExist()
        {
            return is_ccu_exist();
        }

        public bool IsCcuExistSyscam(int cam_no)
        {
            return is_ccu_exist_syscam(cam_no);
        }

        /// <summary>
        /// The raw command array goes on exactly as given. Neither this method nor SetAllCtrlCom
        /// checks it for null or length, so its content is the caller's responsibility.
        /// </summary>
        public bool SendCom( byte[] com )
        {
            return send_com( com );
        }

        public bool SetAllCtrlCom( byte[] com )
        {
            return set_all_ctrl_com( com );
        }

        /// <summary>
        /// These request senders take no arguments and return only the callee's result.
        /// </summary>
        public bool SendPanelSelfSglGpRequestCom()
        {
            return panel_self_sgl_gp_request();
        }

        public bool SendSyscamRangeRequestCom()
        {
            // The syscam range request is always sent with false; no public method here passes
            // true.
            return syscam_range_request( false );
        }

        public bool SendPanelRangeRequestCom()
        {
            return panel_range_request();
        }

        /// <summary>
        /// cam_no and com are forwarded unchanged to the underscore-prefixed member.
        /// SendPanelStatusRequestCom below has the same shape with a panel number.
        /// </summary>
        public bool SendSyscamStatusRequestCom( int cam_no, byte[] com )
        {
            return _syscam_status_request( cam_no, com );
        }

        public bool SendSyscamListRequestCom()
        {
            return syscam_list_request();
        }

        public bool SendPanelStatusRequestCom( int pnl_no, byte[] com )
        {
            return _panel_status_request( pnl_no, com );
        }

        public bool SendPanelListRequestCom()
        {
            return panel_list_request();
        }

        /// <summary>
        /// Both numbers are cast to ushort with no range check. In the default unchecked context,
        /// -1 becomes 65535 and 65536 becomes 0, so out-of-range input silently addresses another
        /// value instead of failing.
        /// </summary>
        public bool SetPanelAssignBackupTable( int pnl_no, int cam_no )
        {
            return set_panel_assign_backup_table( (ushort)pnl_no, (ushort)cam_no );
        }

        /// <summary>
        /// Unlike SetPanelAssignBackupTable, both numbers stay int and are not narrowed.
        /// </summary>
        public bool SendPanelAssignChangeCom( int pnl_no, int cam_no )
        {
            return panel_assign_chg_request( pnl_no, cam_no );
        }

        /// <summary>
        /// pnl_no is forwarded unchanged. The reset-all variant below takes no panel number.
        /// </summary>
        public bool SendPanelGroupAssignResetCom( int pnl_no )
        {
            return pnl_gp_assign_reset_request( pnl_no );
        }

        public bool SendPanelGroupAssignResetAllCom()
        {
            return pnl_gp_assign_reset_all_request();
        }

        /// <summary>
        /// Shared shape of the masked setting senders from here on. all, data, mask, com and gall
        /// pass through unchanged, and mod is cast to its int value. The callee therefore receives
        /// the numeric values of the CommandModifier members, so renumbering that enum changes what
        /// is sent. gall is true when omitted.
        /// </summary>
        public bool SendChuFunc00Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chufunc00_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuFunc01Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chufunc01_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuFunc02Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chufunc02_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuFunc03Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chufunc03_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuFunc04Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chufunc04_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuFunc05Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chufunc05_com( all, (int)mod, data, mask, com, gall );
        }
        
        public bool SendChuFunc06Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chufunc06_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuFunc07Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chufunc07_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuFunc08Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chufunc08_com( all, (int)mod, data, mask, com, gall );
        }

        /// <summary>
        /// These have the same parameter list and conversions as the Chu function senders above,
        /// with the ccu-named callees.
        /// </summary>
        public bool SendCcuFunc00Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_ccufunc00_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendCcuFunc01Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_ccufunc01_com( all, (int)mod, data, mask, com, gall );
        }

        /// <summary>
        /// The SD function senders here exist for numbers 01, 02, 03 and 07, each forwarding to its
        /// matching send_ccusdfunc member.
        /// </summary>
        public bool SendCcuSdFunc01Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_ccusdfunc01_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendCcuSdFunc02Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_ccusdfunc02_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendCcuSdFunc03Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_ccusdfunc03_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendCcuSdFunc07Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_ccusdfunc07_com( all, (int)mod, data, mask, com, gall );
        }

        /// <summary>
        /// The mode senders keep the masked shape: mod becomes int and data and mask are single
        /// bytes.
        /// </summary>
        public bool SendCcuMode00Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_ccumode00_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuMode00Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chumode00_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuMode02Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chumode02_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuMode03Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chumode03_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuMode04Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chumode04_com( all, (int)mod, data, mask, com, gall );
        }

        /// <summary>
        /// The system-mode sender follows the same masked shape as the mode senders above.
        /// </summary>
        public bool SendChuSystemMode00Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chusystemmode00_com( all, (int)mod, data, mask, com, gall );
        }

        /// <summary>
        /// The operation message and IndNorm senders take no mask argument. Only all, the int value
        /// of mod, data, com and gall are forwarded.
        /// </summary>
        public bool SendChuOpMessageCom( bool all, CommandModifier mod, byte data, byte[] com, bool gall = true )
        {
            return send_chu_op_message_com( all, (int)mod, data, com, gall );
        }

        /// <summary>
        /// IndNorm numbers 00 through 08 each have one method, differing only in the member they
        /// call.
        /// </summary>
        public bool SendChuOpIndNorm00Com( bool all, CommandModifier mod, byte data, byte[] com, bool gall = true )
        {
            return send_chu_op_indnorm00_com( all, (int)mod, data, com, gall );
        }

        public bool SendChuOpIndNorm01Com( bool all, CommandModifier mod, byte data, byte[] com, bool gall = true )
        {
            return send_chu_op_indnorm01_com( all, (int)mod, data, com, gall );
        }

        public bool SendChuOpIndNorm02Com( bool all, CommandModifier mod, byte data, byte[] com, bool gall = true )
        {
            return send_chu_op_indnorm02_com( all, (int)mod, data, com, gall );
        }

        public bool SendChuOpIndNorm03Com( bool all, CommandModifier mod, byte data, byte[] com, bool gall = true )
        {
            return send_chu_op_indnorm03_com( all, (int)mod, data, com, gall );
        }

        public bool SendChuOpIndNorm04Com( bool all, CommandModifier mod, byte data, byte[] com, bool gall = true )
        {
            return send_chu_op_indnorm04_com( all, (int)mod, data, com, gall );
        }

        public bool SendChuOpIndNorm05Com( bool all, CommandModifier mod, byte data, byte[] com, bool gall = true )
        {
            return send_chu_op_indnorm05_com( all, (int)mod, data, com, gall );
        }

        public bool SendChuOpIndNorm06Com( bool all, CommandModifier mod, byte data, byte[] com, bool gall = true )
        {
            return send_chu_op_indnorm06_com( all, (int)mod, data, com, gall );
        }

        public bool SendChuOpIndNorm07Com( bool all, CommandModifier mod, byte data, byte[] com, bool gall = true )
        {
            return send_chu_op_indnorm07_com( all, (int)mod, data, com, gall );
        }

        public bool SendChuOpIndNorm08Com( bool all, CommandModifier mod, byte data, byte[] com, bool gall = true )
        {
            return send_chu_op_indnorm08_com( all, (int)mod, data, com, gall );
        }

        /// <summary>
        /// The VfDisp senders restore the mask argument. The numbers covered are 00 to 04 and 09.
        /// </summary>
        public bool SendChuOpVfDisp00Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_op_vfdisp00_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuOpVfDisp01Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_op_vfdisp01_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuOpVfDisp02Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_op_vfdisp02_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuOpVfDisp03Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_op_vfdisp03_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuOpVfDisp04Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_op_vfdisp04_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuOpVfDisp09Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_op_vfdisp09_com( all, (int)mod, data, mask, com, gall );
        }

        /// <summary>
        /// The indicator senders follow the masked shape, for numbers 00 and 01.
        /// </summary>
        public bool SendChuOpInd00Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_op_ind00_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuOpInd01Com( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_op_ind01_com( all, (int)mod, data, mask, com, gall );
        }

        /// <summary>
        /// The viewfinder switch sender uses the same masked shape.
        /// </summary>
        public bool SendChuOpVfSwitchCom( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_op_vf_switch_com( all, (int)mod, data, mask, com, gall );
        }

        /// <summary>
        /// The BC system-mode (CCU) and format-mode (CHU) senders both use the masked shape.
        /// </summary>
        public bool SendCcuBcSystemModeCom( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_ccu_bc_system_mode_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuBcFormatModeCom( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_bc_format_mode_com( all, (int)mod, data, mask, com, gall );
        }
        /// <summary>
        /// The skin detail channel and gate-channel senders take a byte data and mask, unlike the
        /// per-channel short-valued skin detail senders further down.
        /// </summary>
        public bool SendSkindetailChCom(bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true)
        {
            return send_skin_detail_ch_com(all, (int)mod, data, mask, com, gall);
        }

        public bool SendSkindetailGateChCom(bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true)
        {
            return send_skin_detail_gate_ch_com(all, (int)mod, data, mask, com, gall);
        }

        /// <summary>
        /// The test-signal and camera-power senders forward to swreq-named members with the usual
        /// masked shape.
        /// </summary>
        public bool SendChuTestSignalCom( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chutestsignal_swreq_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendCamPwCtrlCom( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_campw_ctrl_swreq_com( all, (int)mod, data, mask, com, gall );
        }

        /// <summary>
        /// Toggles camera power and waits for the state to show it. With a valid CameraNo, the
        /// target is the inverse of the current CameraPower.m_fource. The method sends a relative
        /// (CM_REL) command with zero data and mask to this camera only (all is false), then polls.
        /// It returns false if the send fails, the camera disconnects or ten polls pass without a
        /// match, and true as soon as CameraPower is valid and equals the target.
        /// </summary>
        public bool SendCamPwCtrlComAndWait(bool gall = true)
        {
            if (CameraNo.m_valid)
            {
                // The target is captured before the send, so an update arriving afterwards cannot
                // shift it. For example, m_fource true gives onoff false, and only a later valid
                // reading of false ends the loop with true.
                bool onoff = !CnaValueArray[CameraNo.m_value].CameraPower.m_fource;
                if (!SendCamPwCtrlCom(false, CommandModifier.CM_REL, 0, 0, null, gall))
                {
                    return false;
                }

                // At most ten checks with a sleep after each, so the wait is bounded by about ten
                // times SEND_COMMAND_WAIT_TIME. The loop changes nothing itself, so success
                // depends on another thread updating CnaValueArray in the meantime. The calling
                // thread stays blocked throughout.
                for (int i = 0; i < 10; i++)
                {
                    // Disconnection is checked before the power state, so a dropped camera gives
                    // false even if its stored power state already matches.
                    if (!CnaValueArray[CameraNo.m_value].Connect)
                    {
                        return false;
                    }

                    // m_valid is required too, so an unset power value never counts as
                    // confirmation, even when its m_fource equals onoff.
                    if (CnaValueArray[CameraNo.m_value].CameraPower.m_valid && CnaValueArray[CameraNo.m_value].CameraPower.m_fource == onoff)
                    {
                        return true;
                    }
                    Thread.Sleep(SEND_COMMAND_WAIT_TIME);
                }
            }
            else
            {// カメラNo無し
                // Without a valid camera number the same relative command is sent, but no state is
                // polled.
                if (!SendCamPwCtrlCom(false, CommandModifier.CM_REL, 0, 0, null, gall))
                {
                    return false;
                }
            }

            return false;
        }
        
        /// <summary>
        /// The request senders from here carry no modifier or data, only all, com and gall.
        /// </summary>
        public bool SendExtModelCodeReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_ext_model_code_req_com( all, com, gall );
        }

        public bool SendModelNameReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_model_name_req_com( all, com, gall );
        }

        public bool SendCcuCameraNumberReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_ccu_camera_number_swreq_com( all, com, gall );
        }

        public bool SendChuCameraNumberReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_chu_camera_number_swreq_com( all, com, gall );
        }

        public bool SendCcuDiagnosisReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_ccu_diagnosis_req_com( all, com, gall );
        }

        public bool SendChuDiagnosisReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_chu_diagnosis_req_com( all, com, gall );
        }

        public bool SendChuFlickerReduceCom( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_flicker_reduce_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuAlacModeCom( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_alac_mode_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendChuAssignableCom( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_chu_assignable_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendCcuCropDisplayCom( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_ccu_crop_display_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendCcuCropControlCom( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
            return send_ccu_crop_control_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendCharacterCtrlCom( bool all, CommandModifier mod, byte data, byte mask, byte[] com, bool gall = true )
        {
         return send_character_ctrl_com( all, (int)mod, data, mask, com, gall );
        }

        public bool SendCcuMultiAnalogStatusReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_ccu_multi_analog_status_req_com( all, com, gall );
        }

        public bool SendChuOpticalLevelReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_chu_optical_level_req_com( all, com, gall );
        }

        public bool SendCcuOpticalLevelReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_ccu_optical_level_req_com( all, com, gall );
        }

        public bool SendChuAutoSetupReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_chu_auto_setup_req_com( all, com, gall );
        }

        /// <summary>
        /// These three also take dst, an int forwarded unchanged with no range check. The Chu
        /// operation-hours sender below has no dst.
        /// </summary>
        public bool SendSystemSerNoReqCom( bool all, int dst, byte[] com, bool gall = true )
        {
            return send_system_serno_req_com( all, dst, com, gall );
        }

        public bool SendSystemSoftVerReqCom( bool all, int dst, byte[] com, bool gall = true )
        {
            return send_system_softver_req_com( all, dst, com, gall );
        }

        public bool SendOperationHoursReqCom( bool all, int dst, byte[] com, bool gall = true )
        {
            return send_op_hour_req_com( all, dst, com, gall );
        }

        public bool SendChuOperationHoursReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_chu_op_hour_req_com( all, com, gall );
        }

        public bool SendCaCategoryReqCom(bool all, byte[] com, bool gall = true)
        {
            return send_ca_category_req_com(all, com, gall);
        }

        /// <summary>
        /// Selects a camera. A value of zero or less means no camera: the selection is cleared with
        /// set_cam_no(0), CameraNo's value is set to 0, and true is returned without calling
        /// send_camsel_com. Positive numbers are sent, and the result reports only the send, not
        /// that CameraNo changed; SendCamselComAndWait adds that check.
        /// </summary>
        public bool SendCamselCom( int cam_no )
        {
            if( cam_no <= 0 )
            {// カメラNo無し
                set_cam_no( 0 );
                                                
                // 設定固有値
                CnaIntValue val = CameraNo;
                // Stores zero, so a negative argument is normalised to zero like the native layer.
                val.m_value = 0;
                // Writing the modified copy back through the setter makes the change take effect
                // whether CnaIntValue is a value or a reference type. m_valid is left as it was,
                // so CameraNo may read valid with value 0 afterwards.
                CameraNo = val;
                return true;
            }

            return send_camsel_com( cam_no );
        }

        /// <summary>
        /// Selects cam_no and polls up to ten times for CameraNo to report it. Negative numbers are
        /// treated as 0, which takes SendCamselCom's local no-camera path. With 0, the first poll
        /// can return true at once if CameraNo is valid and CnaValueArray[0] reports Connect.
        /// </summary>
        public bool SendCamselComAndWait( int cam_no )
        {
            // The clamp is repeated here because cam_no also indexes CnaValueArray below, where a
            // negative number would not be a valid index. Numbers above the collection's range are
            // not clamped.
            if( cam_no < 0 )
            {
                cam_no = 0;
            }

            if( !SendCamselCom( cam_no ) )
            {
                return false;
            }

            // For example, with cam_no 3, each pass after the send returns false if slot 3 is
            // disconnected and true once CameraNo is valid with value 3; otherwise it sleeps.
            // After ten passes it gives up with false.
            for( int i = 0; i < 10; i++ )
            {
                // The connection is checked before the match, so a disconnected slot fails the
                // wait even if CameraNo already shows the requested number.
                if ( !CnaValueArray[cam_no].Connect )
                {// 切断された
                	return false;
                }
            	
                if( CameraNo.m_valid )
                {
                    if( CameraNo.m_value == cam_no )
                    {
                        return true;
                    }
                }

                Thread.Sleep( SEND_COMMAND_WAIT_TIME );
            }

            return false;
        }

        /// <summary>
        /// Switching on always sends. Switching off sends only when SendActiveOff is true;
        /// otherwise it returns true with nothing sent and no state changed. In both sending cases,
        /// when CameraNo.m_value is 0 the new value is written into CnaValueArray[0].PanelActive
        /// before the send, so the write stands even if the send fails. For other camera numbers,
        /// no local state is written here.
        /// </summary>
        public bool SendPanelActiveCom( bool onoff )
        {
            if( onoff )
            {
                // m_value is read without checking m_valid, so a value of 0 counts here whether or
                // not CameraNo is valid.
                if (CameraNo.m_value == 0) 
                {
                    CnaValueArray[CameraNo.m_value].PanelActive = onoff;
                }
                return send_panelActive_com( true );
            }
            else if( SendActiveOff )
            {
                if (CameraNo.m_value == 0) 
                {
                    CnaValueArray[CameraNo.m_value].PanelActive = onoff;
                }
                return send_panelActive_com( false );
            }

            // Reached only when switching off with SendActiveOff false; it reports success
            // although nothing was sent.
            return true;
        }

        /// <summary>
        /// Uses the same on/off gating and slot-0 write as SendPanelActiveCom, applied to
        /// IrisMbActive and send_irismbActive_com.
        /// </summary>
        public bool SendIrisMbActiveCom( bool onoff )
        {
            if( onoff )
            {
                if (CameraNo.m_value == 0) 
                {
                    CnaValueArray[CameraNo.m_value].IrisMbActive = onoff;
                }
                return send_irismbActive_com( true );
            }
            else if( SendActiveOff )
            {
                if (CameraNo.m_value == 0) 
                {
                    CnaValueArray[CameraNo.m_value].IrisMbActive = onoff;
                }
                return send_irismbActive_com( false );
            }

            return true;
        }

        /// <summary>
        /// Combines the two methods above: under the same conditions it writes both PanelActive and
        /// IrisMbActive of slot 0, then makes a single send_active_com call. Since every off path
        /// checks SendActiveOff, setting it false turns all three methods into no-ops for off.
        /// </summary>
        public bool SendActiveCom( bool onoff )
        {
            if( onoff )
            {
                if (CameraNo.m_value == 0) 
                {
                    CnaValueArray[CameraNo.m_value].PanelActive = onoff;
                    CnaValueArray[CameraNo.m_value].IrisMbActive = onoff;
                }
                return send_active_com( true );
            }
            else if( SendActiveOff )
            {
                if (CameraNo.m_value == 0) 
                {
                    CnaValueArray[CameraNo.m_value].PanelActive = onoff;
                    CnaValueArray[CameraNo.m_value].IrisMbActive = onoff;
                }
                return send_active_com( false );
            }

            return true;
        }

        /// <summary>
        /// The parallel and call flags pass straight through with no SendActiveOff gating, so off
        /// is always sent.
        /// </summary>
        public bool SendParallelCom( bool onoff )
        {
            return send_para_com( onoff );
        }

        public bool SendCallCom( bool onoff )
        {
            return send_call_com( onoff );
        }

        /// <summary>
        /// The matrix request senders take only all, com and gall, like the other request senders.
        /// </summary>
        public bool SendMatrixSelectOldSrcReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_matrix_select_old_src_req_com( all, com, gall );
        }

        public bool SendMatrixSelectSrcReqCom(bool all, byte[] com, bool gall = true )
        {
            return send_matrix_select_src_req_com( all, com, gall );
        }

        public bool SendMatrixSelectStatReqCom( bool all, byte[] com, bool gall = true )
        {
            return send_matrix_select_stat_req_com( all, com, gall );
        }

        /// <summary>
        /// type is cast to int and num is forwarded unchanged.
        /// </summary>
        public bool SendMatrixSelectStatCom( bool all, ReturnSettingStatusType type, int num, byte[] com, bool gall = true )
        {
            return send_matrix_select_stat_com( all, (int)type, num, com, gall );
        }

        /// <summary>
        /// The aspect and letterbox senders take both a modifier and a ReturnSettingStatusType,
        /// each cast to int, plus one data byte.
        /// </summary>
        public bool SendMatrixAspectCom( bool all, CommandModifier mod, ReturnSettingStatusType type, byte data, byte[] com, bool gall = true )
        {
            return send_matrix_aspect_com( all, (int)mod, (int)type, data, com, gall );
        }

        public bool SendMatrixLetterBoxCom( bool all, CommandModifier mod, ReturnSettingStatusType type, byte data, byte[] com, bool gall = true )
        {
            return send_matrix_letterbox_com( all, (int)mod, (int)type, data, com, gall );
        }

        /// <summary>
        /// The black-level senders take a signed short data value instead of a byte, and com
        /// defaults to null so callers may omit it. The white, flare and detail value senders below
        /// require com to be written out, though null may still be passed.
        /// </summary>
        public bool SendBlackRCom( bool all, CommandModifier mod, short data, byte[] com = null, bool gall = true )
        {
            return send_black_R_com( all, (int)mod, data, com, gall );
        }

        public bool SendBlackGCom( bool all, CommandModifier mod, short data, byte[] com = null, bool gall = true )
        {
            return send_black_G_com( all, (int)mod, data, com, gall );
        }

        public bool SendBlackBCom( bool all, CommandModifier mod, short data, byte[] com = null, bool gall = true )
        {
            return send_black_B_com( all, (int)mod, data, com, gall );
        }

        public bool SendBlackMasterCom( bool all, CommandModifier mod, short data, byte[] com = null, bool gall = true )
        {
            return send_black_master_com( all, (int)mod, data, com, gall );
        }

        /// <summary>
        /// AutoSetupStatus is cast to byte. A member value above 255 would be truncated in the
        /// default unchecked context.
        /// </summary>
        public bool SendBlackABBCom( bool all, AutoSetupStatus stat, byte[] com, bool gall = true )
        {
            return send_black_abb_com( all, (byte)stat, com, gall );
        }

        /// <summary>
        /// The panel-clear senders take no arguments and forward none.
        /// </summary>
        public bool SendBlackPanelClearCom()
        {
            return send_black_panel_clear_com();
        }

        /// <summary>
        /// The white-level senders match the black-level shape (mod as int, short data) but have no
        /// default for com.
        /// </summary>
        public bool SendWhiteRCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_white_R_com( all, (int)mod, data, com, gall );
        }

        public bool SendWhiteGCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_white_G_com( all, (int)mod, data, com, gall );
        }

        public bool SendWhiteBCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_white_B_com( all, (int)mod, data, com, gall );
        }

        public bool SendWhiteMasterCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_white_master_com( all, (int)mod, data, com, gall );
        }

        /// <summary>
        /// The colour-temperature senders use the same short-valued shape as the white-level
        /// senders.
        /// </summary>
        public bool SendWhiteColortempBalanceCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_white_colortemp_balance_com( all, (int)mod, data, com, gall );
        }

        public bool SendWhiteColortempCTempCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_white_colortemp_ctemp_com( all, (int)mod, data, com, gall );
        }

        public bool SendWhiteColortempCTempDispCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_white_colortemp_ctemp_disp_com( all, (int)mod, data, com, gall );
        }

        /// <summary>
        /// Auto white balance takes an AutoSetupStatus cast to byte, like the black-balance sender
        /// above.
        /// </summary>
        public bool SendWhiteAWBCom( bool all, AutoSetupStatus stat, byte[] com, bool gall = true )
        {
            return send_white_awb_com( all, (byte)stat, com, gall );
        }

        /// <summary>
        /// The on/off senders such as ATW pass a bool with the int value of mod and take no com
        /// argument.
        /// </summary>
        public bool SendWhiteATWOnCom( bool all, CommandModifier mod, bool on_off, bool gall = true )
        {
            return send_white_atw_on_com( all, (int)mod, on_off, gall );
        }

        public bool SendWhitePanelClearCom()
        {
            return send_white_panel_clear_com();
        }

        public bool SendWhiteFiletabPanelClearCom()
        {
            return send_white_filetab_panel_clear_com();
        }

        /// <summary>
        /// The flare senders mirror the white-level shape for R, G, B and master.
        /// </summary>
        public bool SendFlareRCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_flare_R_com( all, (int)mod, data, com, gall );
        }

        public bool SendFlareGCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_flare_G_com( all, (int)mod, data, com, gall );
        }

        public bool SendFlareBCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_flare_B_com( all, (int)mod, data, com, gall );
        }

        public bool SendFlareMasterCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_flare_master_com( all, (int)mod, data, com, gall );
        }

        /// <summary>
        /// Flare on/off follows the bool on/off shape with mod.
        /// </summary>
        public bool SendFlareOnCom( bool all, CommandModifier mod, bool on_off, bool gall = true )
        {
            return send_flare_on_com( all, (int)mod, on_off, gall );
        }

        public bool SendFlarePanelClearCom()
        {
            return send_flare_panel_clear_com();
        }

        /// <summary>
        /// The detail on/off senders each pass a bool with the int value of mod and no com.
        /// </summary>
        public bool SendDetailOnCom( bool all, CommandModifier mod, bool on_off, bool gall = true )
        {
            return send_detail_on_com( all, (int)mod, on_off, gall );
        }

        public bool SendDetailLevelDepOnCom( bool all, CommandModifier mod, bool on_off, bool gall = true )
        {
            return send_detail_level_dep_on_com( all, (int)mod, on_off, gall );
        }
            
        public bool SendDetailKneeApertureOnCom( bool all, CommandModifier mod, bool on_off, bool gall = true )
        {
            return send_detail_knee_aperture_on_com( all, (int)mod, on_off, gall );
        }

        public bool SendDetailFineDetailOnCom( bool all, CommandModifier mod, bool on_off, bool gall = true )
        {
            return send_detail_fine_detail_on_com( all, (int)mod, on_off, gall );
        }

        /// <summary>
        /// The detail value senders take short data, cast mod to int and require com to be written
        /// out.
        /// </summary>
        public bool SendDetailLevelCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_detail_level_com( all, (int)mod, data, com, gall );
        }

        public bool SendDetailLimiterCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_detail_limiter_com( all, (int)mod, data, com, gall );
        }

        public bool SendDetailCrispeningCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_detail_crispening_com( all, (int)mod, data, com, gall );
        }

        public bool SendDetailLevelDepCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_detail_level_dep_com( all, (int)mod, data, com, gall );
        }

        public bool SendDetailHvRatioCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_detail_hv_ratio_com( all, (int)mod, data, com, gall );
        }

        public bool SendDetailFrequencyCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_detail_frequency_com( all, (int)mod, data, com, gall );
        }

        public bool SendDetailMixRatioCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_detail_mix_ratio_com( all, (int)mod, data, com, gall );
        }

        public bool SendDetailDetailCombCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_detail_detail_comb_com( all, (int)mod, data, com, gall );
        }

        public bool SendDetailWLimiterCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_detail_w_limiter_com( all, (int)mod, data, com, gall );
        }

        public bool SendDetailBLimiterCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_detail_b_limiter_com( all, (int)mod, data, com, gall );
        }

        public bool SendDetailFineCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_detail_fine_com( all, (int)mod, data, com, gall );
        }

        public bool SendDetailKneeApertureCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_detail_knee_aperture_com( all, (int)mod, data, com, gall );
        }

        /// <summary>
        /// Clears the detail panel values with no arguments, like the other panel-clear senders.
        /// </summary>
        public bool SendDetailPanelClearCom()
        {
            return send_detail_panel_clear_com();
        }

        /// <summary>
        /// The skin detail value senders come in three channel sets, 1 to 3, with identical
        /// parameter lists. Only the channel 1 level, phase, width, saturation and auto-hue senders
        /// give com a default of null.
        /// </summary>
        public bool SendSkindetail1LevelCom( bool all, CommandModifier mod, short data, byte[] com = null, bool gall = true )
        {
            return send_skindetail1_level_com( all, (int)mod, data, com, gall );
        }

        public bool SendSkindetail2LevelCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_skindetail2_level_com( all, (int)mod, data, com, gall );
        }

        public bool SendSkindetail3LevelCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_skindetail3_level_com( all, (int)mod, data, com, gall );
        }

        public bool SendSkindetail1PhaseCom( bool all, CommandModifier mod, short data, byte[] com = null, bool gall = true )
        {
            return send_skindetail1_phase_com( all, (int)mod, data, com, gall );
        }

        public bool SendSkindetail2PhaseCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_skindetail2_phase_com( all, (int)mod, data, com, gall );
        }

        public bool SendSkindetail3PhaseCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_skindetail3_phase_com( all, (int)mod, data, com, gall );
        }

        public bool SendSkindetail1WidthCom( bool all, CommandModifier mod, short data, byte[] com = null, bool gall = true )
        {
            return send_skindetail1_width_com( all, (int)mod, data, com, gall );
        }

        public bool SendSkindetail2WidthCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_skindetail2_width_com( all, (int)mod, data, com, gall );
        }

        public bool SendSkindetail3WidthCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_skindetail3_width_com( all, (int)mod, data, com, gall );
        }

        public bool SendSkindetail1SaturationCom( bool all, CommandModifier mod, short data, byte[] com = null, bool gall = true )
        {
            return send_skindetail1_saturation_com( all, (int)mod, data, com, gall );
        }

        public bool SendSkindetail2SaturationCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_skindetail2_saturation_com( all, (int)mod, data, com, gall );
        }

        public bool SendSkindetail3SaturationCom( bool all, CommandModifier mod, short data, byte[] com, bool gall = true )
        {
            return send_skindetail3_saturation_com( all, (int)mod, data, com, gall );
        }

        /// <summary>
        /// Auto hue takes an AutoSetupStatus cast to byte, one method per channel.
        /// </summary>
        public bool SendSkindetail1AutoHueChCom( bool all, AutoSetupStatus stat, byte[] com = null, bool gall = true )
        {
            return send_skindetail1_auto_hue_ch_com( all, (byte)stat, com, gall );
        }

        public bool SendSkindetail2AutoHueChCom( bool all, AutoSetupStatus stat, byte[] com, bool gall = true )
        {
            return send_skindetail2_auto_hue_ch_com( all, (byte)stat, com, gall );
        }

        public bool SendSkindetail3AutoHueChCom( bool all, AutoSetupStatus stat, byte[] com, bool gall = true )
        {
            return send_skindetail3_auto_hue_ch_com( all, (byte)stat, com, gall );
        }

        /// <summary>
        /// The gate on/off senders take no modifier, unlike the per-channel skin-detail on/off
        /// senders below, which also pass mod.
        /// </summary>
        public bool SendSkindetail1GateChOnCom( bool all, bool onoff, bool gall = true )
        {
            return send_skindetail1_gate_ch_on_com( all, onoff, gall );
        }

        public bool SendSkindetail2GateChOnCom( bool all, bool onoff, bool gall = true )
        {
            return send_skindetail2_gate_ch_on_com( all, onoff, gall );
        }

        public bool SendSkindetail3GateChOnCom( bool all, bool onoff, bool gall = true )
        {
            return send_skindetail3_gate_ch_on_com( all, onoff, gall );
        }

        /// <summary>
        /// The per-channel skin-detail on/off senders pass the int value of mod and a bool, one
        /// method per channel 1 to 3.
        /// </summary>
        public bool SendSkindetail1SkinDetailChOnCom( bool all, CommandModifier mod, bool on_off, bool gall = true )
        {
            return send_skindetail1_skin_detail_ch_on_com( all, (int)mod, on_off, gall );
        }

        public bool SendSkindetail2SkinDetailChOnCom( bool all, CommandModifier mod, bool on_off, bool gall = true )
        {
            return send_skindetail2_skin_detail_ch_on_com( all, (int)mod, on_off, gall );
        }

        public bool SendSkindetail3SkinDetailChOnCom( bool all, CommandModifier mod, bool on_off, bool gall = true )
        {
            return send_skindetail3_skin_detail_ch_on_com( all, (int)mod, on_off, gall );
        }

        /// <summary>
        /// A single skin-detail on/off sender, separate from the per-channel senders above; it
        /// takes the same mod and bool.
        /// </summary>
        public bool SendSkindetailSkinDetailOnCom( bool all, CommandModifier mod, bool on_off, bool gall = true )
        {
            return send_skindetail_skin_detail_on_com( all, (int)mod, on_off, gall );
        }
    }
}
