/*
 * Shows one camera's skin detail on state on a single button, and lets the user switch it.
 * Initialize binds the button's style to that camera's SkindetailSkinDetailOn value. It binds the
 * button's enabled state to a multi-binding that AddBindingCollection fills from shared connection
 * and status values. A press sends a skin detail command through app.Cna. Depending on
 * app.ButtonTrigger, the send comes from either the Click handler or the
 * PreviewMouseLeftButtonDown handler. Until Initialize gets a non-negative camera number, the
 * button has no bindings, and the AllOn branch of both handlers sends nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpCommon.RcpResources;
using Telririx.RcpControls.RcpWindows;
using Telririx.PcRcp;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_Skindetail_Header.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_SkinDetail_Header : UserControl, PaintMenu_CommandPanelIF
    {
        #region // Properties

        public String PanelName { get { return "Skin Detail"; } }

        public CommandPanelId PanelId
        {
            get { return CommandPanelId.PI_SKIN_DETAIL; }
        }

        /// <summary>
        /// ScanCommands returns this same array instance on every call, so writing into it changes
        /// what every later caller sees. It holds one entry, the skin detail on command.
        /// </summary>
        CommandId[] m_scan_commands = new CommandId[1] { CommandId.ID_SKINDETAIL_SKIN_DETAIL_ON };
        public CommandId[] ScanCommands { get { return m_scan_commands; } }
       
        #endregion

        #region // Privates
        /// <summary>
        /// Read once when the control is constructed; the cast assumes the running application
        /// object is App.
        /// </summary>
        private App app = (App)Application.Current;

        /// <summary>
        /// -1 means no camera has been set. It stays -1 until Initialize gets a non-negative
        /// number, and a later negative argument leaves the previous number in place.
        /// </summary>
        private int m_panelcameraNo = -1;        

        #endregion

        public RcpPaintMenu_SkinDetail_Header()
        {
            InitializeComponent();
        }

        #region // Public Methods
        public void Initialize(int cam_no)
        {
            if (cam_no >= 0)
            {
                m_panelcameraNo = cam_no;

                //multibind cleaar
                if (BindingOperations.IsDataBound(btnSkinDetail, Button.StyleProperty))
                {
                    // Existing bindings are removed before rebinding, so calling Initialize again
                    // for another camera leaves only the new camera's sources on the button.
                    BindingOperations.ClearBinding(btnSkinDetail, Button.StyleProperty);
                }

                if (BindingOperations.IsDataBound(btnSkinDetail, Button.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnSkinDetail, Button.IsEnabledProperty);
                }


                //goto_panel_cb set
                Binding goto_panel_style_bind = new Binding("SkindetailSkinDetailOn");
                // The source is the value object of this panel's camera, picked by indexing
                // CnaValueArray with m_panelcameraNo.
                goto_panel_style_bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                goto_panel_style_bind.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
                // The converter also receives true as its parameter; how that changes the style is
                // decided inside the converter.
                goto_panel_style_bind.ConverterParameter = true;
                goto_panel_style_bind.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnSkinDetail, Button.StyleProperty, goto_panel_style_bind);

                //enable
                MultiBinding goto_panel_enable_bind = new MultiBinding();
                Collection<BindingBase> goto_panel_enable_binds = goto_panel_enable_bind.Bindings;
                // This supplies the six shared status bindings followed by SkindetailSkinDetailOn,
                // so the enable converter receives seven values.
                AddBindingCollection(goto_panel_enable_binds, "SkindetailSkinDetailOn");
                goto_panel_enable_bind.Converter = new EnableMultiValueConverter();
                goto_panel_enable_bind.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnSkinDetail, Button.IsEnabledProperty, goto_panel_enable_bind);
            }
        }
        #endregion
        #region // Privates Methods

        /// <summary>
        /// Appends bindings in a fixed order: CameraNo on app.Cna, then Connect, CameraPower,
        /// ReservePanelActive, Parallel and ReserveIrisMbActive on this camera's value object, then
        /// the named property. A multi-value converter receives its values by position, so
        /// reordering these lines changes which value the converter sees at each index.
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            // With no camera set, nothing is added and the multi-binding stays empty.
            if (m_panelcameraNo >= 0)
            {
                Binding AllOnBind = new Binding("CameraNo");
                AllOnBind.Source = app.Cna;
                AllOnBind.Mode = BindingMode.OneWay;
                bindings.Add(AllOnBind);

                Binding ConnectBind = new Binding("Connect");
                ConnectBind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ConnectBind.Mode = BindingMode.OneWay;
                bindings.Add(ConnectBind);

                Binding CameraPowerBind = new Binding("CameraPower");
                CameraPowerBind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                CameraPowerBind.Mode = BindingMode.OneWay;
                bindings.Add(CameraPowerBind);

                Binding ReservePanelActiveBind = new Binding("ReservePanelActive");
                ReservePanelActiveBind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ReservePanelActiveBind.Mode = BindingMode.OneWay;
                bindings.Add(ReservePanelActiveBind);

                Binding ParallelBind = new Binding("Parallel");
                ParallelBind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ParallelBind.Mode = BindingMode.OneWay;
                bindings.Add(ParallelBind);

                Binding ParallelRightEyeBind = new Binding("ReserveIrisMbActive");
                ParallelRightEyeBind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ParallelRightEyeBind.Mode = BindingMode.OneWay;
                bindings.Add(ParallelRightEyeBind);

                // A null or empty name adds no last binding, so the converter then receives six
                // values instead of seven.
                if (string.IsNullOrEmpty(propertyName) == false)
                {
                    Binding PropertyBind = new Binding(propertyName);
                    PropertyBind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    PropertyBind.Mode = BindingMode.OneWay;
                    bindings.Add(PropertyBind);
                }

            }
        }

        private void btnSkinDetail_Click(object sender, RoutedEventArgs e)
        {
            // Click acts only when ButtonTrigger is Click, and the preview handler only when it is
            // Down, so one press never sends twice.
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                //paint
                if (app.Cna.AllOn == true)
                {
                    // With AllOn set, an absolute value is sent: the inverse of this camera's
                    // current state, for example m_value true sends false. If no camera is set or
                    // the value is not marked valid, nothing is sent.
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].SkindetailSkinDetailOn.m_valid == true))
                    {
                        app.Cna.SendSkindetailSkinDetailOnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].SkindetailSkinDetailOn.m_value, true);
                    }
                }
                else
                {
                    // For one camera a CM_REL toggle is sent with no value, so the current state is
                    // not needed here.
                    app.Cna.SendSkindetailSkinDetailOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// Runs the same logic as btnSkinDetail_Click, but on the press itself rather than on the
        /// completed click, and only when app.ButtonTrigger is Down.
        /// </summary>
        private void btnSkinDetail_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                //paint
                if (app.Cna.AllOn == true)
                {
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].SkindetailSkinDetailOn.m_valid == true))
                    {
                        app.Cna.SendSkindetailSkinDetailOnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].SkindetailSkinDetailOn.m_value, true);
                    }
                }
                else
                {
                    app.Cna.SendSkindetailSkinDetailOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        #endregion
    }
}
