/*
 * Lets the user run white balance, black balance and auto level on one camera, and shows the
 * status of each. Initialize ties the panel to one camera index and removes earlier bindings. It
 * then binds each button's Style and its label's Content to that camera's status value through
 * converters. Each button's IsEnabled is bound to a MultiBinding over the connection, power,
 * reserve-panel, parallel and status values. A press, taken from Click or from mouse-down
 * depending on the app's trigger setting, reads the current status and sends reset, break or a
 * start sequence that may ask for confirmation in a modal dialog.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telririx.PcRcp;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpControls.RcpWindows;
using Telririx.RcpCommon.RcpResources;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_AutoSetup.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_AutoSetup : UserControl, PaintMenu_CommandPanelIF
    {
        public RcpPaintMenu_AutoSetup()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fixed name and id this panel reports through PaintMenu_CommandPanelIF.
        /// </summary>
        public string PanelName
        {
            get { return "Auto Setup"; }
        }


        public CommandPanelId PanelId
        {
            get { return CommandPanelId.PI_AUTO_SETUP; }
        }

        /// <summary>
        /// Empty, so ScanCommands returns a zero-length array rather than null.
        /// </summary>
        private CommandId[] m_scan_commands = {
                                            };

        public CommandId[] ScanCommands
        {
            get { return m_scan_commands; }
        }
        /// <summary>
        /// Every camera value and command goes through app.Cna. The cast expects the running
        /// Application to be this program's App.
        /// </summary>
        private App app = (App)App.Current;
        /// <summary>
        /// The value -1 means no camera has been chosen yet. AddBindingCollection and each Send
        /// method check for a non-negative index and do nothing otherwise, so presses before
        /// Initialize send nothing.
        /// </summary>
        private int m_panelcameraNo = -1;

        /// <summary>
        /// A negative index is ignored and leaves any earlier bindings in place. The index is used
        /// directly into CnaValueArray, so it must lie within that array's bounds. Bindings on the
        /// buttons are cleared before new ones are set, so calling again with another index moves
        /// those buttons to the new camera's values instead of stacking bindings.
        /// </summary>
        public void Initialize(int cam_no)
        {
            if (cam_no >= 0)
            {
                // Stored before any binding is built, because AddBindingCollection reads it to
                // pick the source object.
                m_panelcameraNo = cam_no;
                if(BindingOperations.IsDataBound(btnAWB, FrameworkElement.StyleProperty))
                {
                    BindingOperations.ClearBinding(btnAWB, FrameworkElement.StyleProperty);
                }
                if(BindingOperations.IsDataBound(btnAWB, Button.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnAWB, Button.IsEnabledProperty);
                }
                if(BindingOperations.IsDataBound(lblAWB, ContentControl.ContentProperty))
                {
                    BindingOperations.ClearBinding(lblAWB, ContentControl.ContentProperty);
                }
                if(BindingOperations.IsDataBound(btnABB, FrameworkElement.StyleProperty))
                {
                    BindingOperations.ClearBinding(btnABB, FrameworkElement.StyleProperty);
                }
                if(BindingOperations.IsDataBound(btnABB, Button.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnABB, Button.IsEnabledProperty);
                }
                if(BindingOperations.IsDataBound(lblABB, ContentControl.ContentProperty))
                {
                    BindingOperations.ClearBinding(lblABB, ContentControl.ContentProperty);
                }
                if(BindingOperations.IsDataBound(btnAutoLevel, FrameworkElement.StyleProperty))
                {
                    BindingOperations.ClearBinding(btnAutoLevel, FrameworkElement.StyleProperty);
                }
                if(BindingOperations.IsDataBound(btnAutoLevel, Button.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnAutoLevel, Button.IsEnabledProperty);
                }
                if(BindingOperations.IsDataBound(lblAutoLevel, Control.ForegroundProperty))
                {
                    BindingOperations.ClearBinding(lblAutoLevel, Control.ForegroundProperty);
                }

                //--------Button
                Binding ab = new Binding("WhiteAWB");
                // OneWay, because the status only flows from the camera value to the UI. The
                // converter turns the current WhiteAWB status into the button's style.
                ab.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ab.Mode = BindingMode.OneWay;
                ab.Converter = new CnaAutoSetupStatusValueToCustomButtonStyleConverter();
                BindingOperations.SetBinding(this.btnAWB, FrameworkElement.StyleProperty, ab);

                //IsEnabled
                MultiBinding mb = new MultiBinding();
                Collection<BindingBase> bindings = mb.Bindings;
                // Adds Connect, CameraPower, ReservePanelActive, Parallel and then WhiteAWB, in
                // that order. The multi-value converter receives the values in this order when it
                // decides whether the button can be pressed.
                AddBindingCollection(bindings, "WhiteAWB");
                mb.Converter = new AutoSetupEnableMultiValueConverter();
                mb.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(this.btnAWB, UIElement.IsEnabledProperty, mb);  
          

                //---------Label
                Binding aw = new Binding("WhiteAWB");
                aw.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                aw.Mode = BindingMode.OneWay;
                // A second converter turns the same status value into the label's content, so the
                // button style and the label change together when the status changes.
                aw.Converter = new CnaAutoSetupStatusValueToStringBrushConverter();
                BindingOperations.SetBinding(this.lblAWB, ContentControl.ContentProperty, aw);

                //--------Button
                Binding ba = new Binding("BlackABB");
                ba.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ba.Mode = BindingMode.OneWay;
                ba.Converter = new CnaAutoSetupStatusValueToCustomButtonStyleConverter();
                BindingOperations.SetBinding(this.btnABB, FrameworkElement.StyleProperty, ba);

                //IsEnabled
                MultiBinding mb2 = new MultiBinding();
                Collection<BindingBase> bindings2 = mb2.Bindings;
                // Same five-value layout as the white balance button, with BlackABB as the last
                // value.
                AddBindingCollection(bindings2, "BlackABB");
                mb2.Converter = new AutoSetupEnableMultiValueConverter();
                mb2.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(this.btnABB, UIElement.IsEnabledProperty, mb2);


                //---------Label
                Binding ab2 = new Binding("BlackABB");
                ab2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ab2.Mode = BindingMode.OneWay;
                ab2.Converter = new CnaAutoSetupStatusValueToStringBrushConverter();
                BindingOperations.SetBinding(this.lblABB, ContentControl.ContentProperty, ab2);

                //--------Button
                Binding bl = new Binding("ModeLevel");
                bl.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bl.Mode = BindingMode.OneWay;
                bl.Converter = new CnaAutoSetupStatusValueToCustomButtonStyleConverter();
                BindingOperations.SetBinding(this.btnAutoLevel, FrameworkElement.StyleProperty, bl);

                //IsEnabled
                MultiBinding mbl = new MultiBinding();
                Collection<BindingBase> bindingsl = mbl.Bindings;
                // Same five-value layout again, with ModeLevel as the last value.
                AddBindingCollection(bindingsl, "ModeLevel");
                mbl.Converter = new AutoSetupEnableMultiValueConverter();
                mbl.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(this.btnAutoLevel, UIElement.IsEnabledProperty, mbl);

                //---------Label
                Binding bm = new Binding("ModeLevel");
                bm.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bm.Mode = BindingMode.OneWay;
                bm.Converter = new CnaAutoSetupStatusValueToStringBrushConverter();
                BindingOperations.SetBinding(this.lblAutoLevel, ContentControl.ContentProperty, bm);

            }
        }
        /// <summary>
        /// Appends four bindings that all three buttons share, then one for the named status
        /// property, all taken from the current camera's value object. A null or empty name gives
        /// only the four. With no camera chosen nothing is added, and the MultiBinding is left with
        /// no bindings.
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                Binding ab = new Binding("Connect");
                ab.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ab.Mode = BindingMode.OneWay;
                bindings.Add(ab);

                Binding ac = new Binding("CameraPower");
                ac.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ac.Mode = BindingMode.OneWay;
                bindings.Add(ac);

                Binding ad = new Binding("ReservePanelActive");
                ad.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ad.Mode = BindingMode.OneWay;
                bindings.Add(ad);

                Binding ae = new Binding("Parallel");
                ae.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ae.Mode = BindingMode.OneWay;
                bindings.Add(ae);

                //PropertyName
                if (!String.IsNullOrEmpty(propertyName))
                {
                    Binding af = new Binding(propertyName);
                    af.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    af.Mode = BindingMode.OneWay;
                    bindings.Add(af);              
                }     
            }
        }
        /// <summary>
        /// For any one trigger setting, only this handler or the mouse-down handler acts, so a
        /// single press sends one command rather than two.
        /// </summary>
        private void btnAWB_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                SendAwb();
            }
        }

        /// <summary>
        /// Preview mouse-down runs on the press itself, before the button's Click, which by default
        /// comes on release.
        /// </summary>
        private void btnAWB_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                SendAwb();
            }
        }

        /// <summary>
        /// Toggles by the current status: AUTO_BREAK or AUTO_OK resets it (AUTO_RESET_STATUS),
        /// AUTO_EXECUTE or AUTO_STANDBY breaks it (AUTO_BREAK), and any other valid status starts
        /// a run. With no valid status it also starts a run.
        /// </summary>
        private void SendAwb()
        {
            if (0 <= m_panelcameraNo)
            {
                if (app.Cna.CnaValueArray[m_panelcameraNo].WhiteAWB.m_valid)
                {
                    switch (app.Cna.CnaValueArray[m_panelcameraNo].WhiteAWB.m_value)
                    {
                        case AutoSetupStatus.AUTO_BREAK:
                        case AutoSetupStatus.AUTO_OK:
                            // A finished or broken run is cleared to the reset status instead of
                            // starting again, so starting a new run takes another press once the
                            // status has changed.
                            app.Cna.SendWhiteAWBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_RESET_STATUS, null, false);
                            break;
                        case AutoSetupStatus.AUTO_EXECUTE:
                        case AutoSetupStatus.AUTO_STANDBY:
                            // A run that is waiting or in progress is broken off.
                            app.Cna.SendWhiteAWBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_BREAK, null, false);
                            break;
                        default:
                            SendStartAwb();
                            break;
                    }
                }
                else
                {
                    // A status not yet received as valid is treated like an idle one, so the press
                    // starts a run.
                    SendStartAwb();                
                }
            }
        }

        private void SendStartAwb()
        {
            // AUTO_START is sent before the confirmation dialog, so the camera is already started
            // while the dialog is open.
            app.Cna.SendWhiteAWBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_START, null, false);
            if (app.AutoSetupDialogShowing)
            {
                RcpCheckWindow rcpResultWindow = new RcpCheckWindow();
                rcpResultWindow.Owner = app.MainWindow;
                rcpResultWindow.ShowInTaskbar = false;
                rcpResultWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                // FindResource throws if the key is missing from the application's resources, and
                // the cast expects the resource to be a string.
                rcpResultWindow.MessageText = (string)Application.Current.FindResource("AutoSetupInquireMessage");
                rcpResultWindow.CheckBoxMessage = (string)Application.Current.FindResource("AutoSetupCheckBoxMessage");
                rcpResultWindow.CheckBoxIsChecked = false;
                // ShowDialog blocks here. OK sends AUTO_EXECUTE; Cancel or closing the dialog
                // resets the status (AUTO_RESET_STATUS). Ticking the box on OK hides the dialog for
                // later runs on all three auto setup kinds, because they share the flag.
                if (rcpResultWindow.ShowDialog() == true)
                {
                    // The check box only counts on OK. Cancelling leaves the flag unchanged,
                    // whatever the box shows.
                    app.AutoSetupDialogShowing = !rcpResultWindow.CheckBoxIsChecked;
                    app.Cna.SendWhiteAWBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_EXECUTE, null, false);
                }
                else
                {
                    app.Cna.SendWhiteAWBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_RESET_STATUS, null, false);               
                }
            }
            else
            {
                // With the dialog turned off, AUTO_START is followed at once by AUTO_EXECUTE.
                app.Cna.SendWhiteAWBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_EXECUTE, null, false);
            }            
        }

        /// <summary>
        /// Black balance uses the same split between Click and mouse-down as white balance.
        /// </summary>
        private void btnABB_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                SendAbb();
            }
        }

        private void btnABB_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                SendAbb();
            }
        }

        /// <summary>
        /// Picks the black balance command from BlackABB the same way SendAwb picks from WhiteAWB.
        /// It resets after BREAK or OK, and breaks during EXECUTE or STANDBY. Any other status, or
        /// one not marked valid, starts a run.
        /// </summary>
        private void SendAbb()
        {
            if (0 <= m_panelcameraNo)
            {
                
                if (app.Cna.CnaValueArray[m_panelcameraNo].BlackABB.m_valid)
                {
                    switch (app.Cna.CnaValueArray[m_panelcameraNo].BlackABB.m_value)
                    {
                        case AutoSetupStatus.AUTO_BREAK:
                        case AutoSetupStatus.AUTO_OK:
                            app.Cna.SendBlackABBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_RESET_STATUS, null, false);
                            break;
                        case AutoSetupStatus.AUTO_EXECUTE:
                        case AutoSetupStatus.AUTO_STANDBY:               
                            app.Cna.SendBlackABBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_BREAK, null, false);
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
        /// Same start, confirm, then execute or reset sequence as SendStartAwb, using the black
        /// balance command.
        /// </summary>
        private void SendStartAbb()
        {
            // As with white balance, the start goes out first. The dialog only chooses between
            // execute and reset.
            app.Cna.SendBlackABBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_START, null, false);
            if (app.AutoSetupDialogShowing)
            {
                RcpCheckWindow rcpResultWindow = new RcpCheckWindow();
                rcpResultWindow.Owner = app.MainWindow;
                rcpResultWindow.ShowInTaskbar = false;
                rcpResultWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                rcpResultWindow.MessageText = (string)Application.Current.FindResource("AutoSetupInquireMessage");
                rcpResultWindow.CheckBoxMessage = (string)Application.Current.FindResource("AutoSetupCheckBoxMessage");
                rcpResultWindow.CheckBoxIsChecked = false;
                // Only a result of true counts as OK. A false or null result from ShowDialog sends
                // the reset.
                if (rcpResultWindow.ShowDialog() == true)
                {
                    app.AutoSetupDialogShowing = !rcpResultWindow.CheckBoxIsChecked;
                    app.Cna.SendBlackABBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_EXECUTE, null, false);
                }
                else
                {
                    app.Cna.SendBlackABBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_RESET_STATUS, null, false);                
                }
            }
            else
            {
                app.Cna.SendBlackABBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_EXECUTE, null, false);
            }
        }


        /// <summary>
        /// Auto level uses the same split between Click and mouse-down.
        /// </summary>
        private void btnAutoLevel_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                SendAutoLevel();
            }
        }

        private void btnAutoLevel_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                SendAutoLevel();
            }
        }

        /// <summary>
        /// Same status switch as SendAwb, read from ModeLevel and sent with SendModeLevelCom.
        /// </summary>
        private void SendAutoLevel()
        {
            if (0 <= m_panelcameraNo)
            {

                if (app.Cna.CnaValueArray[m_panelcameraNo].ModeLevel.m_valid)
                {
                    switch (app.Cna.CnaValueArray[m_panelcameraNo].ModeLevel.m_value)
                    {
                        case AutoSetupStatus.AUTO_BREAK:
                        case AutoSetupStatus.AUTO_OK:
                            app.Cna.SendModeLevelCom(app.Cna.AllOn, AutoSetupStatus.AUTO_RESET_STATUS, null, false);
                            break;
                        case AutoSetupStatus.AUTO_EXECUTE:
                        case AutoSetupStatus.AUTO_STANDBY:
                            app.Cna.SendModeLevelCom(app.Cna.AllOn, AutoSetupStatus.AUTO_BREAK, null, false);
                            break;
                        default:
                            SendStartAutoLevel();
                            break;
                    }
                }
                else
                {
                    SendStartAutoLevel();
                }
            }
        }

        /// <summary>
        /// Same start, confirm, then execute or reset sequence as SendStartAwb, using the level
        /// command.
        /// </summary>
        private void SendStartAutoLevel()
        {
            // The start goes out before any confirmation, matching the two balance sequences.
            app.Cna.SendModeLevelCom(app.Cna.AllOn, AutoSetupStatus.AUTO_START, null, false);
            if (app.AutoSetupDialogShowing)
            {
                RcpCheckWindow rcpResultWindow = new RcpCheckWindow();
                rcpResultWindow.Owner = app.MainWindow;
                rcpResultWindow.ShowInTaskbar = false;
                rcpResultWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                rcpResultWindow.MessageText = (string)Application.Current.FindResource("AutoSetupInquireMessage");
                rcpResultWindow.CheckBoxMessage = (string)Application.Current.FindResource("AutoSetupCheckBoxMessage");
                rcpResultWindow.CheckBoxIsChecked = false;
                // Blocks until the dialog closes. The dialog is owned by the main window and
                // centred on it, so it stays in front of that window and is kept out of the
                // taskbar.
                if (rcpResultWindow.ShowDialog() == true)
                {
                    app.AutoSetupDialogShowing = !rcpResultWindow.CheckBoxIsChecked;
                    app.Cna.SendModeLevelCom(app.Cna.AllOn, AutoSetupStatus.AUTO_EXECUTE, null, false);
                }
                else
                {
                    app.Cna.SendModeLevelCom(app.Cna.AllOn, AutoSetupStatus.AUTO_RESET_STATUS, null, false);      
                }
            }
            else
            {
                app.Cna.SendModeLevelCom(app.Cna.AllOn, AutoSetupStatus.AUTO_EXECUTE, null, false);
            }
        }

    }
}
