/*
 * Shows one camera's power state and four mode toggles (Test1, Test2, Bars, Close) as a panel, and
 * turns button presses into commands sent through app.Cna. Initialize picks the camera and binds
 * each button's style and enabled state, and the power label's colour, to that camera's entry in
 * app.Cna.CnaValueArray, so the UI follows incoming values without further code here. Each button
 * has a pair of handlers, one for Click and one for PreviewMouseLeftButtonDown. app.ButtonTrigger
 * lets only one of each pair act, so a press sends at most one command. Until Initialize gets a
 * non-negative camera number, no bindings are made and, while AllOn is true, the handlers send
 * nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpInterface;
using Telririx.PcRcp;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// Interaction logic for RcpPaintMenu_ModeSwitch.xaml
    /// </summary>
    public partial class RcpPaintMenu_ModeSwitch : UserControl, PaintMenu_CommandPanelIF
    {
        #region Private Fields

        /// <summary>
        /// Taken once at construction. The cast assumes the running application is
        /// Telririx.PcRcp.App, and it throws if it is not.
        /// </summary>
        private Telririx.PcRcp.App app = (Telririx.PcRcp.App)Application.Current;
        /// <summary>
        /// The value -1 means no camera is assigned. Initialize ignores negative numbers, so this
        /// stays -1 until a valid call. Both AddBindingCollection and the handlers test for &gt;= 0
        /// before they index CnaValueArray.
        /// </summary>
        private int m_panelcameraNo = -1;

        /// <summary>
        /// ScanCommands hands out this same array instance on every call rather than a copy.
        /// </summary>
        private CommandId[] m_scan_commands = new CommandId[]
        {
            CommandId.CI_MODE_CAMPW_ON,
            CommandId.CI_REQUEST_MODE_SWITCH,
            CommandId.CI_MODE_SWITCH
        };

        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent creates the named controls (btnCamPw, lblCamPw, btnTest1 and the
        /// others) that Initialize binds, so Initialize can only run after construction.
        /// </summary>
        public RcpPaintMenu_ModeSwitch()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Property
        /// <summary>
        /// These fixed values describe the panel through PaintMenu_CommandPanelIF: a display name,
        /// a panel id and the command list above.
        /// </summary>
        public string PanelName { get { return "Mode Switch"; } }
        public CommandPanelId PanelId { get { return CommandPanelId.PI_MODE_SWITCH; } }
        public CommandId[] ScanCommands { get { return m_scan_commands; } }
        #endregion

        #region Public Method

        /// <summary>
        /// Does nothing for a negative cam_no, which leaves any earlier camera and bindings in
        /// place. Otherwise cam_no is used directly as an index into app.Cna.CnaValueArray, so it
        /// must be valid there. Calling it again with another number moves every binding to that
        /// camera.
        /// </summary>
        public void Initialize(int cam_no)
        {
            if (cam_no >= 0)
            {
                m_panelcameraNo = cam_no;

                // Remove Binding
                if (BindingOperations.IsDataBound(btnCamPw, FrameworkElement.StyleProperty))
                {
                    BindingOperations.ClearBinding(btnCamPw, FrameworkElement.StyleProperty);
                }
                if (BindingOperations.IsDataBound(btnCamPw, UIElement.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnCamPw, UIElement.IsEnabledProperty);
                }
                if (BindingOperations.IsDataBound(lblCamPw, Label.ForegroundProperty))
                {
                    BindingOperations.ClearBinding(lblCamPw, Label.ForegroundProperty);
                }

                if (BindingOperations.IsDataBound(btnTest1, FrameworkElement.StyleProperty))
                {
                    BindingOperations.ClearBinding(btnTest1, FrameworkElement.StyleProperty);
                }
                if (BindingOperations.IsDataBound(btnTest1, UIElement.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnTest1, UIElement.IsEnabledProperty);
                }

                if (BindingOperations.IsDataBound(btnTest2, FrameworkElement.StyleProperty))
                {
                    BindingOperations.ClearBinding(btnTest2, FrameworkElement.StyleProperty);
                }
                if (BindingOperations.IsDataBound(btnTest2, UIElement.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnTest2, UIElement.IsEnabledProperty);
                }

                if (BindingOperations.IsDataBound(btnBars, FrameworkElement.StyleProperty))
                {
                    BindingOperations.ClearBinding(btnBars, FrameworkElement.StyleProperty);
                }
                if (BindingOperations.IsDataBound(btnBars, UIElement.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnBars, UIElement.IsEnabledProperty);
                }

                if (BindingOperations.IsDataBound(btnClose, FrameworkElement.StyleProperty))
                {
                    BindingOperations.ClearBinding(btnClose, FrameworkElement.StyleProperty);
                }
                if (BindingOperations.IsDataBound(btnClose, UIElement.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnClose, UIElement.IsEnabledProperty);
                }

                // The power button's style follows this camera's CameraPower through the
                // converter. OneWay means the control never writes back to the source.
                Binding StyleBinding = new Binding("CameraPower");
                StyleBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                StyleBinding.Mode = BindingMode.OneWay;
                StyleBinding.Converter = new CnaCameraPowerStatusValueToCustomButtonStyleConverter();
                BindingOperations.SetBinding(btnCamPw, FrameworkElement.StyleProperty, StyleBinding);

                // The enabled state depends on seven sources: the six added first by
                // AddBindingCollection, then CameraPower again as the button-specific value.
                // CameraPower therefore arrives twice, at positions 2 and 6 of the values the
                // converter receives.
                MultiBinding ButtonEnableMultiBinding = new MultiBinding();
                AddBindingCollection(ButtonEnableMultiBinding.Bindings, "CameraPower");
                ButtonEnableMultiBinding.Converter = new EnableMultiValueConverter();
                ButtonEnableMultiBinding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnCamPw, UIElement.IsEnabledProperty, ButtonEnableMultiBinding);

                // The label's foreground is derived from the same CameraPower value that drives
                // the button style.
                Binding LabelForeBinding = new Binding("CameraPower");
                LabelForeBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                LabelForeBinding.Mode = BindingMode.OneWay;
                LabelForeBinding.Converter = new CnaCameraPowerStatusValueToPowerUpBrushConverter();
                BindingOperations.SetBinding(lblCamPw, Label.ForegroundProperty, LabelForeBinding);


                // Each mode button follows one pattern: its Style comes from its own flag through
                // the bool-to-blue-style converter, and its IsEnabled comes from the shared
                // sources plus that flag. Test1 uses ModeTest1On.
                Binding StyleTest1Binding = new Binding("ModeTest1On");
                StyleTest1Binding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                StyleTest1Binding.Mode = BindingMode.OneWay;
                StyleTest1Binding.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
                BindingOperations.SetBinding(btnTest1, FrameworkElement.StyleProperty, StyleTest1Binding);

                // The converter receives seven values here, with ModeTest1On last (position 6).
                MultiBinding ButtonTest1EnableMultiBinding = new MultiBinding();
                AddBindingCollection(ButtonTest1EnableMultiBinding.Bindings, "ModeTest1On");
                ButtonTest1EnableMultiBinding.Converter = new EnableMultiValueConverter();
                ButtonTest1EnableMultiBinding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnTest1, UIElement.IsEnabledProperty, ButtonTest1EnableMultiBinding);

                // Same pattern for Test2, driven by ModeTest2On.
                Binding StyleTest2Binding = new Binding("ModeTest2On");
                StyleTest2Binding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                StyleTest2Binding.Mode = BindingMode.OneWay;
                StyleTest2Binding.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
                BindingOperations.SetBinding(btnTest2, FrameworkElement.StyleProperty, StyleTest2Binding);

                MultiBinding ButtonTest2EnableMultiBinding = new MultiBinding();
                AddBindingCollection(ButtonTest2EnableMultiBinding.Bindings, "ModeTest2On");
                ButtonTest2EnableMultiBinding.Converter = new EnableMultiValueConverter();
                ButtonTest2EnableMultiBinding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnTest2, UIElement.IsEnabledProperty, ButtonTest2EnableMultiBinding);

                // Same pattern for Bars, driven by ModeBarsOn.
                Binding StyleBarsBinding = new Binding("ModeBarsOn");
                StyleBarsBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                StyleBarsBinding.Mode = BindingMode.OneWay;
                StyleBarsBinding.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
                BindingOperations.SetBinding(btnBars, FrameworkElement.StyleProperty, StyleBarsBinding);

                MultiBinding ButtonBarsEnableMultiBinding = new MultiBinding();
                AddBindingCollection(ButtonBarsEnableMultiBinding.Bindings, "ModeBarsOn");
                ButtonBarsEnableMultiBinding.Converter = new EnableMultiValueConverter();
                ButtonBarsEnableMultiBinding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnBars, UIElement.IsEnabledProperty, ButtonBarsEnableMultiBinding);

                // Same pattern for Close, driven by ModeCloseOn.
                Binding StyleCloseBinding = new Binding("ModeCloseOn");
                StyleCloseBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                StyleCloseBinding.Mode = BindingMode.OneWay;
                StyleCloseBinding.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
                BindingOperations.SetBinding(btnClose, FrameworkElement.StyleProperty, StyleCloseBinding);

                MultiBinding ButtonCloseEnableMultiBinding = new MultiBinding();
                AddBindingCollection(ButtonCloseEnableMultiBinding.Bindings, "ModeCloseOn");
                ButtonCloseEnableMultiBinding.Converter = new EnableMultiValueConverter();
                ButtonCloseEnableMultiBinding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnClose, UIElement.IsEnabledProperty, ButtonCloseEnableMultiBinding);
            }
        }
        /// <summary>
        /// Appends bindings in a fixed order: CameraNo, Connect, CameraPower, ReservePanelActive,
        /// Parallel, ReserveIrisMbActive, then propertyName. A multi-value converter receives
        /// values in the order of its Bindings collection, so reordering these changes what each
        /// position means to EnableMultiValueConverter. It adds nothing while no camera is
        /// assigned, but Initialize only calls it after setting m_panelcameraNo.
        /// </summary>
        private void AddBindingCollection(System.Collections.ObjectModel.Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                // This first source is app.Cna itself, not the per-camera entry, so every panel's
                // enabled state also reacts to changes of CameraNo.
                Binding NullCheckBinding1 = new Binding("CameraNo");
                NullCheckBinding1.Source = app.Cna;
                NullCheckBinding1.Mode = BindingMode.OneWay;
                bindings.Add(NullCheckBinding1);

                Binding NullCheckBinding2 = new Binding("Connect");
                // The remaining fixed sources come from the assigned camera's entry. Rebinding
                // through Initialize therefore moves them to the new camera.
                NullCheckBinding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                NullCheckBinding2.Mode = BindingMode.OneWay;
                bindings.Add(NullCheckBinding2);

                Binding NullCheckBinding3 = new Binding("CameraPower");
                NullCheckBinding3.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                NullCheckBinding3.Mode = BindingMode.OneWay;
                bindings.Add(NullCheckBinding3);

                Binding NullCheckBinding4 = new Binding("ReservePanelActive");
                NullCheckBinding4.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                NullCheckBinding4.Mode = BindingMode.OneWay;
                bindings.Add(NullCheckBinding4);

                Binding NullCheckBinding5 = new Binding("Parallel");
                NullCheckBinding5.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                NullCheckBinding5.Mode = BindingMode.OneWay;
                bindings.Add(NullCheckBinding5);

                Binding NullCheckBinding6 = new Binding("ReserveIrisMbActive");
                NullCheckBinding6.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                NullCheckBinding6.Mode = BindingMode.OneWay;
                bindings.Add(NullCheckBinding6);


                // With a null or empty name, only the six shared bindings are added. Every call in
                // this class passes a name, so each enable multibinding ends up with seven.
                if (!string.IsNullOrEmpty(propertyName))
                {
                    Binding StyleBinding = new Binding(propertyName);
                    StyleBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    StyleBinding.Mode = BindingMode.OneWay;
                    bindings.Add(StyleBinding);
                }
            }
        }
        #endregion

        #region Private Event

        /// <summary>
        /// Runs only when app.ButtonTrigger is Click; in Down mode the preview handler below does
        /// the work instead. With AllOn true, a command is sent only when a camera is assigned and
        /// its CameraPower value is valid. Otherwise nothing is sent.
        /// </summary>
        private void btnCamPw_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == Telririx.PcRcp.App.ButtonExecType.Click)
            {
                if (app.Cna.AllOn == true)
                {
                    // RCP Checks
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].CameraPower.m_valid == true))
                    {
                        // Sends the opposite of the current power state: on when the camera is
                        // CAMPW_OFF, off for any other status.
                        app.Cna.SendModeCampwOnCom(true, CommandModifier.CM_ABS, (app.Cna.CnaValueArray[m_panelcameraNo].CameraPower.m_value == CameraPowerStatus.CAMPW_OFF), true);
                    }
                }
                else
                {
                    // With AllOn false, a CM_REL command with false arguments is sent without
                    // checking m_panelcameraNo or any camera value, so this branch works even
                    // before Initialize.
                    app.Cna.SendModeCampwOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// PreviewMouseLeftButtonDown fires when the button is pressed, before Click fires on
        /// release. It acts only in Down mode, with the same checks and commands as the Click
        /// handler.
        /// </summary>
        private void btnCamPw_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == Telririx.PcRcp.App.ButtonExecType.Down)
            {
                if (app.Cna.AllOn == true)
                {
                    // RCP Checks
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].CameraPower.m_valid == true))
                    {
                        // Example: if CameraPower.m_value is CAMPW_OFF, the third argument is
                        // true; for any other status it is false.
                        app.Cna.SendModeCampwOnCom(true, CommandModifier.CM_ABS, (app.Cna.CnaValueArray[m_panelcameraNo].CameraPower.m_value == CameraPowerStatus.CAMPW_OFF), true);
                    }
                }
                else
                {
                    app.Cna.SendModeCampwOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// Acts only in Click mode. With AllOn true, it sends an absolute value that inverts the
        /// camera's current ModeTest1On, and only if that value is valid.
        /// </summary>
        private void btnTest1_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == Telririx.PcRcp.App.ButtonExecType.Click)
            {
                if (app.Cna.AllOn == true)
                {
                    // RCP Checks
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].ModeTest1On.m_valid == true))
                    {
                        // Example: if ModeTest1On.m_value is true, false is sent; if it is false,
                        // true is sent.
                        app.Cna.SendModeTest1OnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].ModeTest1On.m_value, true);
                    }
                }
                else
                {
                    // Relative send with false arguments, made without any camera or validity
                    // check.
                    app.Cna.SendModeTest1OnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// Down-mode twin of btnTest1_Click: same checks and the same inverted ModeTest1On value,
        /// sent on press.
        /// </summary>
        private void btnTest1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == Telririx.PcRcp.App.ButtonExecType.Down)
            {
                if (app.Cna.AllOn == true)
                {
                    // RCP Checks
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].ModeTest1On.m_valid == true))
                    {
                        app.Cna.SendModeTest1OnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].ModeTest1On.m_value, true);
                    }
                }
                else
                {
                    app.Cna.SendModeTest1OnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// Click-mode toggle for Test2. It sends the inverse of a valid ModeTest2On with CM_ABS,
        /// and falls back to the unchecked CM_REL send when AllOn is false.
        /// </summary>
        private void btnTest2_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == Telririx.PcRcp.App.ButtonExecType.Click)
            {
                if (app.Cna.AllOn == true)
                {
                    // RCP Checks
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].ModeTest2On.m_valid == true))
                    {
                        app.Cna.SendModeTest2OnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].ModeTest2On.m_value, true);
                    }
                }
                else
                {
                    app.Cna.SendModeTest2OnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// Down-mode twin of btnTest2_Click, sending on press with identical logic.
        /// </summary>
        private void btnTest2_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == Telririx.PcRcp.App.ButtonExecType.Down)
            {
                if (app.Cna.AllOn == true)
                {
                    // RCP Checks
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].ModeTest2On.m_valid == true))
                    {
                        app.Cna.SendModeTest2OnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].ModeTest2On.m_value, true);
                    }
                }
                else
                {
                    app.Cna.SendModeTest2OnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// Click-mode toggle for Bars. With AllOn true and a valid ModeBarsOn, it sends the inverse
        /// of ModeBarsOn. For example, current false sends true.
        /// </summary>
        private void btnBars_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == Telririx.PcRcp.App.ButtonExecType.Click)
            {
                if (app.Cna.AllOn == true)
                {
                    // RCP Checks
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].ModeBarsOn.m_valid == true))
                    {
                        app.Cna.SendModeBarsOnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].ModeBarsOn.m_value, true);
                    }
                }
                else
                {
                    app.Cna.SendModeBarsOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// Down-mode twin of btnBars_Click. Only one of the pair acts for a given ButtonTrigger
        /// setting.
        /// </summary>
        private void btnBars_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == Telririx.PcRcp.App.ButtonExecType.Down)
            {
                if (app.Cna.AllOn == true)
                {
                    // RCP Checks
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].ModeBarsOn.m_valid == true))
                    {
                        app.Cna.SendModeBarsOnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].ModeBarsOn.m_value, true);
                    }
                }
                else
                {
                    app.Cna.SendModeBarsOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// Click-mode toggle for Close. It sends the inverse of a valid ModeCloseOn when AllOn is
        /// true, and the unchecked CM_REL send otherwise.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == Telririx.PcRcp.App.ButtonExecType.Click)
            {
                if (app.Cna.AllOn == true)
                {
                    // RCP Checks
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].ModeCloseOn.m_valid == true))
                    {
                        app.Cna.SendModeCloseOnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].ModeCloseOn.m_value, true);
                    }
                }
                else
                {
                    app.Cna.SendModeCloseOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// Down-mode twin of btnClose_Click, with the same checks and inverted value, sent when the
        /// left button goes down.
        /// </summary>
        private void btnClose_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == Telririx.PcRcp.App.ButtonExecType.Down)
            {
                if (app.Cna.AllOn == true)
                {
                    // RCP Checks
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].ModeCloseOn.m_valid == true))
                    {
                        app.Cna.SendModeCloseOnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].ModeCloseOn.m_value, true);
                    }
                }
                else
                {
                    app.Cna.SendModeCloseOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        #endregion
    }
}
