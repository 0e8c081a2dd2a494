/*
 * Hosts a control-panel tab and a paint-menu tab, each holding one panel per camera (or a single
 * panel numbered 0 in CCP mode). A DispatcherTimer keeps polling the camera library with a command
 * set taken from the visible tab. Dependency properties bound to the per-camera values drive the
 * call sound, camera selection and the sending of the reserved active state. The constructor
 * builds both tabs, restores the saved tab, sets the bindings and then starts scanning. A tab
 * change stops the scan, builds the new tab if needed, and restarts the scan with that tab's
 * commands. Closing and the menu commands write window and settings state back to App.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;

using Telririx.Common;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon;

using System.Linq;
using Telririx.RcpCommon.RcpResources;
using Telririx.RcpControls.RcpWindows;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpControls.ControlPanel;
using Telririx.RcpControls.PaintMenu;

namespace Telririx.PcRcp
{
    public partial class RcpWindow : INotifyPropertyChanged
    {
        #region send command from command binding

        /// <summary>
        /// Registered under the name "Call" although the field says AnyoneCall. The constructor
        /// binds it to every camera's Call through a MultiBinding. Each change runs
        /// OnAnyoneCallChanged, which plays or stops the call sound.
        /// </summary>
        public static readonly DependencyProperty AnyoneCallProperty = DependencyProperty.Register("Call", typeof(bool), typeof(RcpWindow), new FrameworkPropertyMetadata(false, OnAnyoneCallChanged));
        /// <summary>
        /// The constructor binds this to every camera's Connect through a MultiBinding. When it
        /// turns true, OnAnyoneConnectChanged may send a camera select.
        /// </summary>
        public static readonly DependencyProperty AnyoneConnectProperty = DependencyProperty.Register("AnyoneConnect", typeof(bool), typeof(RcpWindow), new FrameworkPropertyMetadata(false, OnAnyoneConnectChanged));
        /// <summary>
        /// The default is true, so a binding that first yields true raises no callback.
        /// OnConnectChanged only runs when the saved camera's Connect actually changes value.
        /// </summary>
        public static readonly DependencyProperty ConnectProperty = DependencyProperty.Register("Connect", typeof(bool), typeof(RcpWindow), new FrameworkPropertyMetadata(true, OnConnectChanged));

        #endregion

        #region INotifyPropertyChanged members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name. When no handler is attached it does nothing.
        /// </summary>
        private void NotifyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion

        #region window initialize

        /// <summary>
        /// Order matters here: panels are created first, because GetRcpCameraScanCommand, called
        /// from StartRcpCameraScanTimer at the end, reads the first panel of the selected tab.
        /// </summary>
        public RcpWindow()
        {
            InitializeComponent();

            App app = App.Current as App;

            this.InitializeControlPanel();
            this.InitializePaintMenu();

            // The saved tab index is used only when it is in range. For example, with 2 tabs a
            // saved index of 5 or -1 selects tab 0.
            if (0 <= app.MainTabSelectIndex && app.MainTabSelectIndex < this.rcpTabControl.Items.Count)
            {
                this.rcpTabControl.SelectedIndex = app.MainTabSelectIndex;
            }
            else
            {
                this.rcpTabControl.SelectedIndex = 0;
            }

            // One child Binding per CnaValue, so the converter receives one Call value per camera.
            // Its result becomes AnyoneCallProperty.
            MultiBinding callBinding = new MultiBinding();
            foreach (CnaValue cnaValue in app.Cna.CnaValueArray)
            {
                Binding binding = new Binding("Call");
                binding.Source = cnaValue;
                binding.Mode = BindingMode.OneWay;
                callBinding.Bindings.Add(binding);
            }
            callBinding.Converter = new CallSoundMultiValueConverter();
            callBinding.Mode = BindingMode.OneWay;
            BindingOperations.SetBinding(this, RcpWindow.AnyoneCallProperty, callBinding);

            // Built the same way as the call binding but over each camera's Connect, feeding
            // AnyoneConnectProperty through AnyoneConnectMultiValueConverter.
            MultiBinding connectBinding = new MultiBinding();
            foreach (CnaValue cnaValue in app.Cna.CnaValueArray)
            {
                Binding binding = new Binding("Connect");
                binding.Source = cnaValue;
                binding.Mode = BindingMode.OneWay;
                connectBinding.Bindings.Add(binding);
            }
            connectBinding.Converter = new AnyoneConnectMultiValueConverter();
            connectBinding.Mode = BindingMode.OneWay;
            BindingOperations.SetBinding(this, RcpWindow.AnyoneConnectProperty, connectBinding);

            // The saved camera's own Connect. A change runs OnConnectChanged, which sends the
            // reserved active state once that camera is connected and selected.
            Binding cameraConnectBinding = new Binding("Connect");
            // Requires app.RcpCameraNo to be a valid index into CnaValueArray; otherwise this
            // indexing throws during construction.
            cameraConnectBinding.Source = app.Cna.CnaValueArray[app.RcpCameraNo];
            cameraConnectBinding.Mode = BindingMode.OneWay;
            BindingOperations.SetBinding(this, RcpWindow.ConnectProperty, cameraConnectBinding);

            // Started last so the first scan pass already sees the restored tab and its panels.
            this.StartRcpCameraScanTimer();
        }

        /// <summary>
        /// False while rcpTabControl is still null, and false whenever a tab other than
        /// tabControlPanel is selected.
        /// </summary>
        private bool IsControlPanelMode
        {
            get { return (this.rcpTabControl != null && this.rcpTabControl.SelectedItem == this.tabControlPanel); }
        }

        private bool IsControlPanelInitialized { get; set; }

        /// <summary>
        /// Runs at most once, guarded by IsControlPanelInitialized. In CCP mode it makes one panel
        /// numbered 0. Otherwise it makes one panel per camera numbered from 1: CameraCount 3 gives
        /// panels 1, 2 and 3, and CameraCount 0 gives none.
        /// </summary>
        private void InitializeControlPanel()
        {
            if (this.IsControlPanelInitialized)
            {
                return;
            }

            App app = App.Current as App;

            if (app.CnsMode == CnsConnectionSetting.CCP)
            {
                RcpControlPanel_Main rcpControlPanel = new RcpControlPanel_Main(0);
                rcpControlPanel.Margin = new Thickness(3, 0, 0, 0);
                this.m_listRcpControlPanel.Add(rcpControlPanel);
            }
            else
            {
                for (int i = 0; i < app.CameraCount; i++)
                {
                    RcpControlPanel_Main rcpControlPanel = new RcpControlPanel_Main(i + 1);
                    rcpControlPanel.Margin = new Thickness(3, 0, 0, 0);
                    this.m_listRcpControlPanel.Add(rcpControlPanel);
                }
            }

            // Panels appear in the stack panel in list order, which is camera order.
            foreach (RcpControlPanel_Main rcpControlPanel in this.m_listRcpControlPanel)
            {
                this.spControlPanel.Children.Add(rcpControlPanel);
            }

            // Set only after the panels are added, so the later calls from TabSelectionChanged
            // return early and build no duplicates.
            this.IsControlPanelInitialized = true;
        }

        private bool IsPaintMenuMode
        {
            get { return (this.rcpTabControl != null && this.rcpTabControl.SelectedItem == this.tabPaintMenu); }
        }

        private bool IsPaintMenuInitialized { get; set; }

        /// <summary>
        /// Mirrors InitializeControlPanel for the paint menu: one panel numbered 0 in CCP mode,
        /// otherwise panels numbered 1 to CameraCount. It also runs only once.
        /// </summary>
        private void InitializePaintMenu()
        {
            if (this.IsPaintMenuInitialized)
            {
                return;
            }

            App app = App.Current as App;

            if (app.CnsMode == CnsConnectionSetting.CCP)
            {
                RcpPaintMenu_Main rcpPaintMenu = new RcpPaintMenu_Main(0);
                rcpPaintMenu.Margin = new Thickness(3, 0, 0, 0);
                this.m_listRcpPaintMenu.Add(rcpPaintMenu);
            }
            else
            {
                for (int i = 0; i < app.CameraCount; i++)
                {
                    RcpPaintMenu_Main rcpPaintMenu = new RcpPaintMenu_Main(i + 1);
                    rcpPaintMenu.Margin = new Thickness(3, 0, 0, 0);
                    this.m_listRcpPaintMenu.Add(rcpPaintMenu);
                }
            }

            foreach (RcpPaintMenu_Main rcpPaintMenu in this.m_listRcpPaintMenu)
            {
                this.spPaintMenu.Children.Add(rcpPaintMenu);
            }

            this.IsPaintMenuInitialized = true;
        }

        /// <summary>
        /// Write-only setters that map saved integer layout values onto Left, Top, Width and
        /// Height.
        /// </summary>
        public int WindowPosX
        {
            set
            {
                this.Left = value;
            }
        }

        public int WindowPosY
        {
            set
            {
                this.Top = value;
            }
        }

        public int WindowSizeW
        {
            set
            {
                this.Width = value;
            }
        }

        public int WindowSizeH
        {
            set
            {
                this.Height = value;
            }
        }

        #endregion

        #region rcp camera scan

        /// <summary>
        /// These lists own the panels shown in each tab. Index 0 of each list supplies the tab's
        /// extra scan commands.
        /// </summary>
        private List<RcpControlPanel_Main> m_listRcpControlPanel = new List<RcpControlPanel_Main>();
        private List<RcpPaintMenu_Main> m_listRcpPaintMenu = new List<RcpPaintMenu_Main>();

        /// <summary>
        /// Created on the first start and reused afterwards. The Tick handler is attached only
        /// once, at creation.
        /// </summary>
        private DispatcherTimer m_rcpCameraScanTimer;

        /// <summary>
        /// Base commands that are scanned whichever tab is shown.
        /// </summary>
        private CommandId[] m_scan_commands = new CommandId[]
        {
            CommandId.IPPC_OBJECT,
            CommandId.AST_REC,
        };

        /// <summary>
        /// Cleared by stop and set by start. The tick checks it both before and after its blocking
        /// work, so a cleared flag prevents the timer from being re-armed.
        /// </summary>
        private bool RcpCameraScanning { get; set; }

        public bool IsEnableRcpCameraScanTimer
        {
            get
            {
                return ((this.m_rcpCameraScanTimer != null) && (this.m_rcpCameraScanTimer.IsEnabled));
            }
        }

        /// <summary>
        /// Returns true only when the timer was enabled at the time of the call. Inside a tick the
        /// timer is already stopped, so a call made then returns false.
        /// </summary>
        public bool StopRcpCameraScanTimer()
        {
            bool isRunning = false;

            if (this.IsEnableRcpCameraScanTimer)
            {
                this.m_rcpCameraScanTimer.Stop();
                this.RcpCameraScanning = false;
                isRunning = true;
            }

            return isRunning;
        }

        /// <summary>
        /// Restarts scanning from the beginning. It stops a running timer, rebuilds the command set
        /// from the current tab, resets the scan position to 0 in Tag, and schedules the first tick
        /// after 100 ms.
        /// </summary>
        public void StartRcpCameraScanTimer()
        {
            if (this.m_rcpCameraScanTimer == null)
            {
                this.m_rcpCameraScanTimer = new DispatcherTimer();
                this.m_rcpCameraScanTimer.Tick += this.RcpCameraScanTimer_Tick;
            }
            else
            {
                if (this.IsEnableRcpCameraScanTimer)
                {
                    this.m_rcpCameraScanTimer.Stop();
                    this.RcpCameraScanning = false;
                }
            }

            CommandId[] rcpCameraScanCommands = this.GetRcpCameraScanCommand();

            this.RcpCameraScanning = true;
            // Tag carries the scan state between ticks: element 0 is the int position and element
            // 1 is the CommandId array.
            this.m_rcpCameraScanTimer.Tag = new object[] { 0, rcpCameraScanCommands };
            this.m_rcpCameraScanTimer.Interval = TimeSpan.FromMilliseconds(100);
            this.m_rcpCameraScanTimer.Start();
        }

        /// <summary>
        /// Works as a one-shot timer that is re-armed each time: it stops itself on entry and
        /// starts again at the end. Ticks therefore never overlap, and each tick can pick its own
        /// delay.
        /// </summary>
        private void RcpCameraScanTimer_Tick(object sender, EventArgs e)
        {
            DispatcherTimer timer = sender as DispatcherTimer;
            timer.Stop();

            if (this.RcpCameraScanning == false)
            {
                return;
            }

            App app = App.Current as App;

            bool isCcp = (app.CnsMode == CnsConnectionSetting.CCP);

            object[] tag = timer.Tag as object[];

            int scanNo = (int)tag[0];
            CommandId[] scanCommands = tag[1] as CommandId[];

            // Position 0 marks the start of a pass. The camera power state is requested first, and
            // in CCP mode the CCU and CHU camera numbers as well. Each request is followed by
            // Thread.Sleep, which blocks the UI thread for that wait.
            if (scanNo == 0)
            {
                app.Cna.SendCamPwCtrlCom(isCcp, CommandModifier.CM_GET, 0, 0, null, true);
                Thread.Sleep(Cnalib.CAMPW_REPLY_WAIT_TIME);

                if (app.CnsMode == CnsConnectionSetting.CCP)
                {
                    app.Cna.SendCcuCameraNumberReqCom(false, null, true);
                    Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);

                    app.Cna.SendChuCameraNumberReqCom(false, null, true);
                    Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                }
            }

            int interval = 100;

            // CameraScan advances scanNo through ref. A true result ends the pass: the position
            // goes back to 0 and the next tick waits 2000 ms instead of 100 ms. Ticks therefore
            // run 100 ms apart until the pass ends, then pause for 2 s, and the next pass resends
            // the power and camera-number requests.
            if ((scanCommands != null) && (scanCommands.Count() > 0))
            {
                if (app.Cna.CameraScan(ref scanNo, scanCommands, null, isCcp))
                {
                    scanNo = 0;
                    interval = 2000;
                }
            }

            if (this.RcpCameraScanning == false)
            {
                return;
            }

            // The same array is written back, so the next tick continues from the updated
            // position.
            tag[0] = scanNo;
            tag[1] = scanCommands;
            timer.Tag = tag;

            timer.Interval = TimeSpan.FromMilliseconds(interval);
            timer.Start();
        }

        /// <summary>
        /// Builds the scan set from the base commands plus the ScanCommands of the first panel in
        /// the selected tab. Only that first panel is read. When neither tab is selected, only the
        /// base commands are used. Sorting followed by Distinct gives an ascending list without
        /// repeats: base {IPPC_OBJECT, AST_REC} plus a panel list containing AST_REC yields AST_REC
        /// once.
        /// </summary>
        private CommandId[] GetRcpCameraScanCommand()
        {
            List<CommandId> commands = new List<CommandId>();

            commands.AddRange(this.m_scan_commands);

            if (this.IsControlPanelMode)
            {
                if (this.m_listRcpControlPanel != null && this.m_listRcpControlPanel.Count > 0)
                {
                    commands.AddRange(this.m_listRcpControlPanel[0].ScanCommands);
                }
            }
            else if (this.IsPaintMenuMode)
            {
                if (this.m_listRcpPaintMenu != null && this.m_listRcpPaintMenu.Count > 0)
                {
                    commands.AddRange(this.m_listRcpPaintMenu[0].ScanCommands);
                }
            }

            if (commands != null)
            {
                commands.Sort();

                return commands.Distinct().ToArray<CommandId>();
            }

            return null;
        }

        #endregion

        #region binding method

        /// <summary>
        /// Reads the new value from the property, not from args. Nothing is played or stopped while
        /// CallSoundOn is false. When true, a value of true plays CallSoundList[CallSoundSelect -
        /// 1] on channel 0, so a selection of 1 plays the first entry. A value of false stops
        /// channel 0.
        /// </summary>
        private static void OnAnyoneCallChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpWindow window = obj as RcpWindow;
            bool value = (bool)obj.GetValue(RcpWindow.AnyoneCallProperty);

            App app = App.Current as App;

            if (app.CallSoundOn)
            {
                if (value == true)
                {
                    app.PlaySound(0, app.CallSoundList[app.CallSoundSelect - 1]);
                }
                else
                {
                    app.StopSound(0);
                }
            }
        }

        /// <summary>
        /// Acts only when the value turns true. If RcpCameraNo lies between 0 and CameraCount and
        /// the library's CameraNo is not valid or differs, a camera select is sent. For example,
        /// with RcpCameraNo 2 and a valid CameraNo of 1, SendCamselCom(2) is sent; with a valid
        /// CameraNo of 2, nothing is sent.
        /// </summary>
        private static void OnAnyoneConnectChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpWindow window = obj as RcpWindow;
            bool value = (bool)obj.GetValue(RcpWindow.AnyoneConnectProperty);

            App app = App.Current as App;
            if (value == true)
            {
                if (0 <= app.RcpCameraNo && app.RcpCameraNo <= app.CameraCount)
                {
                    if (app.Cna.CameraNo.m_valid == false || app.Cna.CameraNo.m_value != app.RcpCameraNo)
                    {
                        app.Cna.SendCamselCom(app.RcpCameraNo);
                    }
                }
            }
        }

        /// <summary>
        /// When the saved camera turns connected, SetActive is called only if its reserved active
        /// state is set but not yet sent, and the library currently has that camera selected. If
        /// any condition fails, nothing is sent here, and this callback does not retry until
        /// Connect changes again.
        /// </summary>
        private static void OnConnectChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpWindow window = obj as RcpWindow;
            bool value = (bool)obj.GetValue(RcpWindow.ConnectProperty);

            App app = App.Current as App;
            if (value == true)
            {
                if (app.Cna.CnaValueArray[app.RcpCameraNo].SentReservePanelActive == false
                    && app.Cna.CnaValueArray[app.RcpCameraNo].ReservePanelActive == true)
                {
                    if (app.Cna.CameraNo.m_valid && app.Cna.CameraNo.m_value == app.RcpCameraNo)
                    {
                        app.SetActive();
                    }
                }
            }
        }

        #endregion

        #region Window_closed/closing

        /// <summary>
        /// Stopping the timer here keeps scan ticks from running after the window has closed.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            App app = App.Current as App;

            this.StopRcpCameraScanTimer();
        }

        /// <summary>
        /// Saves the layout while the window still exists, before it closes.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            App app = App.Current as App;

            this.SaveWindowStatus();
        }

        /// <summary>
        /// RestoreBounds keeps the normal-state position and size even when the window is maximized
        /// or minimized. The casts truncate fractions, so 100.7 is saved as 100. A missing tab
        /// selection (-1) is saved as 0. RcpCameraNo is overwritten only while the library's
        /// CameraNo is valid. Active is then taken from the reserve of whichever camera number
        /// results.
        /// </summary>
        public void SaveWindowStatus()
        {
            App app = App.Current as App;

            app.WindowState = this.WindowState;
            app.WindowPosX = (int)this.RestoreBounds.X;
            app.WindowPosY = (int)this.RestoreBounds.Y;
            app.WindowSizeW = (int)this.RestoreBounds.Width;
            app.WindowSizeH = (int)this.RestoreBounds.Height;

            app.MainTabSelectIndex = this.rcpTabControl.SelectedIndex >= 0 ? this.rcpTabControl.SelectedIndex : 0;

            if (app.Cna.CameraNo.m_valid)
            {
                app.RcpCameraNo = app.Cna.CameraNo.m_value;
            }
            app.Active = app.Cna.CnaValueArray[app.RcpCameraNo].ReservePanelActive;
        }

        #endregion

        #region Menu

        /// <summary>
        /// Saves the window state before App.Quit, so the layout and selected camera are stored.
        /// </summary>
        public static RoutedCommand ExitCommand = new RoutedCommand();

        private void ExitCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ExitCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            App app = App.Current as App;

            this.SaveWindowStatus();

            app.Quit();
        }

        public static RoutedCommand ExpandAllCommand = new RoutedCommand();

        /// <summary>
        /// Expand and collapse are offered only while the paint-menu tab is selected.
        /// </summary>
        private void ExpandAllCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.IsPaintMenuMode;
        }

        private void ExpandAllCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            foreach (var rcpPaintMenu in this.m_listRcpPaintMenu)
            {
                // Skips any panel that is still running a previous expand or collapse.
                if (rcpPaintMenu != null && rcpPaintMenu.IsExpandCollapseAllRunning == false)
                {
                    rcpPaintMenu.ExpandCollapseAll(true);
                }
            }
        }

        public static RoutedCommand CollapseAllCommand = new RoutedCommand();

        private void CollapseAllCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.IsPaintMenuMode;
        }

        /// <summary>
        /// Same as ExpandAll but collapses, with the same skip for panels still busy.
        /// </summary>
        private void CollapseAllCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            foreach (var rcpPaintMenu in this.m_listRcpPaintMenu)
            {
                if (rcpPaintMenu != null && rcpPaintMenu.IsExpandCollapseAllRunning == false)
                {
                    rcpPaintMenu.ExpandCollapseAll(false);
                }
            }
        }

        public static RoutedCommand ShowPropertyCommand = new RoutedCommand();

        private void ShowPropertyCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Opens the settings dialog as a modal child, preloaded from App. Only an OK result (true)
        /// copies values back. A cancelled dialog changes nothing.
        /// </summary>
        private void ShowPropertyCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            App app = App.Current as App;

            RcpPropertyWindow propertyWindow = new RcpPropertyWindow();
            propertyWindow.Owner = this;
            propertyWindow.ShowInTaskbar = false;
            propertyWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            propertyWindow.SendActiveOff = app.SendActiveOff;
            propertyWindow.ButtonTrigger = app.ButtonTrigger;
            propertyWindow.CallSoundOn = app.CallSoundOn;
            propertyWindow.CallSoundSelect = app.CallSoundSelect;
            propertyWindow.StandardDialogShowing = app.StandardDialogShowing;
            propertyWindow.AutoSetupDialogShowing = app.AutoSetupDialogShowing;
            propertyWindow.SDDetailControl = app.SDDetailControl;
            propertyWindow.InterfaceAddressAll = app.ReserveInterfaceAddressAll;
            propertyWindow.InterfaceAddressIp = app.ReserveInterfaceAddressIp;

            if (propertyWindow.ShowDialog() == true)
            {
                bool IsCnsDifferent = false;

                // An interface change counts only when the all-addresses flag flips, or when it
                // stays off and the IP differs. If the flag stays on, an edited IP is not treated
                // as a change.
                if (app.ReserveInterfaceAddressAll != propertyWindow.InterfaceAddressAll)
                {
                    IsCnsDifferent = true;
                }
                else if (propertyWindow.InterfaceAddressAll == false && app.ReserveInterfaceAddressIp != propertyWindow.InterfaceAddressIp)
                {
                    IsCnsDifferent = true;
                }

                app.SendActiveOff = propertyWindow.SendActiveOff;
                app.ButtonTrigger = propertyWindow.ButtonTrigger;
                app.CallSoundOn = propertyWindow.CallSoundOn;
                app.CallSoundSelect = propertyWindow.CallSoundSelect;
                app.StandardDialogShowing = propertyWindow.StandardDialogShowing;
                app.AutoSetupDialogShowing = propertyWindow.AutoSetupDialogShowing;
                app.SDDetailControl = propertyWindow.SDDetailControl;

                // bind values in setting dialog
                foreach (var bindingpanel in this.m_listRcpControlPanel)
                {
                    // Null entries are skipped, and each control panel is rebound after the App
                    // settings above have been updated.
                    if (bindingpanel != null)
                    {
                        bindingpanel.BindDetail(true);
                    }
                }

                //reservation of cns interface
                app.ReserveInterfaceAddressAll = propertyWindow.InterfaceAddressAll;
                // The reserved interface values are stored even when the user then declines the
                // restart.
                app.ReserveInterfaceAddressIp = propertyWindow.InterfaceAddressIp;

                if (IsCnsDifferent)
                {
                    string textInquire = (string)Application.Current.FindResource("InquireCaption");
                    string textCnsChanged = (string)Application.Current.FindResource("CnsChangedRestartInquireMessage");
                    // A Yes answer saves the state, marks the app for restart and quits. A No
                    // answer leaves the app running with the new reserved values.
                    if (RcpMessageBoxBlackWindow.Show(textCnsChanged, textInquire, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        this.SaveWindowStatus();
                        app.AppRestart = true;
                        app.Quit();
                    }
                }
            }
        }

        public static RoutedCommand ShowAboutCommand = new RoutedCommand();

        private void ShowAboutCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Shows the about window modally, centred on this window.
        /// </summary>
        private void ShowAboutCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            App app = App.Current as App;

            RcpAboutWindow aboutWindow = new RcpAboutWindow();
            aboutWindow.Owner = this;
            aboutWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            aboutWindow.ShowDialog();
        }

        public static RoutedCommand ShowHelpCommand = new RoutedCommand();

        private void ShowHelpCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Opens a help file from the executable's folder, with a trailing backslash added when
        /// missing. The LCID groups choose the ja-jp or fr-fr file, falling back to en-us; every
        /// other LCID goes straight to en-us. If no file is found the method just returns. Any
        /// exception is swallowed by the empty catch, so a help failure never reaches the user.
        /// </summary>
        private void ShowHelpCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            App app = App.Current as App;

            try
            {
                string exeDir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                if (exeDir.Substring(exeDir.Length - 1) != @"\")
                {
                    exeDir += @"\";
                }

                string chmPath = string.Empty;
                switch (app.SysCulture.LCID)
                {
                    case 0x0011:
                    case 0x0411:
                        chmPath = exeDir + "HZC-RCP5_ja-jp.chm";
                        if (!File.Exists(chmPath))
                        {
                            chmPath = exeDir + "HZC-RCP5_en-us.chm";
                            if (!File.Exists(chmPath))
                            {
                                return;
                            }
                        }
                        break;
                    case 0x000c:
                    case 0x0040c:
                    case 0x00080c:
                    case 0x000c0c:
                    case 0x00100c:
                    case 0x00140c:
                    case 0x00180c:
                        chmPath = exeDir + "HZC-RCP5_fr-fr.chm";
                        if (!File.Exists(chmPath))
                        {
                            chmPath = exeDir + "HZC-RCP5_en-us.chm";
                            if (!File.Exists(chmPath))
                            {
                                return;
                            }
                        }
                        break;
                    default:
                        chmPath = exeDir + "HZC-RCP5_en-us.chm";
                        if (!File.Exists(chmPath))
                        {
                            return;
                        }
                        break;
                }

                // A new WinForms Control is passed as the parent that ShowHelp requires.
                System.Windows.Forms.Help.ShowHelp(new System.Windows.Forms.Control(), chmPath);
            }
            catch
            {
            }
        }

        #endregion

        #region tab control

        /// <summary>
        /// SelectionChanged is a bubbling routed event, so selectors nested inside the tabs also
        /// raise it here. Only changes whose source is rcpTabControl itself are handled.
        /// </summary>
        private void rcpTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TabControl tabcontrol = e.Source as TabControl;
            if (tabcontrol != null && tabcontrol == this.rcpTabControl)
            {
                TabSelectionChanged();
            }
        }

        /// <summary>
        /// Reapplies the zoom, then stops the scan and builds the newly shown tab if needed. The
        /// scroll offsets are copied from the other tab's ScrollViewer so the view stays in place.
        /// Scanning restarts last so its command set matches the new tab.
        /// </summary>
        private void TabSelectionChanged()
        {
            App app = App.Current as App;

            this.SetZoom(app.WindowScale);

            this.StopRcpCameraScanTimer();

            if (this.IsControlPanelMode)
            {
                this.InitializeControlPanel();
                this.svControlPanel.ScrollToHorizontalOffset(this.svPaintMenu.HorizontalOffset);
                this.svControlPanel.ScrollToVerticalOffset(this.svPaintMenu.VerticalOffset);
            }
            else if (this.IsPaintMenuMode)
            {
                this.InitializePaintMenu();
                this.svPaintMenu.ScrollToHorizontalOffset(this.svControlPanel.HorizontalOffset);
                this.svPaintMenu.ScrollToVerticalOffset(this.svControlPanel.VerticalOffset);
            }

            this.StartRcpCameraScanTimer();
        }

        /// <summary>
        /// Marking the request handled stops it from reaching an enclosing ScrollViewer, so
        /// focusing or clicking a control does not scroll the view to it.
        /// </summary>
        private void OnRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            e.Handled = true;
        }

        #endregion

        #region zoom

        /// <summary>
        /// The command parameter is a string parsed with the invariant culture, for example "0.8".
        /// </summary>
        public static RoutedCommand ZoomCommand = new RoutedCommand();

        /// <summary>
        /// One ScaleTransform shared by both tab grids, so they always zoom together.
        /// </summary>
        private ScaleTransform m_scale = new ScaleTransform();

        private void ZoomCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.SetZoom(double.Parse((string)e.Parameter, System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Snaps any scale to the nearest step from 0.6 to 1.0: 0.62 becomes 0.6, 0.72 becomes 0.7,
        /// and 0.95 or above (including 1.5) becomes 1.0. The menu item whose parsed parameter
        /// equals the snapped value is checked. The exact double comparison holds because both
        /// sides come from the same decimal literals.
        /// </summary>
        private void SetZoom(double scale)
        {
            App app = App.Current as App;

            MenuItem[] menuitemZoomXX = new MenuItem[]
            {
                this.menuitemZoom60,
                this.menuitemZoom70,
                this.menuitemZoom80,
                this.menuitemZoom90,
                this.menuitemZoom100,
            };

            if (scale < 0.65)
            {
                scale = 0.6;
            }
            else if (scale < 0.75)
            {
                scale = 0.7;
            }
            else if (scale < 0.85)
            {
                scale = 0.8;
            }
            else if (scale < 0.95)
            {
                scale = 0.9;
            }
            else
            {
                scale = 1.0;
            }

            foreach (var menuitemZoomXXX in menuitemZoomXX)
            {
                if (double.Parse((string)menuitemZoomXXX.CommandParameter, System.Globalization.CultureInfo.InvariantCulture) == scale)
                {
                    menuitemZoomXXX.IsChecked = true;
                }
                else
                {
                    menuitemZoomXXX.IsChecked = false;
                }
            }

            // The snapped scale is stored in the library's ZoomScale and in App.WindowScale, so
            // tab changes and later sessions reuse it.
            this.m_scale.ScaleX = this.m_scale.ScaleY = app.Cna.ZoomScale = scale;
            app.WindowScale = app.Cna.ZoomScale;

            // LayoutTransform, unlike RenderTransform, also shrinks the measured size, so the
            // scroll extents follow the zoom.
            this.gridControlPanel.LayoutTransform = this.m_scale;
            this.gridPaintMenu.LayoutTransform = this.m_scale;
        }

        #endregion

        /// <summary>
        /// Maps the pointer position to a slider value. The usable track is the slider length minus
        /// size, measured from center. Horizontally, positions at or before the start clamp to
        /// SelectionStart and at or past the end to SelectionEnd; in between the value is linear.
        /// For example, ActualWidth 220, size 20, center 10, range 0 to 100 and pointer X 110 give
        /// xx 100 of 200, so 50.
        /// </summary>
        public static short GetSliderCommandData(RcpCustomImageSlider sld, MouseEventArgs e, double size, double center)
        {
            short data = 0;

            if (sld.Orientation == System.Windows.Controls.Orientation.Horizontal)
            {
                // 横長スライダ
                double xx, maxWidth;

                xx = e.GetPosition(sld).X - center;
                maxWidth = sld.ActualWidth - size;

                if (xx <= 0)
                {
                    data = (short)sld.SelectionStart;
                }
                else if (xx >= maxWidth)
                {
                    data = (short)sld.SelectionEnd;
                }
                else
                {
                    // The short cast truncates toward zero, so 49.9 becomes 49.
                    data = (short)((xx / maxWidth) * (sld.SelectionEnd - sld.SelectionStart) + sld.SelectionStart);
                }
            }
            else
            {
                // 縦長スライダ
                double yy, maxHeight;

                // The vertical track is inverted, with the top giving the high end. Out-of-range
                // positions clamp to Maximum and Minimum rather than to the selection range. For
                // example, ActualHeight 220, size 20, center 10, range 0 to 100 and Y 60 give yy
                // 50, so (1 - 0.25) * 100 = 75.
                yy = e.GetPosition(sld).Y - center;
                maxHeight = sld.ActualHeight - size;

                if (yy <= 0)
                {
                    // 上限越え
                    data = (short)sld.Maximum;
                }
                else if (yy >= maxHeight)
                {
                    // 下限越え
                    data = (short)sld.Minimum;
                }
                else
                {
                    data = (short)((1d - (yy / maxHeight)) * (sld.SelectionEnd - sld.SelectionStart) + sld.SelectionStart);
                }
            }
            return data;
        }

        /// <summary>
        /// Same mapping as the overload above, with a pixel offset added to X or subtracted from Y
        /// before center is removed. With offset 5, pointer X 105 maps like X 110 in the other
        /// overload.
        /// </summary>
        public static short GetSliderCommandData(RcpCustomImageSlider sld, MouseEventArgs e, double offset, double size, double center)
        {
            short data = 0;

            if (sld.Orientation == System.Windows.Controls.Orientation.Horizontal)
            {
                // 横長スライダ
                double xx, maxWidth;

                xx = e.GetPosition(sld).X + offset - center;
                maxWidth = sld.ActualWidth - size;

                if (xx <= 0)
                {
                    data = (short)sld.SelectionStart;
                }
                else if (xx >= maxWidth)
                {
                    data = (short)sld.SelectionEnd;
                }
                else
                {
                    data = (short)(((xx) / maxWidth) * (sld.SelectionEnd - sld.SelectionStart) + sld.SelectionStart);
                }
            }
            else
            {
                // 縦長スライダ
                double yy, maxHeight;

                // On the vertical axis the offset is subtracted rather than added, so a positive
                // offset moves the read point upward.
                yy = e.GetPosition(sld).Y - offset - center;
                maxHeight = sld.ActualHeight - size;

                if (yy <= 0)
                {
                    // 上限越え
                    data = (short)sld.Maximum;
                }
                else if (yy >= maxHeight)
                {
                    // 下限越え
                    data = (short)sld.Minimum;
                }
                else
                {
                    data = (short)((1d - (yy / maxHeight)) * (sld.SelectionEnd - sld.SelectionStart) + sld.SelectionStart);
                }
            }
            return data;
        }

        #region scanning

        /// <summary>
        /// Starting always rebuilds the command set and begins a new pass at position 0, even while
        /// a scan is already running.
        /// </summary>
        public static RoutedCommand ScanStartCommand = new RoutedCommand();

        private void ScanStartCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.StartRcpCameraScanTimer();
        }

        private void ScanStartCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        public static RoutedCommand ScanStopCommand = new RoutedCommand();

        /// <summary>
        /// Stops the timer only when it is enabled, and clears the scanning flag in that case.
        /// </summary>
        private void ScanStopCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.StopRcpCameraScanTimer();
        }

        private void ScanStopCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        #endregion
    }
}
