/*
 * Shows a Matrix on/off button for one camera in the paint menu and switches that camera's matrix
 * when the button is pressed. Initialize must be called with a non-negative camera number before
 * the button follows camera state. It binds the button's style to that camera's MatrixMatrixOn
 * value. It binds the button's enabled state to a multi-binding of connection and status flags
 * plus that value. Both press handlers read the stored camera number, and app.ButtonTrigger
 * decides which of the two sends the command through app.Cna.SendMatrixMatrixOnCom.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Markup;

using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpCommon.RcpConverter;
using Telririx.Common.CnaClassLibrary;
using Telririx.PcRcp;


namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_Matrix_Header.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_Matrix_Header : UserControl, PaintMenu_CommandPanelIF
    {
        /// <summary>
        /// The running application object is cast to App once, when the control is built; every
        /// binding source and command in this control goes through its Cna member.
        /// </summary>
        Telririx.PcRcp.App app = (App)Application.Current;

        #region // Member //
        // Calibration Panelのカメラ所属パネルNo
        private int m_panelcameraNo = -1;

        /// <summary>
        /// Generated ScanCommands
        /// </summary>
        private CommandId[] m_scan_commands = new CommandId[]{
            CommandId.VTW_MATRIX_MATRIX_ON_COM,
        };

        /// <summary>
        /// Property of PanelName.
        /// </summary>
        public string PanelName
        {
            //	<summary>
            //	Parameter Description: Get Only Property
            //	Return Value: String of Panel Name ("Matrix")
            //	<summary>
            get { return "Matrix"; }
        }

        /// <summary>
        /// Property of PanelId
        /// </summary>
        public CommandPanelId PanelId
        {
            //	<summary>
            //	Parameter Description: Get Only Property
            //	Return Value: VTW Panel Id，paint_menu.cs
            //	<summary>
            get { return CommandPanelId.PI_MATRIX; }
        }

        /// <summary>
        /// Property of ScanCommands
        /// </summary>
        public CommandId[] ScanCommands
        {
            //	<summary>
            //	Parameter Description: Get Only Property
            //	Return Value: Array of Command Id descripted on this panel，User Command
            //	<summary>
            get { return m_scan_commands; }
        }
        #endregion

        public RcpPaintMenu_Matrix_Header()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A negative cam_no leaves the camera number and the button's bindings as they were, so
        /// the button keeps whatever state it had before the call.
        /// </summary>
        public void Initialize(int cam_no)
        {
            if (cam_no >= 0)
            {
                m_panelcameraNo = cam_no;

                // Any style or enabled binding already on the button is removed first, whether it
                // came from the markup or from an earlier call for another camera, so the new
                // camera's bindings take over.
                if (BindingOperations.IsDataBound(btnMatrix, FrameworkElement.StyleProperty))
                {
                    BindingOperations.ClearBinding(btnMatrix, FrameworkElement.StyleProperty);
                }
                if (BindingOperations.IsDataBound(btnMatrix, UIElement.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnMatrix, UIElement.IsEnabledProperty);
                }



                // OneWay: the button's look follows the camera's MatrixMatrixOn value and never
                // writes back to it.
                var blue_button_binding_mirror = new Binding("MatrixMatrixOn")
                {
                    Source = app.Cna.CnaValueArray[m_panelcameraNo],
                    Converter = new CnaBoolValueToBlueCustomButtonStyleConverter(),
                    ConverterParameter = false,
                    Mode = BindingMode.OneWay,
                };
                BindingOperations.SetBinding(this.btnMatrix, StyleProperty, blue_button_binding_mirror);

                // パネル表示カメラ設定
                MultiBinding multi_binding = new MultiBinding();
                // The multi-binding passes its values to the converter in the order they are added
                // here. That order is CameraNo, Connect, CameraPower, ReservePanelActive,
                // Parallel, ReserveIrisMbActive, then MatrixMatrixOn.
                Collection<BindingBase> bindcollection = multi_binding.Bindings;

                AddBindingCollection(bindcollection, "MatrixMatrixOn");

                // The converter combines all of the collected values into the button's IsEnabled.
                multi_binding.Converter = new EnableMultiValueConverter();
                multi_binding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(this.btnMatrix, UIElement.IsEnabledProperty, multi_binding);
            }
        }

        /// <summary>
        /// Adds nothing when no camera number has been set. CameraNo is read from app.Cna itself,
        /// while every other value comes from the entry for this panel's camera.
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                var camerano_binding = new Binding("CameraNo")
                {
                    Source = app.Cna,
                    Mode = BindingMode.OneWay,
                };
                bindings.Add(camerano_binding);
                var connect_binding = new Binding("Connect")
                {
                    Source = app.Cna.CnaValueArray[m_panelcameraNo],
                    Mode = BindingMode.OneWay,
                };
                bindings.Add(connect_binding);
                var power_binding = new Binding("CameraPower")
                {
                    Source = app.Cna.CnaValueArray[m_panelcameraNo],
                    Mode = BindingMode.OneWay,
                };
                bindings.Add(power_binding);
                var reserve_active = new Binding("ReservePanelActive")
                {
                    Source = app.Cna.CnaValueArray[m_panelcameraNo],
                    Mode = BindingMode.OneWay,
                };
                bindings.Add(reserve_active);
                var reserve_parallel = new Binding("Parallel")
                {
                    Source = app.Cna.CnaValueArray[m_panelcameraNo],
                    Mode = BindingMode.OneWay,
                };
                bindings.Add(reserve_parallel);
                var reserve_irismb_active = new Binding("ReserveIrisMbActive")
                {
                    Source = app.Cna.CnaValueArray[m_panelcameraNo],
                    Mode = BindingMode.OneWay,
                };
                bindings.Add(reserve_irismb_active);
                // A null or empty propertyName adds only the six fixed bindings, with no
                // panel-specific value at the end.
                if (!String.IsNullOrEmpty(propertyName))
                {
                    var dyn_binding = new Binding(propertyName)
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Mode = BindingMode.OneWay,
                    };
                    bindings.Add(dyn_binding);
                }
            }
        }

        /// <summary>
        /// This handler acts only when the app is set to trigger on click; in Down mode, the
        /// mouse-down handler sends the command instead, so one press sends one command.
        /// </summary>
        private void btnMatrix_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                if (app.Cna.AllOn)
                {
                    // If no camera is set, or its cached MatrixMatrixOn value is not marked valid,
                    // nothing is sent in this branch.
                    if ((m_panelcameraNo >= 0) &&
                        (app.Cna.CnaValueArray[m_panelcameraNo].MatrixMatrixOn.m_valid))
                    {
                        // Sends the opposite of the cached value as an absolute setting: a cached
                        // true sends false, and a cached false sends true.
                        app.Cna.SendMatrixMatrixOnCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].MatrixMatrixOn.m_value, true);
                    }
                }
                else
                {
                    // When AllOn is false the camera value is not read, and a CM_REL request is
                    // sent, which the camera toggles. This still happens when Initialize was
                    // never given a camera number.
                    app.Cna.SendMatrixMatrixOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// Acts only in Down trigger mode, as the counterpart of btnMatrix_Click. It uses the same
        /// logic, but it runs on the preview of the left button press, before a click completes.
        /// </summary>
        private void btnMatrix_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                if (app.Cna.AllOn)
                {
                    if ((m_panelcameraNo >= 0) &&
                        (app.Cna.CnaValueArray[m_panelcameraNo].MatrixMatrixOn.m_valid))
                    {
                        app.Cna.SendMatrixMatrixOnCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].MatrixMatrixOn.m_value, true);
                    }
                }
                else
                {
                    // Same relative toggle request as the click handler's else branch, sent
                    // without reading the camera's cached value.
                    app.Cna.SendMatrixMatrixOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }
    }
}
