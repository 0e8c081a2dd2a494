/*
 * A WPF user control with a single button, btnSDDetail, that shows and changes the SD_DetailOn
 * setting of the camera the panel is attached to. Initialize removes any earlier bindings on the
 * button. It then binds the button's Style to SD_DetailOn through a converter, and binds IsEnabled
 * to a MultiBinding built by AddBindingCollection. Both the Click handler and the
 * PreviewMouseLeftButtonDown handler send the SD detail command through app.Cna, but each acts
 * only in its own app.ButtonTrigger mode. So a press sends the command once, whichever trigger
 * mode is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telririx.PcRcp;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpCommon.RcpResources;

namespace Telririx.RcpControls.PaintMenu
{
    public partial class RcpPaintMenu_SDDetail_Header : UserControl, PaintMenu_CommandPanelIF
    {
        /// <summary>
        /// Set once when the control is built; the cast throws InvalidCastException if the running
        /// Application is not App.
        /// </summary>
        private App app = (App)System.Windows.Application.Current;

        /// <summary>
        /// -1 means no camera is attached yet. Initialize replaces it, and AddBindingCollection and
        /// the All branch of both handlers check for a non-negative value before indexing
        /// CnaValueArray.
        /// </summary>
        private int m_panelcameraNo = -1;

        /// <summary>
        /// ScanCommands returns this array itself, not a copy, so a caller that writes into it
        /// changes this panel's list.
        /// </summary>
        private CommandId[] m_scan_commands = { CommandId.SD_DETAIL };

        public RcpPaintMenu_SDDetail_Header()
            : base()
        {
            InitializeComponent();
        }

        #region PaintMenu_CommandPanelIF メンバ

        /// <summary>
        /// CommandPanel名
        /// </summary>
        public string PanelName
        {
            get { return "SD Detail"; }
        }

        /// <summary>
        /// CommandPanel ID
        /// </summary>
        public CommandPanelId PanelId
        {
            get { return CommandPanelId.PI_SD_DETAIL; }
        }

        /// <summary>
        /// Scanで走査するCommandIDリストを取得する
        /// </summary>
        public CommandId[] ScanCommands
        {
            get { return m_scan_commands; }
        }

        #endregion

        /// <summary>
        /// 初期化（Cameraに接続された）
        /// </summary>
        public void Initialize(int cam_no)
        {
            // A negative cam_no does nothing at all: the old camera number and the old bindings
            // stay in place.
            if (cam_no >= 0)
            {
                m_panelcameraNo = cam_no;
                
                //クリア
                if (System.Windows.Data.BindingOperations.IsDataBound(btnSDDetail, Control.StyleProperty))
                {
                    System.Windows.Data.BindingOperations.ClearBinding(btnSDDetail, Control.StyleProperty);
                }
                
                if (System.Windows.Data.BindingOperations.IsDataBound(btnSDDetail, Control.IsEnabledProperty))
                {
                    System.Windows.Data.BindingOperations.ClearBinding(btnSDDetail, Control.IsEnabledProperty);
                }
                
                Binding styleBinding = new Binding("SD_DetailOn");
                // The source is the entry for this camera; a cam_no past the end of CnaValueArray
                // throws here.
                styleBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                styleBinding.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
                styleBinding.ConverterParameter = false;    //true:Inverse
                styleBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                System.Windows.Data.BindingOperations.SetBinding(btnSDDetail, FrameworkElement.StyleProperty, styleBinding);
                
                // The converter receives seven values in this order: CameraNo, Connect,
                // CameraPower, ReservePanelActive, Parallel, ReserveIrisMbActive, and then
                // SD_DetailOn.
                MultiBinding enableMultiBinding = new MultiBinding();
                System.Collections.ObjectModel.Collection<BindingBase> enableBindings = enableMultiBinding.Bindings;
                AddBindingCollection(enableBindings, "SD_DetailOn");
                enableMultiBinding.Converter = new EnableMultiValueConverter();
                enableMultiBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                System.Windows.Data.BindingOperations.SetBinding(btnSDDetail, UIElement.IsEnabledProperty, enableMultiBinding);
            }
        }

        /// <summary>
        /// Adds six OneWay bindings in a fixed order. The first, CameraNo, comes from app.Cna;
        /// Connect, CameraPower, ReservePanelActive, Parallel and ReserveIrisMbActive come from
        /// this camera's entry. propertyName is added last only if it is not null or empty. If no
        /// camera is set, nothing is added.
        /// </summary>
        private void AddBindingCollection(System.Collections.ObjectModel.Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                //CameraNo
                System.Windows.Data.Binding binding = new System.Windows.Data.Binding("CameraNo");
                binding.Source = app.Cna;
                binding.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(binding);

                //Connect
                System.Windows.Data.Binding bindingConnect = new System.Windows.Data.Binding("Connect");
                bindingConnect.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingConnect.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(bindingConnect);
                
                //CameraPower
                System.Windows.Data.Binding bindingPower = new System.Windows.Data.Binding("CameraPower");
                bindingPower.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingPower.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(bindingPower);

                //予約中
                System.Windows.Data.Binding bindingReserve = new System.Windows.Data.Binding("ReservePanelActive");
                bindingReserve.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingReserve.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(bindingReserve);

                //Parallel
                System.Windows.Data.Binding bindingParallel = new System.Windows.Data.Binding("Parallel");
                bindingParallel.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingParallel.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(bindingParallel);

                //Iris更新中（Mbの受信がないとき）
                System.Windows.Data.Binding bindingIrisMbActive = new System.Windows.Data.Binding("ReserveIrisMbActive");
                bindingIrisMbActive.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingIrisMbActive.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(bindingIrisMbActive);

                if (!string.IsNullOrEmpty(propertyName))
                {
                    System.Windows.Data.Binding binding2 = new System.Windows.Data.Binding(propertyName);
                    binding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    binding2.Mode = System.Windows.Data.BindingMode.OneWay;
                    bindings.Add(binding2);
                }
            }
        }

        /// <summary>
        /// ボタンClick
        /// </summary>
        private void btnSDDetail_Click(object sender, RoutedEventArgs e)
        {
            // The mouse-down handler covers the Down trigger mode, so each press sends exactly one
            // command.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                if (app.Cna.AllOn)
                {
                    //All選択は機能が異なる
                    if (m_panelcameraNo >= 0 && app.Cna.CnaValueArray[m_panelcameraNo].SD_DetailOn.m_valid)
                    {
                        // Sends an absolute value that is the opposite of this camera's current
                        // SD_DetailOn: a current true sends false. Nothing is sent if no camera is
                        // set or if m_valid is false.
                        app.Cna.SendSDDetailOnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].SD_DetailOn.m_value, true);
                    }
                }
                else
                {
                    // For a single camera no value is given and the modifier is CM_REL; the value is
                    // left to SendSDDetailOnCom.
                    app.Cna.SendSDDetailOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// ボタンPreviewMouseDown
        /// </summary>
        private void btnSDDetail_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Mirrors btnSDDetail_Click for the Down trigger; keep the two handlers
            // in step.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                if (app.Cna.AllOn)
                {
                    //All選択は機能が異なる
                    if (m_panelcameraNo >= 0 && app.Cna.CnaValueArray[m_panelcameraNo].SD_DetailOn.m_valid)
                    {
                        app.Cna.SendSDDetailOnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].SD_DetailOn.m_value, true);
                    }
                }
                else
                {
                    // Same relative send as the Click handler, reached only in Down trigger mode.
                    app.Cna.SendSDDetailOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }
    }
}
