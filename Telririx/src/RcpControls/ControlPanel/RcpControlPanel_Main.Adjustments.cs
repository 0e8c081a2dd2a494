/*
 * Turns presses and drags on the panel's adjustment buttons and sliders into camera commands sent
 * through app.Cna. The commands cover auto setup, gains, white and black levels, detail, filters
 * and iris. Each button has a Click handler and a PreviewMouseLeftButtonDown handler, and
 * app.ButtonTrigger decides which of the two acts, so one press sends its command once. Sliders
 * share one pattern: the press captures the mouse, each captured move and the release send an
 * absolute CM_ABS value computed by RcpWindow.GetSliderCommandData, and the release then frees the
 * capture. Relative steps go through the *_ChangeRel methods as CM_REL deltas, and resets go
 * through the *_Clear methods as CM_CLEAR. Toggles and the black auto setup read the last reported
 * state of the camera at m_panelcameraNo from app.Cna.CnaValueArray, and the iris slider also
 * keeps a grab offset in m_irisOffset and a cached thumb in m_thmIris.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;

using Telririx.Common.CnaClassLibrary;
using Telririx.PcRcp;

namespace Telririx.RcpControls.ControlPanel
{
    /// <summary>
    /// RcpControlPanel_Main.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpControlPanel_Main : System.Windows.Controls.UserControl
    {
        //---------------------------------------------
        //  Auto Setup
        //---------------------------------------------
        private void SendStartAwb()
        {
            // Sends the start request before any dialog is shown, so the cameras are already in
            // the start state while the user is asked to confirm; each path below then sends
            // exactly one follow-up, either execute or cancel.
            app.Cna.SendWhiteAWBCom(app.Cna.AllOn,
                                    AutoSetupStatus.AUTO_START,
                                    null,
                                    false);

            // When the "don't ask again" setting has been chosen, the confirmation is skipped and
            // the execute command follows the start immediately.
            if (app.AutoSetupDialogShowing)
            {
                // The confirmation window is modal, owned by the main window, centred on it and
                // kept out of the taskbar, so the user must answer it before the panel takes input
                // again.
                RcpControls.RcpWindows.RcpCheckWindow cwd = new RcpControls.RcpWindows.RcpCheckWindow();
                cwd.Owner = app.MainWindow;
                cwd.ShowInTaskbar = false;
                cwd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                cwd.MessageText = (String)Application.Current.FindResource("AutoSetupInquireMessage");
                cwd.CheckBoxMessage = (String)Application.Current.FindResource("AutoSetupCheckBoxMessage");
                // The box starts unticked every time the dialog opens, so it has to be ticked
                // again on a later confirmation to turn the dialog off.
                cwd.CheckBoxIsChecked = false;

                // ShowDialog returns a nullable bool, and only an explicit true counts as
                // confirmation; a false or null result goes to the AUTO_BREAK branch.
                if (cwd.ShowDialog() == true)
                {
                    // A ticked box stores false, so later runs skip the dialog. The setting is
                    // written only on confirmation, so cancelling leaves it as it was.
                    app.AutoSetupDialogShowing = !cwd.CheckBoxIsChecked;

                    app.Cna.SendWhiteAWBCom(app.Cna.AllOn,
                                            AutoSetupStatus.AUTO_EXECUTE,
                                            null,
                                            false);
                }
                else
                {
                    app.Cna.SendWhiteAWBCom(app.Cna.AllOn,
                                            AutoSetupStatus.AUTO_BREAK,
                                            null,
                                            false);
                }
            }
            else
            {
                app.Cna.SendWhiteAWBCom(app.Cna.AllOn,
                                        AutoSetupStatus.AUTO_EXECUTE,
                                        null,
                                        false);
            }
        }

        /// <summary>
        /// This handler is paired with btnABB_PreviewMouseLeftButtonDown. When app.ButtonTrigger is
        /// Click only this one acts, when it is Down only the other one does, and with any other
        /// trigger value neither sends anything.
        /// </summary>
        private void btnABB_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                SendAbb();
            }
        }

        /// <summary>
        /// The preview press acts as soon as the left button goes down. The event is not marked
        /// handled, so the button still receives the press afterwards.
        /// </summary>
        private void btnABB_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                SendAbb();
            }
        }

        /// <summary>
        /// Black auto setup steps on the status that the camera at m_panelcameraNo last reported.
        /// The commands themselves pass app.Cna.AllOn as their first argument, as the other auto
        /// setup commands do.
        /// </summary>
        private void SendAbb()
        {
            // With a negative m_panelcameraNo there is no status to read, and the method returns
            // without sending anything.
            if (0 <= m_panelcameraNo)
            {
                // When the stored status is not marked valid, its value is ignored and a new run
                // is started, just as in the default case of the switch.
                if (app.Cna.CnaValueArray[m_panelcameraNo].BlackABB.m_valid)
                {
                    // The button steps a state machine from the selected camera's reported status:
                    // a press while executing cancels, a press while waiting (AUTO_STANDBY) sends
                    // execute, and any other status starts a new run.
                    switch (app.Cna.CnaValueArray[m_panelcameraNo].BlackABB.m_value)
                    {
                        case AutoSetupStatus.AUTO_EXECUTE:
                            app.Cna.SendBlackABBCom(app.Cna.AllOn,
                                                    AutoSetupStatus.AUTO_BREAK,
                                                    null,
                                                    false);
                            break;
                        case AutoSetupStatus.AUTO_STANDBY:
                            app.Cna.SendBlackABBCom(app.Cna.AllOn,
                                                    AutoSetupStatus.AUTO_EXECUTE,
                                                    null,
                                                    false);
                            break;
                        default:
                            SendStartAbb();
                            break;
                    }
                }
                else
                {
                    SendStartAbb();
                }
            }
        }

        /// <summary>
        /// This runs the same start, confirm, then execute-or-break sequence as SendStartAwb, using
        /// the black commands. The AutoSetupDialogShowing setting is shared by both, so ticking the
        /// box in either dialog turns the dialog off for both auto setups.
        /// </summary>
        private void SendStartAbb()
        {
            // AUTO_START is sent before the dialog opens, so the run is already started while the
            // user decides.
            app.Cna.SendBlackABBCom(app.Cna.AllOn,
                                    AutoSetupStatus.AUTO_START,
                                    null,
                                    false);

            if (app.AutoSetupDialogShowing)
            {
                RcpControls.RcpWindows.RcpCheckWindow cwd = new RcpControls.RcpWindows.RcpCheckWindow();
                cwd.Owner = app.MainWindow;
                cwd.ShowInTaskbar = false;
                cwd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                cwd.MessageText = (String)Application.Current.FindResource("AutoSetupInquireMessage");
                cwd.CheckBoxMessage = (String)Application.Current.FindResource("AutoSetupCheckBoxMessage");
                cwd.CheckBoxIsChecked = false;

                // Only a result of true confirms. A false or null result sends AUTO_BREAK to end
                // the run started above.
                if (cwd.ShowDialog() == true)
                {
                    // Ticking the box here stores false, and later presses of either auto setup
                    // button then go straight from AUTO_START to AUTO_EXECUTE.
                    app.AutoSetupDialogShowing = !cwd.CheckBoxIsChecked;

                    app.Cna.SendBlackABBCom(app.Cna.AllOn,
                                            AutoSetupStatus.AUTO_EXECUTE,
                                            null,
                                            false);
                }
                else
                {
                    app.Cna.SendBlackABBCom(app.Cna.AllOn,
                                            AutoSetupStatus.AUTO_BREAK,
                                            null,
                                            false);
                }
            }
            else
            {
                // With the dialog turned off, execute follows start with nothing in between, so
                // the command sequence is AUTO_START then AUTO_EXECUTE.
                app.Cna.SendBlackABBCom(app.Cna.AllOn,
                                        AutoSetupStatus.AUTO_EXECUTE,
                                        null,
                                        false);
            }
        }

        //---------------------------------------------
        //  Master Gain
        //--------------------------------------------- 
        private void btnMasterGainUp_Click(object sender, RoutedEventArgs e)
        {
            // The gain buttons send fixed absolute values with CM_ABS rather than a step: 128 for
            // up and 64 for down. Repeated presses of the same button therefore resend the same
            // value instead of moving further.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                app.Cna.SendGainMasterCom(app.Cna.AllOn,
                                          CommandModifier.CM_ABS,
                                          (byte)128,
                                          null,
                                          false);
            }
        }

        /// <summary>
        /// This is the Down-trigger twin of btnMasterGainUp_Click. It sends the same 128 with
        /// CM_ABS, so the result does not depend on the trigger mode.
        /// </summary>
        private void btnMasterGainUp_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                app.Cna.SendGainMasterCom(app.Cna.AllOn,
                                          CommandModifier.CM_ABS,
                                          (byte)128,
                                          null,
                                          false);
            }
        }

        /// <summary>
        /// The down button sends the same gain command as the up pair, with the fixed value 64 in
        /// place of 128.
        /// </summary>
        private void btnMasterGainDown_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                app.Cna.SendGainMasterCom(app.Cna.AllOn,
                                          CommandModifier.CM_ABS,
                                          (byte)64,
                                          null,
                                          false);
            }
        }

        /// <summary>
        /// This is the Down-trigger twin of btnMasterGainDown_Click and sends the same 64.
        /// </summary>
        private void btnMasterGainDown_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                app.Cna.SendGainMasterCom(app.Cna.AllOn,
                                            CommandModifier.CM_ABS,
                                            (byte)64,
                                            null,
                                            false);
            }
        }

        //---------------------------------------------
        //  ATW
        //---------------------------------------------
        private void btnAtw_Click(object sender, RoutedEventArgs e)
        {
            // This is the Click-trigger entry to SendAtw; the press handler below covers the Down
            // trigger.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                SendAtw();
            }
        }

        private void btnAtw_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                SendAtw();
            }
        }

        /// <summary>
        /// SendAtw toggles ATW. With AllOn, the new state is computed here as the opposite of the
        /// selected camera's last report; for example, a reported true sends CM_ABS false. Without
        /// AllOn, the choice of state is not made here, and only a CM_REL command is sent.
        /// </summary>
        private void SendAtw()
        {
            if (app.Cna.AllOn)
            {
                // Nothing is sent when m_panelcameraNo is negative or the reported WhiteATWOn is
                // not valid, because there is no state to invert.
                if (0 <= this.m_panelcameraNo && app.Cna.CnaValueArray[this.m_panelcameraNo].WhiteATWOn.m_valid)
                {
                    // The last argument is true for ATW, whereas the 5600K and auto iris toggles
                    // pass false in the same position.
                    app.Cna.SendWhiteATWOnCom(true,
                                              CommandModifier.CM_ABS,
                                              !app.Cna.CnaValueArray[this.m_panelcameraNo].WhiteATWOn.m_value,
                                              true);
                }
            }
            else
            {
                // Without AllOn, a plain CM_REL with a placeholder value of false is sent instead
                // of an explicit value.
                app.Cna.SendWhiteATWOnCom(false,
                                          CommandModifier.CM_REL,
                                          false,
                                          true);
            }
        }

        //---------------------------------------------
        //  White(R)
        //---------------------------------------------
        private void WhiteRed_ChangeRel(short value)
        {
            // Relative change from a step control: CM_REL with a signed delta, whereas the slider
            // handlers send an absolute CM_ABS position.
            app.Cna.SendWhiteRCom(app.Cna.AllOn,
                                  CommandModifier.CM_REL,
                                  value,
                                  null,
                                  false);
        }

        /// <summary>
        /// This starts a drag of the white R slider. Capturing the mouse keeps the move and release
        /// handlers below receiving events even when the pointer leaves the slider, and their
        /// IsMouseCaptured check is what enables sending.
        /// </summary>
        private void sldWhiteRed_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                // マウスキャプチャ
                sldWhiteRed.CaptureMouse();

                // Marking the press handled stops it from being processed further, so the slider
                // does not also act on this press itself.
                e.Handled = true;
            }
            else
            {
                // A press whose button state is not Pressed is passed unhandled to the panel's own
                // base handler.
                base.OnPreviewMouseDown(e);
            }
        }

        private void sldWhiteRed_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The value is sent before ReleaseMouseCapture, so the release position becomes the
            // final value. After the capture is freed, the move handler's check fails and no more
            // commands go out.
            if (sldWhiteRed.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendWhiteRCom(app.Cna.AllOn,
                                      CommandModifier.CM_ABS,
                                      RcpWindow.GetSliderCommandData(sldWhiteRed, e, 19.0, 8),
                                      null,
                                      false);

                // マウスキャプチャ解除
                sldWhiteRed.ReleaseMouseCapture();

                e.Handled = true;
            }
            else
            {
                // A release without capture sends nothing and is left to the base handler.
                base.OnPreviewMouseUp(e);
            }
        }

        private void sldWhiteRed_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Every move during capture sends a command, so a drag produces a continuous stream of
            // CM_ABS messages; moves without capture fall through to default handling.
            if (sldWhiteRed.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendWhiteRCom(app.Cna.AllOn,
                                      CommandModifier.CM_ABS,
                                      RcpWindow.GetSliderCommandData(sldWhiteRed, e, 19.0, 8),
                                      null,
                                      false);
                // Marking each captured move handled keeps it from being processed further while
                // the drag lasts.
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseMove(e);
            }
        }

        //---------------------------------------------
        //  White(B)
        //---------------------------------------------
        private void WhiteBlue_ChangeRel(short value)
        {
            // This sends the same kind of signed CM_REL delta as WhiteRed_ChangeRel, through
            // SendWhiteBCom.
            app.Cna.SendWhiteBCom(app.Cna.AllOn,
                                  CommandModifier.CM_REL,
                                  value,
                                  null,
                                  false);
        }

        /// <summary>
        /// The white B slider uses the same capture-on-press pattern as the white R slider.
        /// </summary>
        private void sldWhiteBlue_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                // マウスキャプチャ
                sldWhiteBlue.CaptureMouse();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseDown(e);
            }
        }

        private void sldWhiteBlue_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The final B value is sent at the release point, and then the capture is freed so
            // that later moves stop sending.
            if (sldWhiteBlue.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendWhiteBCom(app.Cna.AllOn,
                                      CommandModifier.CM_ABS,
                                      RcpWindow.GetSliderCommandData(sldWhiteBlue, e, 19.0, 8),
                                      null,
                                      false);

                // マウスキャプチャ解除
                sldWhiteBlue.ReleaseMouseCapture();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseUp(e);
            }
        }

        private void sldWhiteBlue_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Only captured moves send. The GetSliderCommandData arguments 19.0 and 8 are the same
            // as for the white R slider, so both sliders turn a pointer position into a value the
            // same way.
            if (sldWhiteBlue.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendWhiteBCom(app.Cna.AllOn,
                                      CommandModifier.CM_ABS,
                                      RcpWindow.GetSliderCommandData(sldWhiteBlue, e, 19.0, 8),
                                      null,
                                      false);
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseMove(e);
            }
        }

        //---------------------------------------------
        //  Master White Gain
        //---------------------------------------------
        private void MasterWhiteGain_ChangeRel(short value)
        {
            // Master white gain uses SendGainMasterDbCom, not the fixed-value SendGainMasterCom
            // used by the master gain buttons above.
            app.Cna.SendGainMasterDbCom(app.Cna.AllOn,
                                        CommandModifier.CM_REL,
                                        value,
                                        null,
                                        false);
        }

        /// <summary>
        /// This capture starts a master white gain drag, following the same pattern as the other
        /// sliders.
        /// </summary>
        private void sldMasterWhiteGain_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                // マウスキャプチャ
                sldMasterWhiteGain.CaptureMouse();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseDown(e);
            }
        }

        private void sldMasterWhiteGain_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The release sends the final absolute value through the same dB command, before the
            // capture is freed.
            if (sldMasterWhiteGain.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendGainMasterDbCom(app.Cna.AllOn,
                                            CommandModifier.CM_ABS,
                                            RcpWindow.GetSliderCommandData(sldMasterWhiteGain, e, 19.0, 8),
                                            null,
                                            false);

                // マウスキャプチャ解除
                sldMasterWhiteGain.ReleaseMouseCapture();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseUp(e);
            }
        }

        private void sldMasterWhiteGain_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Each captured move sends a fresh CM_ABS value through SendGainMasterDbCom.
            if (sldMasterWhiteGain.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendGainMasterDbCom(app.Cna.AllOn,
                                            CommandModifier.CM_ABS,
                                            RcpWindow.GetSliderCommandData(sldMasterWhiteGain, e, 19.0, 8),
                                            null,
                                            false);
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseMove(e);
            }
        }

        //---------------------------------------------
        //  Black(R)
        //---------------------------------------------
        private void BlackRed_ChangeRel(short value)
        {
            // This sends a relative black R change as a CM_REL delta, mirroring the white
            // versions.
            app.Cna.SendBlackRCom(app.Cna.AllOn,
                                  CommandModifier.CM_REL,
                                  value,
                                  null,
                                  false);
        }

        /// <summary>
        /// The press captures the mouse for a black R drag.
        /// </summary>
        private void sldBlackRed_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                // マウスキャプチャ
                sldBlackRed.CaptureMouse();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseDown(e);
            }
        }

        private void sldBlackRed_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The release sends the final black R value and then frees the capture.
            if (sldBlackRed.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendBlackRCom(app.Cna.AllOn,
                                      CommandModifier.CM_ABS,
                                      RcpWindow.GetSliderCommandData(sldBlackRed, e, 19.0, 8),
                                      null,
                                      false);

                // マウスキャプチャ解除
                sldBlackRed.ReleaseMouseCapture();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseUp(e);
            }
        }

        private void sldBlackRed_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Each captured move sends the current black R position as CM_ABS.
            if (sldBlackRed.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendBlackRCom(app.Cna.AllOn,
                                      CommandModifier.CM_ABS,
                                      RcpWindow.GetSliderCommandData(sldBlackRed, e, 19.0, 8),
                                      null,
                                      false);
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseMove(e);
            }
        }

        //---------------------------------------------
        //  Black(B)
        //---------------------------------------------
        private void BlackBlue_ChangeRel(short value)
        {
            // This sends a relative black B change as a CM_REL delta, mirroring the white
            // versions.
            app.Cna.SendBlackBCom(app.Cna.AllOn,
                                  CommandModifier.CM_REL,
                                  value,
                                  null,
                                  false);
        }

        /// <summary>
        /// The press captures the mouse for a black B drag.
        /// </summary>
        private void sldBlackBlue_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                // マウスキャプチャ
                sldBlackBlue.CaptureMouse();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseDown(e);
            }
        }

        private void sldBlackBlue_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The release sends the final black B value and then frees the capture.
            if (sldBlackBlue.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendBlackBCom(app.Cna.AllOn,
                                      CommandModifier.CM_ABS,
                                      RcpWindow.GetSliderCommandData(sldBlackBlue, e, 19.0, 8),
                                      null,
                                      false);

                // マウスキャプチャ解除
                sldBlackBlue.ReleaseMouseCapture();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseUp(e);
            }
        }

        private void sldBlackBlue_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Each captured move sends the current black B position as CM_ABS.
            if (sldBlackBlue.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendBlackBCom(app.Cna.AllOn,
                                      CommandModifier.CM_ABS,
                                      RcpWindow.GetSliderCommandData(sldBlackBlue, e, 19.0, 8),
                                      null,
                                      false);
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseMove(e);
            }
        }

        //---------------------------------------------
        //  Detail
        //---------------------------------------------
        private void Detail_ChangeRel(short value)
        {
            // app.SDDetailControl picks which detail command is used. The same flag is checked in
            // the detail slider handlers and in Detail_Clear, so all three paths use the same
            // command.
            if (app.SDDetailControl)
            {
                app.Cna.SendSDDetailLevelCom(app.Cna.AllOn,
                                             CommandModifier.CM_REL,
                                             value,
                                             null,
                                             false);
            }
            else
            {
                app.Cna.SendDetailLevelCom(app.Cna.AllOn,
                                           CommandModifier.CM_REL,
                                           value,
                                           null,
                                           false);
            }
        }

        /// <summary>
        /// The press captures the mouse for a detail drag, as with the other sliders.
        /// </summary>
        private void sldDetail_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                // マウスキャプチャ
                sldDetail.CaptureMouse();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseDown(e);
            }
        }

        private void sldDetail_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (sldDetail.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                if (app.SDDetailControl)
                {
                    // The flag is read again on every event, so changing it during a drag switches
                    // the command from the next move on.
                    app.Cna.SendSDDetailLevelCom(app.Cna.AllOn,
                                                 CommandModifier.CM_ABS,
                                                 RcpWindow.GetSliderCommandData(sldDetail, e, 19.0, 8),
                                                 null,
                                                 false);
                }
                else
                {
                    app.Cna.SendDetailLevelCom(app.Cna.AllOn,
                                               CommandModifier.CM_ABS,
                                               RcpWindow.GetSliderCommandData(sldDetail, e, 19.0, 8),
                                               null,
                                               false);
                }

                // マウスキャプチャ解除
                sldDetail.ReleaseMouseCapture();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseUp(e);
            }
        }

        private void sldDetail_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (sldDetail.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                if (app.SDDetailControl)
                {
                    // Each captured move repeats the same flag check and then sends the current
                    // position as CM_ABS.
                    app.Cna.SendSDDetailLevelCom(app.Cna.AllOn,
                                                 CommandModifier.CM_ABS,
                                                 RcpWindow.GetSliderCommandData(sldDetail, e, 19.0, 8),
                                                 null,
                                                 false);
                }
                else
                {
                    app.Cna.SendDetailLevelCom(app.Cna.AllOn,
                                               CommandModifier.CM_ABS,
                                               RcpWindow.GetSliderCommandData(sldDetail, e, 19.0, 8),
                                               null,
                                               false);
                }
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseMove(e);
            }
        }

        //---------------------------------------------
        //  5600K
        //---------------------------------------------
        private void btn5600k_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                Send5600K();
            }
        }

        private void btn5600k_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                Send5600K();
            }
        }

        /// <summary>
        /// This toggles 5600K using the same rule as SendAtw: with AllOn, the opposite of the
        /// reported Filter5600KOn is sent as CM_ABS. Without AllOn, a CM_REL command carrying false
        /// is sent.
        /// </summary>
        private void Send5600K()
        {
            if (app.Cna.AllOn)
            {
                // Nothing is sent when m_panelcameraNo is negative or the reported state is not
                // valid, because there is nothing to invert.
                if (0 <= this.m_panelcameraNo && app.Cna.CnaValueArray[this.m_panelcameraNo].Filter5600KOn.m_valid)
                {
                    app.Cna.SendFilter5600kOnCom(true,
                                                 CommandModifier.CM_ABS,
                                                 !app.Cna.CnaValueArray[this.m_panelcameraNo].Filter5600KOn.m_value,
                                                 false);
                }
            }
            else
            {
                app.Cna.SendFilter5600kOnCom(false,
                                             CommandModifier.CM_REL,
                                             false,
                                             false);
            }
        }

        //---------------------------------------------
        //  CC
        //---------------------------------------------
        private void btnCcUp_Click(object sender, RoutedEventArgs e)
        {
            // The CC buttons pass fixed values to SendCC: 128 for up and 64 for down.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                SendCC(128);
            }
        }

        private void btnCcUp_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                SendCC(128);
            }
        }

        private void btnCcDown_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                SendCC(64);
            }
        }

        private void btnCcDown_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                SendCC(64);
            }
        }

        private void SendCC(byte data)
        {
            // When FilterCtrlOn is not valid or is reported on, a CM_ABS false is sent first, so
            // the CC value follows it. For example, a valid false report gives one command, while
            // a valid true report gives two.
            if (!app.Cna.CnaValueArray[m_panelcameraNo].FilterCtrlOn.m_valid || app.Cna.CnaValueArray[m_panelcameraNo].FilterCtrlOn.m_value)
            {
                app.Cna.SendFilterCtrlOnCom(false, CommandModifier.CM_ABS, false, false);
            }
            // Both filter commands pass false as the first argument instead of app.Cna.AllOn.
            app.Cna.SendFilterCcCom(false,
                                    CommandModifier.CM_ABS,
                                    data,
                                    null,
                                    false);
        }

        //---------------------------------------------
        //  AUTO IRIS
        //---------------------------------------------
        private void btnAutoIris_Click(object sender, RoutedEventArgs e)
        {
            // This is the Click-trigger entry to SendAutoIris; the press handler below covers the
            // Down trigger.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                SendAutoIris();
            }
        }

        private void btnAutoIris_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                SendAutoIris();
            }
        }

        /// <summary>
        /// This uses the same toggle rule as SendAtw and Send5600K, applied to AutoIrisOn; for
        /// example, a reported false sends true with CM_ABS.
        /// </summary>
        private void SendAutoIris()
        {
            if (app.Cna.AllOn)
            {
                // Nothing is sent for a negative m_panelcameraNo or when the AutoIrisOn report is
                // not valid.
                if (0 <= this.m_panelcameraNo && app.Cna.CnaValueArray[this.m_panelcameraNo].AutoIrisOn.m_valid)
                {
                    app.Cna.SendIrisAutoIrisOnCom(true,
                                                  CommandModifier.CM_ABS,
                                                  !app.Cna.CnaValueArray[this.m_panelcameraNo].AutoIrisOn.m_value,
                                                  false);
                }
            }
            else
            {
                app.Cna.SendIrisAutoIrisOnCom(false,
                                              CommandModifier.CM_REL,
                                              false,
                                              false);
            }
        }

        //---------------------------------------------
        //  Iris
        //---------------------------------------------
        private void Iris_ChangeRel(short value)
        {
            // This sends a relative iris change as a CM_REL delta, with app.Cna.AllOn as the first
            // argument.
            app.Cna.SendIrisCom(app.Cna.AllOn,
                                CommandModifier.CM_REL,
                                value,
                                null,
                                false);
        }

        /// <summary>
        /// This starts an iris drag and records an offset that the move and release handlers pass
        /// on to GetSliderCommandData.
        /// </summary>
        private void sldIris_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                // The offset is reset first, so a press outside the thumb, or a press when no
                // thumb is found, uses an offset of 0.0.
                m_irisOffset = 0.0;
                // The thumb is looked up in the slider once and kept in m_thmIris for later
                // presses. If it is not found, the lookup is repeated on the next press.
                if (m_thmIris == null)
                {
                    m_thmIris = Util.FindChild<Thumb>(sldIris, true);
                }
                if (m_thmIris != null)
                {
                    Point pos = e.GetPosition(m_thmIris);
                    // Only a press inside the thumb's height counts; a press elsewhere on the
                    // slider leaves the offset at 0.0.
                    if (0.0 <= pos.Y && pos.Y < m_thmIris.RenderSize.Height)
                    {
                        // The offset is the press's distance from the thumb's centre plus 5.0. For
                        // a thumb 20 high pressed at Y 4, that is 4 - 10 + 5 = -1.
                        m_irisOffset = pos.Y - (m_thmIris.RenderSize.Height / 2.0) + 5.0;
                    }
                }

                // マウスキャプチャ
                sldIris.CaptureMouse();

                // Handling the press stops the slider from acting on it, as with the other
                // sliders.
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseDown(e);
            }
        }

        private void sldIris_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The iris uses the five-argument GetSliderCommandData, passing m_irisOffset, 115.0
            // and 52.0, unlike the 19.0 and 8 used by the other sliders.
            if (sldIris.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendIrisCom(app.Cna.AllOn,
                                    CommandModifier.CM_ABS,
                                    RcpWindow.GetSliderCommandData(sldIris, e, m_irisOffset, 115.0, 52.0),
                                    null,
                                    false);

                // マウスキャプチャ解除
                sldIris.ReleaseMouseCapture();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseUp(e);
            }
        }

        private void sldIris_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Every captured move uses the offset stored at press time, which stays fixed for the
            // whole drag.
            if (sldIris.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendIrisCom(app.Cna.AllOn,
                                    CommandModifier.CM_ABS,
                                    RcpWindow.GetSliderCommandData(sldIris, e, m_irisOffset, 115.0, 52.0),
                                    null,
                                    false);

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseMove(e);
            }
        }

        /// <summary>
        /// This sends a relative master black change as a CM_REL delta through SendBlackMasterCom,
        /// the same command the master black slider below uses.
        /// </summary>
        private void MasterBlack_ChangeRel(short value)
        {
            app.Cna.SendBlackMasterCom(app.Cna.AllOn,
                                       CommandModifier.CM_REL,
                                       value,
                                       null,
                                       false);
        }

        //---------------------------------------------
        //  Master Black
        //---------------------------------------------
        private void sldMasterBlack_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The press captures the mouse for a master black drag.
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                // マウスキャプチャ
                sldMasterBlack.CaptureMouse();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseDown(e);
            }
        }

        private void sldMasterBlack_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The release sends the final master black value and then frees the capture.
            if (sldMasterBlack.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendBlackMasterCom(app.Cna.AllOn,
                                           CommandModifier.CM_ABS,
                                           RcpWindow.GetSliderCommandData(sldMasterBlack, e, 19.0, 8),
                                           null,
                                           false);

                // マウスキャプチャ解除
                sldMasterBlack.ReleaseMouseCapture();

                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseUp(e);
            }
        }

        private void sldMasterBlack_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Each captured move sends the current master black position as CM_ABS.
            if (sldMasterBlack.IsMouseCaptured == true)
            {
                // CCU制御情報（PC --> HD）（マウスドラッグ）
                app.Cna.SendBlackMasterCom(app.Cna.AllOn,
                                           CommandModifier.CM_ABS,
                                           RcpWindow.GetSliderCommandData(sldMasterBlack, e, 19.0, 8),
                                           null,
                                           false);
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseMove(e);
            }
        }

        //---------------------------------------------
        // CLEAR
        //--------------------------------------------- 
        private void WhiteR_Clear()
        {
            // The Clear commands always pass false for the first argument and true for the last,
            // whatever AllOn is set to, unlike the CM_REL paths; the value 0 goes with the CM_CLEAR
            // modifier.
            app.Cna.SendWhiteRCom(false,
                                  CommandModifier.CM_CLEAR,
                                  0,
                                  null,
                                  true);
        }

        /// <summary>
        /// This clears white B with the same fixed arguments as WhiteR_Clear.
        /// </summary>
        private void WhiteB_Clear()
        {
            app.Cna.SendWhiteBCom(false,
                                  CommandModifier.CM_CLEAR,
                                  0,
                                  null,
                                  true);
        }

        /// <summary>
        /// This clears black R with the same fixed arguments as the white clears.
        /// </summary>
        private void BlackR_Clear()
        {
            app.Cna.SendBlackRCom(false,
                                  CommandModifier.CM_CLEAR,
                                  0,
                                  null,
                                  true);
        }

        /// <summary>
        /// This clears black B with the same fixed arguments.
        /// </summary>
        private void BlackB_Clear()
        {
            app.Cna.SendBlackBCom(false,
                                  CommandModifier.CM_CLEAR,
                                  0,
                                  null,
                                  true);
        }

        /// <summary>
        /// This clears the master white gain through the dB command, the same command its slider
        /// uses.
        /// </summary>
        private void MasterWhiteGain_Clear()
        {
            app.Cna.SendGainMasterDbCom(false,
                                        CommandModifier.CM_CLEAR,
                                        0,
                                        null,
                                        true);
        }

        /// <summary>
        /// This clears master black through SendBlackMasterCom.
        /// </summary>
        private void MasterBlack_Clear()
        {
            app.Cna.SendBlackMasterCom(false,
                                       CommandModifier.CM_CLEAR,
                                       0,
                                       null,
                                       true);
        }

        private void Detail_Clear()
        {
            // This makes the same app.SDDetailControl choice as the detail slider and
            // Detail_ChangeRel, so the clear goes to the command currently in use.
            if (app.SDDetailControl)
            {
                app.Cna.SendSDDetailLevelCom(false,
                                             CommandModifier.CM_CLEAR,
                                             0,
                                             null,
                                             true);
            }
            else
            {
                app.Cna.SendDetailLevelCom(false,
                                           CommandModifier.CM_CLEAR,
                                           0,
                                           null,
                                           true);
            }
        }

        /// <summary>
        /// This clears the iris; unlike the iris slider, it involves no offset or thumb state.
        /// </summary>
        private void Iris_Clear()
        {
            app.Cna.SendIrisCom(false,
                                CommandModifier.CM_CLEAR,
                                0,
                                null,
                                true);
        }
    }
}
