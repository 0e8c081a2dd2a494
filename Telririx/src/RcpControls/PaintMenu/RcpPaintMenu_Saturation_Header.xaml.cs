/*
 * Shows a saturation on/off button for one camera and sends an on/off command when it is pressed.
 * Initialize binds the button's Style to the camera's ChuSaturationEnable and SaturationChuSatOn
 * values. It binds IsEnabled to those two plus six camera-state values from AddBindingCollection.
 * Presses arrive through the Click or PreviewMouseLeftButtonDown handler, and app.ButtonTrigger
 * decides which of them calls SendSaturation. Until Initialize receives a non-negative camera
 * number, m_panelcameraNo stays -1 and nothing is bound or sent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telririx.RcpCommon.RcpInterface;
using Telririx.Common.CnaClassLibrary;
using Telririx.PcRcp;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpResources;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_Saturation_Header.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_Saturation_Header : UserControl, PaintMenu_CommandPanelIF
    {
        #region プロパティ定義
        private App app = Application.Current as App;
        private int m_panelcameraNo = -1;
        public string PanelName { get { return "Saturation"; } }
        public CommandPanelId PanelId { get { return CommandPanelId.PI_SATURATION; } }
        /// <summary>
        /// Unlike the value panel's list, this one has no CMD_CHUSAT entry.
        /// </summary>
        private CommandId[] m_scan_commands = new CommandId[] 
        { 
            CommandId.CMD_CHU, 
            CommandId.CMD_CHUSET,
        };
        public CommandId[] ScanCommands { get { return m_scan_commands; } }
        #endregion

        #region コンストラクタ・ハンドラ登録

        public RcpPaintMenu_Saturation_Header()
        {
            InitializeComponent();
        }
        #endregion

        public void Initialize(int cam_no)
        {
            // A negative cam_no leaves earlier bindings in place on the earlier camera.
            if (cam_no >= 0)
            {
                // Must be set before AddBindingCollection, which adds nothing while the number is
                // negative.
                m_panelcameraNo = cam_no;

                // Old Style and IsEnabled bindings are cleared so a repeat call rebinds the button
                // to the new camera's values.
                if (BindingOperations.IsDataBound(btnSaturation, Button.StyleProperty))
                {
                    BindingOperations.ClearBinding(btnSaturation, Button.StyleProperty);
                }
                if (BindingOperations.IsDataBound(btnSaturation, Button.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnSaturation, Button.IsEnabledProperty);
                }

                MultiBinding saturationOnToCustomButtonStyle_Binding = new MultiBinding
                {
                    Bindings =
                    {
                        new Binding("ChuSaturationEnable") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                        new Binding("SaturationChuSatOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay }
                    },
                    Converter = new SaturationOnToCustomButtonStyleMultiConverter(),
                    Mode = BindingMode.OneWay
                };
                BindingOperations.SetBinding(btnSaturation, Button.StyleProperty, saturationOnToCustomButtonStyle_Binding);

                // The converter receives eight values in order: CameraNo, Connect, CameraPower,
                // ReservePanelActive, Parallel, ReserveIrisMbActive, ChuSaturationEnable,
                // SaturationChuSatOn.
                MultiBinding Saturation_binding = new MultiBinding();
                AddBindingCollection(Saturation_binding.Bindings, null);
                Saturation_binding.Bindings.Add(new Binding("ChuSaturationEnable") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                Saturation_binding.Bindings.Add(new Binding("SaturationChuSatOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                Saturation_binding.Converter = new SaturationEnableMultiValueConverter();
                Saturation_binding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnSaturation, Button.IsEnabledProperty, Saturation_binding);
            }
        }

        /// <summary>
        /// Adds six bindings, or seven with a non-empty propertyName; CameraNo comes from app.Cna
        /// and the rest from this camera's value object.
        /// </summary>
        private void AddBindingCollection(System.Collections.ObjectModel.Collection<System.Windows.Data.BindingBase> bindings, string propertyName)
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

        private void btnSaturation_Click(object sender, RoutedEventArgs e)
        {
            App app = Application.Current as App;
            // Only the handler matching app.ButtonTrigger sends, so a press that raises both
            // mouse-down and click sends once.
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                SendSaturation();
            }
        }

        private void btnSaturation_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            App app = Application.Current as App;
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                SendSaturation();
            }
        }

        private void SendSaturation()
        {
            if (m_panelcameraNo >= 0)
            {
                // With app.Cna.AllOn set, the new state is sent as an absolute value equal to the
                // inverse of the current SaturationChuSatOn; for example, a current true sends
                // false. SaturationChuSatOn must therefore be valid as well as the enable flag.
                if (app.Cna.AllOn)
                {
                    if (app.Cna.CnaValueArray[m_panelcameraNo].ChuSaturationEnable.m_valid &&
                        app.Cna.CnaValueArray[m_panelcameraNo].ChuSaturationEnable.m_value &&
                        app.Cna.CnaValueArray[m_panelcameraNo].SaturationChuSatOn.m_valid)
                    {
                        app.Cna.SendChuSaturationOnCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].SaturationChuSatOn.m_value);
                    }
                }
                else
                {
                    // Otherwise a relative command with a false flag and value is sent, and
                    // SaturationChuSatOn need not be valid because it is never read here.
                    if (app.Cna.CnaValueArray[m_panelcameraNo].ChuSaturationEnable.m_valid && app.Cna.CnaValueArray[m_panelcameraNo].ChuSaturationEnable.m_value)
                    {
                        app.Cna.SendChuSaturationOnCom(false, CommandModifier.CM_REL, false);
                    }
                }
            }
        }
    }
}
