/*
 * Gamma on/off button for a paint menu panel: its style and enabled state are bound to one
 * camera's value entry, and pressing it sends a gamma command. Initialize must be called with a
 * non-negative camera number first; until then m_panelcameraNo stays -1, no bindings exist, and
 * the AllOn branch of the handlers sends nothing. The button's style follows that camera's GammaOn
 * through a converter. Its enabled state comes from a multi-value converter fed by several camera
 * states. The click and mouse-down handlers do the same work, and app.ButtonTrigger decides which
 * of them acts.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Telririx.Common.CnaClassLibrary;
using Telririx.PcRcp;
using Telririx.RcpCommon.RcpConverter;

namespace Telririx.RcpControls.PaintMenu
{
    public partial class RcpPaintMenu_Gamma_Header : UserControl, Telririx.RcpCommon.RcpInterface.PaintMenu_CommandPanelIF
    {

        private App app = (App)(Application.Current);
        /// <summary>
        /// -1 means no camera is assigned; AddBindingCollection and the AllOn branch of both
        /// handlers check for &gt;= 0 before indexing CnaValueArray.
        /// </summary>
        private int m_panelcameraNo = -1;

        // This panel support this command.
        private CommandId[] m_scan_commands = new CommandId[1];

        public RcpPaintMenu_Gamma_Header()
        {
            InitializeComponent();
        }

        #region _PaintMenu_CommandPanelIF member

        public string PanelName
        {
            get { return "Gamma"; }
        }

        public Telririx.RcpCommon.RcpInterface.CommandPanelId PanelId
        {
            get { return Telririx.RcpCommon.RcpInterface.CommandPanelId.PI_GAMMA; }
        }

        public CommandId[] ScanCommands
        {
            get { return m_scan_commands; }
        }

        public void Initialize(int cam_no)
        {
            // A negative cam_no leaves the panel untouched, including any bindings set by an
            // earlier call.
            if (cam_no >= 0)
            {
                // Stored before any binding is built, because AddBindingCollection reads it to
                // choose the source entry.
                m_panelcameraNo = cam_no;

                // Clear the bindings.
                if (System.Windows.Data.BindingOperations.IsDataBound(btnGamma, Button.StyleProperty))
                {
                    System.Windows.Data.BindingOperations.ClearBinding(btnGamma, Button.StyleProperty);
                }
                if (System.Windows.Data.BindingOperations.IsDataBound(btnGamma, Button.IsEnabledProperty))
                {
                    System.Windows.Data.BindingOperations.ClearBinding(btnGamma, Button.IsEnabledProperty);
                }

                System.Windows.Data.Binding binding = new Binding("GammaOn");
                // The source is this camera's entry, so the style follows only this camera's
                // GammaOn.
                binding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                binding.Converter = (IValueConverter)new CnaBoolValueToBlueCustomButtonStyleConverter();
                binding.ConverterParameter = false;
                binding.Mode = BindingMode.OneWay;
                System.Windows.Data.BindingOperations.SetBinding(btnGamma, Button.StyleProperty, binding);

                // The converter receives seven values in a fixed order: CameraNo from app.Cna,
                // then Connect, CameraPower, ReservePanelActive, Parallel, ReserveIrisMbActive and
                // GammaOn from this camera's entry. Reordering the adds in AddBindingCollection
                // changes which value the converter sees at each position.
                MultiBinding multibinding = new MultiBinding();
                Collection<BindingBase> multibindings = multibinding.Bindings;
                AddBindingCollection(multibindings, "GammaOn");
                multibinding.Converter = new EnableMultiValueConverter();
                multibinding.Mode = BindingMode.OneWay;
                System.Windows.Data.BindingOperations.SetBinding(btnGamma, Button.IsEnabledProperty, multibinding);
            }
        }

        #endregion

        /// <summary>
        /// Adds nothing when no camera is assigned. With a null or empty propertyName it adds six
        /// bindings instead of seven.
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                Binding cnaBind
                    = new Binding("CameraNo");
                // CameraNo is read from app.Cna itself rather than from the per-camera entry.
                cnaBind.Source = app.Cna;
                cnaBind.Mode = BindingMode.OneWay;
                bindings.Add(cnaBind);

                //---------
                // Connect cnamp
                //---------
                Binding connectBind
                    = new Binding("Connect");
                connectBind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                connectBind.Mode = BindingMode.OneWay;
                bindings.Add(connectBind);

                //---------
                // Power Status factor
                //---------
                Binding powerFctBind
                    = new Binding("CameraPower");
                powerFctBind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                powerFctBind.Mode = BindingMode.OneWay;
                bindings.Add(powerFctBind);

                //---------
                // Reserve panel active factor
                //---------
                Binding rvFctBind
                    = new Binding("ReservePanelActive");
                rvFctBind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                rvFctBind.Mode = BindingMode.OneWay;
                bindings.Add(rvFctBind);

                Binding rmFctBind
                    = new Binding("Parallel");
                rmFctBind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                rmFctBind.Mode = BindingMode.OneWay;
                bindings.Add(rmFctBind);

                Binding irisFctBind
                    = new Binding("ReserveIrisMbActive");
                irisFctBind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                irisFctBind.Mode = BindingMode.OneWay;
                bindings.Add(irisFctBind);

                // The extra per-camera property always goes last, after the six fixed factors.
                if (!System.String.IsNullOrEmpty(propertyName))
                {
                    Binding param
                        = new Binding(propertyName);
                    param.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    param.Mode = BindingMode.OneWay;
                    bindings.Add(param);
                }
            }
        }

        private void btnGamma_Click(object sender, RoutedEventArgs e)
        {
            // Acts only when the trigger type is Click; the mouse-down handler covers Down, so
            // only one of the two acts for a given setting.
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                if (app.Cna.AllOn)
                {
                    // A command is sent only when the current GammaOn is valid. It is sent as
                    // CM_ABS with the inverse of the current value; for example, m_value true
                    // sends false, which turns gamma off. With no camera assigned or an invalid
                    // value, nothing is sent.
                    if (m_panelcameraNo >= 0 &&
                      app.Cna.CnaValueArray[m_panelcameraNo].GammaOn.m_valid)
                    {
                        app.Cna.SendGammaOnCom(true,
                                                CommandModifier.CM_ABS,
                                                !app.Cna.CnaValueArray[m_panelcameraNo].GammaOn.m_value,
                                                true);
                    }
                }
                else
                {
                    // When AllOn is false, this command goes out with CM_REL and false, whatever
                    // camera the panel shows.
                    app.Cna.SendGammaOnCom(false,
                                            CommandModifier.CM_REL,
                                            false,
                                            true);
                }
            }
        }

        /// <summary>
        /// Same logic as btnGamma_Click, but it runs on the preview mouse-down and acts only when
        /// the trigger type is Down.
        /// </summary>
        private void btnGamma_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                if (app.Cna.AllOn)
                {
                    // As in the click handler, the toggle needs a valid current value for this
                    // camera.
                    if (m_panelcameraNo >= 0 &&
                      app.Cna.CnaValueArray[m_panelcameraNo].GammaOn.m_valid)
                    {
                        app.Cna.SendGammaOnCom(true,
                                                CommandModifier.CM_ABS,
                                                !app.Cna.CnaValueArray[m_panelcameraNo].GammaOn.m_value,
                                                true);
                    }
                }
                else
                {
                    // This send uses neither the camera number nor the current GammaOn value.
                    app.Cna.SendGammaOnCom(false,
                                            CommandModifier.CM_REL,
                                            false,
                                            true);
                }
            }
        }
    }
}
