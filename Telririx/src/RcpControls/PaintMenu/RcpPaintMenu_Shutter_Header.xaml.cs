/*
 * Provides the Shutter header of the paint menu: a button and a label whose style, caption and
 * enabled state are bound to one camera's values in app.Cna, and a button press that sends a
 * shutter command. Initialize must be called with a non-negative camera number first. It stores
 * that number, and both the bindings and SendShutterCom use it to pick an entry of CnaValueArray.
 * A press arrives through btnShutter_Click or btnShutter_PreviewMouseLeftButtonDown, and only the
 * one matching app.ButtonTrigger acts, so each press sends at most one command.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telririx.PcRcp;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpInterface;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_Shutter_Header.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_Shutter_Header : UserControl, PaintMenu_CommandPanelIF
    {
        #region メンバ定義
        /// <summary>
        /// Casts the current Application, so constructing this control throws if the running
        /// application is not PcRcp.App.
        /// </summary>
        private PcRcp.App app = (App)Application.Current;
        /// <summary>
        /// Stays -1 until Initialize receives a non-negative number. AddBindingCollection adds
        /// nothing while it is negative. SendShutterCom indexes CnaValueArray with it directly, so
        /// the handlers expect Initialize to have run first.
        /// </summary>
        private int m_panelcameraNo = -1;

        public string PanelName
        {
            get { return "Shutter"; }
        }

        public CommandPanelId PanelId
        {
            get { return CommandPanelId.PI_SHUTTER; }
        }

        // Scan Command Id
        private CommandId[] m_scan_commands = new CommandId[1];
        /// <summary>
        /// Returns the same single-element array instance each time; this class leaves its element
        /// at CommandId's default value.
        /// </summary>
        public CommandId[] ScanCommands
        {
            get { return m_scan_commands; }
        }
        #endregion

        public RcpPaintMenu_Shutter_Header()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A negative cam_no leaves the stored camera number and any existing bindings untouched.
        /// </summary>
        public void Initialize(int cam_no)
        {
            if (cam_no >= 0)
            {
                m_panelcameraNo = cam_no;

                #region 色、活性状態bind
                // Existing bindings are cleared first, so calling Initialize again for another
                // camera replaces the old sources instead of keeping them.
                if (BindingOperations.IsDataBound(btnShutter, Control.StyleProperty))
                    BindingOperations.ClearBinding(btnShutter, Control.StyleProperty);
                if (BindingOperations.IsDataBound(btnShutter, Control.IsEnabledProperty))
                    BindingOperations.ClearBinding(btnShutter, Control.IsEnabledProperty);
                if (BindingOperations.IsDataBound(lblShutter, Label.ContentProperty))
                    BindingOperations.ClearBinding(lblShutter, Label.ContentProperty);
                if (BindingOperations.IsDataBound(lblShutter, Control.IsEnabledProperty))
                    BindingOperations.ClearBinding(lblShutter, Control.IsEnabledProperty);

                #region モードによりstyle切り替え
                // The converter receives ShutterSSMode, then ShutterEcsMode, in that order, and
                // its result becomes the button's Style.
                MultiBinding _binding = new MultiBinding();
                _binding.Bindings.Add(new Binding("ShutterSSMode") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                _binding.Bindings.Add(new Binding("ShutterEcsMode") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                _binding.Converter = new RcpCommon.RcpConverter.ShutterModeOnMultiValueConverter();
                _binding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnShutter, Control.StyleProperty, _binding);
                #endregion                
                #region 活性状態切り替え
                MultiBinding _binding2 = new MultiBinding();
                // Yields seven values for EnableMultiValueConverter, in this order: CameraNo,
                // Connect, CameraPower, ReservePanelActive, Parallel, ReserveIrisMbActive, then
                // ShutterOn.
                AddBindingCollection(_binding2.Bindings, "ShutterOn");
                _binding2.Converter = new RcpCommon.RcpConverter.EnableMultiValueConverter();
                _binding2.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnShutter, Control.IsEnabledProperty, _binding2);
                #endregion

                #region モードによる表示ワード切り替え
                MultiBinding _binding3 = new MultiBinding();
                // ShutterOn, ShutterEcsOn and ShutterSlsOn reach the converter in that order, and
                // its result becomes the label text.
                _binding3.Bindings.Add(new Binding("ShutterOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                _binding3.Bindings.Add(new Binding("ShutterEcsOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                _binding3.Bindings.Add(new Binding("ShutterSlsOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                _binding3.Converter = new RcpCommon.RcpConverter.ShutterModeStringMultiValueConverter();
                _binding3.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(lblShutter, Label.ContentProperty, _binding3);
                #endregion
                #region 活性状態切り替え
                MultiBinding _binding4 = new MultiBinding();
                // Uses the same seven-value enable binding as the button, so the label and the
                // button are enabled or disabled together.
                AddBindingCollection(_binding4.Bindings, "ShutterOn");
                _binding4.Converter = new RcpCommon.RcpConverter.EnableMultiValueConverter();
                _binding4.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(lblShutter, Control.IsEnabledProperty, _binding4);
                #endregion
                #endregion
            }
        }

        /// <summary>
        /// Appends CameraNo, which is bound to app.Cna itself rather than to the camera entry, then
        /// five state properties of the panel's camera, then propertyName if it is not null or
        /// empty. It adds nothing when no camera number has been set.
        /// </summary>
        private void AddBindingCollection(System.Collections.ObjectModel.Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                bindings.Add(new Binding("CameraNo") { Source = app.Cna, Mode = BindingMode.OneWay });
                bindings.Add(new Binding("Connect") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                bindings.Add(new Binding("CameraPower") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                bindings.Add(new Binding("ReservePanelActive") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                bindings.Add(new Binding("Parallel") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                bindings.Add(new Binding("ReserveIrisMbActive") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                if (!string.IsNullOrEmpty(propertyName))
                {
                    bindings.Add(new Binding(propertyName) { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                }
            }
        }

        #region 描画部品動作
        /// <summary>
        /// シャッタ操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShutter_Click(object sender, RoutedEventArgs e)
        {
            // Acts only when the app triggers buttons on click; the mouse-down handler below
            // covers the Down setting.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                SendShutterCom();
            }
        }

        private void btnShutter_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                SendShutterCom();
            }
        }

        private void SendShutterCom()
        {
            // Does nothing while ShutterOn is invalid. The boolean sent is the inverse of the
            // current ShutterOn value. The command is chosen in priority order: SLS, then ECS,
            // then plain shutter. For example, with ShutterOn valid and true, ShutterSlsOn valid
            // but false and ShutterEcsOn valid and true, the call is SendShutterEcsOnCom(AllOn,
            // false).
            if (app.Cna.CnaValueArray[m_panelcameraNo].ShutterOn.m_valid)
            {
                if (app.Cna.CnaValueArray[m_panelcameraNo].ShutterOn.m_value)
                {
                    if (app.Cna.CnaValueArray[m_panelcameraNo].ShutterSlsOn.m_valid
                        && app.Cna.CnaValueArray[m_panelcameraNo].ShutterSlsOn.m_value)
                    {
                        app.Cna.SendShutterSlsOnCom(app.Cna.AllOn, false);
                    }
                    else if (app.Cna.CnaValueArray[m_panelcameraNo].ShutterEcsOn.m_valid
                        && app.Cna.CnaValueArray[m_panelcameraNo].ShutterEcsOn.m_value)
                    {
                        app.Cna.SendShutterEcsOnCom(app.Cna.AllOn, false);
                    }
                    else
                    {
                        app.Cna.SendShutterOnCom(app.Cna.AllOn, false);
                    }
                }
                else
                {
                    // Same priority order as above, but passes true because ShutterOn is currently
                    // false.
                    if (app.Cna.CnaValueArray[m_panelcameraNo].ShutterSlsOn.m_valid
                        && app.Cna.CnaValueArray[m_panelcameraNo].ShutterSlsOn.m_value)
                    {
                        app.Cna.SendShutterSlsOnCom(app.Cna.AllOn, true);
                    }
                    else if (app.Cna.CnaValueArray[m_panelcameraNo].ShutterEcsOn.m_valid
                        && app.Cna.CnaValueArray[m_panelcameraNo].ShutterEcsOn.m_value)
                    {
                        app.Cna.SendShutterEcsOnCom(app.Cna.AllOn, true);
                    }
                    else
                    {
                        app.Cna.SendShutterOnCom(app.Cna.AllOn, true);
                    }
                }
            }
        }
        #endregion
    }
}
