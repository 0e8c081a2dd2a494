/*
 * Shows and edits one camera's saturation value. Initialize binds the analog item's text box to
 * the camera's ChuSaturationEnable and SaturationChuSat values. It binds the item's Enable
 * property to those two plus six camera-state values. The private change and clear methods read
 * the same camera's ChuSaturationEnable flag. They send a saturation command through app.Cna,
 * passing app.Cna.AllOn with the modifier. Until Initialize receives a non-negative camera number,
 * m_panelcameraNo stays -1 and every method does nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telririx.PcRcp;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpResources;
using Telririx.RcpControls.Items;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_Saturation.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_Saturation : UserControl, PaintMenu_CommandPanelIF
    {
        #region プロパティ定義
        private App app = Application.Current as App;
        /// <summary>
        /// Index into app.Cna.CnaValueArray; -1 means not initialized, and each method checks for
        /// &gt;= 0 before indexing.
        /// </summary>
        private int m_panelcameraNo = -1;
        public string PanelName { get { return "Saturation"; } }
        public CommandPanelId PanelId { get { return CommandPanelId.PI_SATURATION; } }
        /// <summary>
        /// Command ids reported through ScanCommands; unlike the header panel's list, this one
        /// includes CMD_CHUSAT.
        /// </summary>
        private CommandId[] m_scan_commands = new CommandId[] 
        { 
            CommandId.CMD_CHU,
            CommandId.CMD_CHUSET,
            CommandId.CMD_CHUSAT,
        };
        public CommandId[] ScanCommands { get { return m_scan_commands; } }
        #endregion

        #region コンストラクタ・ハンドラ登録

        public RcpPaintMenu_Saturation()
        {
            InitializeComponent();
        }
        #endregion

        public void Initialize(int cam_no)
        {
            // A negative cam_no leaves the panel untouched, so bindings from an earlier call stay
            // on the earlier camera.
            if (cam_no >= 0)
            {
                // Set before AddBindingCollection runs, because that helper adds nothing while the
                // number is still negative.
                m_panelcameraNo = cam_no;

                // Clearing the old text and enable bindings lets a repeat call move the panel to
                // another camera's value object.
                if (BindingOperations.IsDataBound(algSaturation.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(algSaturation.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(algSaturation, RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(algSaturation, RcpAnalogItemControl.EnableProperty);
                }

                // Both inputs are one-way, so text typed into the box is not written back through
                // this binding.
                MultiBinding saturation_binding = new MultiBinding
                {
                    Bindings =
                    {
                        new Binding("ChuSaturationEnable") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                        new Binding("SaturationChuSat") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay }
                    },
                    Converter = new SaturationNormalPaintDataMultiConverter(),
                    Mode = BindingMode.OneWay
                };
                BindingOperations.SetBinding(algSaturation.TextBoxControl, TextBox.TextProperty, saturation_binding);

                // Values reach the converter in insertion order: CameraNo, Connect, CameraPower,
                // ReservePanelActive, Parallel, ReserveIrisMbActive, then ChuSaturationEnable and
                // SaturationChuSat, eight in all.
                MultiBinding Saturation_binding = new MultiBinding();
                AddBindingCollection(Saturation_binding.Bindings, null);
                Saturation_binding.Bindings.Add(new Binding("ChuSaturationEnable") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                Saturation_binding.Bindings.Add(new Binding("SaturationChuSat") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay });
                Saturation_binding.Converter = new SaturationEnableMultiValueConverter();
                Saturation_binding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(algSaturation, RcpAnalogItemControl.EnableProperty, Saturation_binding);
            }
        }

        /// <summary>
        /// Adds six bindings, or seven when propertyName is non-empty; CameraNo comes from app.Cna
        /// itself and the rest from this camera's value object.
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

        /// <summary>
        /// Sends value as a relative (CM_REL) step.
        /// </summary>
        private void Saturation_ChangeRel(short value)
        {
            if (m_panelcameraNo >= 0)
            {
                // Both m_valid and m_value must be true, so an unknown enable state blocks the
                // send just as a disabled one does.
                if (app.Cna.CnaValueArray[m_panelcameraNo].ChuSaturationEnable.m_valid && app.Cna.CnaValueArray[m_panelcameraNo].ChuSaturationEnable.m_value)
                {
                    app.Cna.SendChuSaturationCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
                }
            }
        }

        /// <summary>
        /// Same gate as the relative sender, but value goes out as an absolute (CM_ABS) setting.
        /// </summary>
        private void Saturation_ChangeAbs(short value)
        {
            if (m_panelcameraNo >= 0)
            {
                if (app.Cna.CnaValueArray[m_panelcameraNo].ChuSaturationEnable.m_valid && app.Cna.CnaValueArray[m_panelcameraNo].ChuSaturationEnable.m_value)
                {
                    app.Cna.SendChuSaturationCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
                }
            }
        }

        /// <summary>
        /// Parses the text with ShortToNormalPaintDataConverter.ConvertBack and sends the result as
        /// an absolute value. Returns true whenever the parsed value is valid, even if the enable
        /// gate stops the send. Returns false when not initialized or when the text does not parse.
        /// </summary>
        private bool Saturation_ChangeVal(string value)
        {
            if (m_panelcameraNo >= 0)
            {
                ShortToNormalPaintDataConverter k_convert = new ShortToNormalPaintDataConverter();
                CnaShortValue rval = (CnaShortValue)k_convert.ConvertBack(value, null, null, null);

                if (rval.m_valid)
                {
                    if (app.Cna.CnaValueArray[m_panelcameraNo].ChuSaturationEnable.m_valid && app.Cna.CnaValueArray[m_panelcameraNo].ChuSaturationEnable.m_value)
                    {
                        app.Cna.SendChuSaturationCom(app.Cna.AllOn, CommandModifier.CM_ABS, rval.m_value);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends CM_CLEAR with a value of 0 under the same enable gate.
        /// </summary>
        private void Saturation_Clear()
        {
            if (m_panelcameraNo >= 0)
            {
                if (app.Cna.CnaValueArray[m_panelcameraNo].ChuSaturationEnable.m_valid && app.Cna.CnaValueArray[m_panelcameraNo].ChuSaturationEnable.m_value)
                {
                    app.Cna.SendChuSaturationCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
                }
            }
        }
    }
}
