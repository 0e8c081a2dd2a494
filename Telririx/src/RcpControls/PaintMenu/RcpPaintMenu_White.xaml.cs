/*
 * Drives the White panel for one camera: three analog items for the red, green and blue white
 * levels, and an ATW button. Initialize clears any earlier bindings. It then binds each item's
 * text to the camera's WhiteR, WhiteG or WhiteB value, and binds the enabled state of each item
 * and the button to multi-bindings built by AddBindingCollection. The ATW button toggles
 * WhiteATWOn through app.Cna, from the Click or the preview mouse-down handler according to
 * app.ButtonTrigger. The private change and clear methods send level commands whose target follows
 * AllOn at send time, and ClearPanel clears all three levels after the user confirms.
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
using Telririx.RcpControls.Items;
using Telririx.RcpControls.RcpWindows;
using Telririx.PcRcp;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_White.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_White : UserControl, PaintMenu_CommandPanelIF
    {
        #region // Properties

        public String PanelName { get { return "White"; } }

        public CommandPanelId PanelId
        {
            get { return CommandPanelId.PI_WHITE; }
        }

        /// <summary>
        /// Four commands: the three white levels and ATW on. ScanCommands returns this same array
        /// instance each time, so changes to it are seen by every caller.
        /// </summary>
        CommandId[] m_scan_commands = new CommandId[4] {
            CommandId.ID_WHITE_R, CommandId.ID_WHITE_G, CommandId.ID_WHITE_B, CommandId.ID_WHITE_ATW_ON };
        public CommandId[] ScanCommands { get { return m_scan_commands; } }

        #endregion

        #region // Privates

        /// <summary>
        /// Read once at construction; the cast assumes the running application object is App.
        /// </summary>
        private App app = (App)Application.Current;

        /// <summary>
        /// -1 means no camera has been set. Only a non-negative argument to Initialize replaces it,
        /// and the ATW handlers' AllOn branch sends nothing while it is -1.
        /// </summary>
        private int m_panelcameraNo = -1;        

        #endregion


        public RcpPaintMenu_White()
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
                if (BindingOperations.IsDataBound(algWhiteR.TextBoxControl, TextBox.TextProperty))
                {
                    // Every text and enable binding is cleared before rebinding, so a repeated
                    // Initialize for another camera leaves only that camera's sources on the
                    // controls.
                    BindingOperations.ClearBinding(algWhiteR.TextBoxControl, TextBox.TextProperty);
                }

                if (BindingOperations.IsDataBound(algWhiteR, RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(algWhiteR, RcpAnalogItemControl.EnableProperty);
                }

                if (BindingOperations.IsDataBound(algWhiteG.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(algWhiteG.TextBoxControl, TextBox.TextProperty);
                }

                if (BindingOperations.IsDataBound(algWhiteG, RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(algWhiteG, RcpAnalogItemControl.EnableProperty);
                }

                if (BindingOperations.IsDataBound(algWhiteB.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(algWhiteB.TextBoxControl, TextBox.TextProperty);
                }

                if (BindingOperations.IsDataBound(algWhiteB, RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(algWhiteB, RcpAnalogItemControl.EnableProperty);
                }

                if (BindingOperations.IsDataBound(btnATW, Button.StyleProperty))
                {
                    BindingOperations.ClearBinding(btnATW, Button.StyleProperty);
                }

                if (BindingOperations.IsDataBound(btnATW, Button.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnATW, Button.IsEnabledProperty);
                }

                //WhiteR_Set
                Binding WhiteR_bind = new Binding("WhiteR");
                // The source is the value object of this panel's camera. The binding is one-way,
                // so text typed into the box is not written back through it.
                WhiteR_bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                WhiteR_bind.Mode = BindingMode.OneWay;
                // The converter turns the camera's value into the text shown; green and blue use
                // the same converter type.
                WhiteR_bind.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(algWhiteR.TextBoxControl, TextBox.TextProperty, WhiteR_bind);
                MultiBinding WhiteR_enable_bind = new MultiBinding();
                Collection<BindingBase> WhiteR_enable_binds = WhiteR_enable_bind.Bindings;
                // The enable multi-binding gets the six shared status values followed by WhiteR,
                // seven in all. Green, blue and ATW repeat this with their own property name.
                AddBindingCollection(WhiteR_enable_binds, "WhiteR");
                WhiteR_enable_bind.Converter = new EnableMultiValueConverter();
                WhiteR_enable_bind.Mode = BindingMode.OneWay;
                // Enable is bound on the analog item itself, while the text is bound on its inner
                // TextBoxControl, so both targets must be cleared separately in the block above.
                BindingOperations.SetBinding(algWhiteR, RcpAnalogItemControl.EnableProperty, WhiteR_enable_bind);

                //WhiteG_Set
                Binding WhiteG_bind = new Binding("WhiteG");
                WhiteG_bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                WhiteG_bind.Mode = BindingMode.OneWay;
                WhiteG_bind.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(algWhiteG.TextBoxControl, TextBox.TextProperty, WhiteG_bind);
                MultiBinding WhiteG_enable_bind = new MultiBinding();
                Collection<BindingBase> WhiteG_enable_binds = WhiteG_enable_bind.Bindings;
                AddBindingCollection(WhiteG_enable_binds, "WhiteG");
                WhiteG_enable_bind.Converter = new EnableMultiValueConverter();
                WhiteG_enable_bind.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(algWhiteG, RcpAnalogItemControl.EnableProperty, WhiteG_enable_bind);

                //WhiteB_Set
                Binding WhiteB_bind = new Binding("WhiteB");
                WhiteB_bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                WhiteB_bind.Mode = BindingMode.OneWay;
                WhiteB_bind.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(algWhiteB.TextBoxControl, TextBox.TextProperty, WhiteB_bind);
                MultiBinding WhiteB_enable_bind = new MultiBinding();
                Collection<BindingBase> WhiteB_enable_binds = WhiteB_enable_bind.Bindings;
                AddBindingCollection(WhiteB_enable_binds, "WhiteB");
                WhiteB_enable_bind.Converter = new EnableMultiValueConverter();
                WhiteB_enable_bind.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(algWhiteB, RcpAnalogItemControl.EnableProperty, WhiteB_enable_bind);

                //WhiteATWOn_set
                Binding WhiteATWOn_style_bind = new Binding("WhiteATWOn");
                WhiteATWOn_style_bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                WhiteATWOn_style_bind.Mode = BindingMode.OneWay;
                // No ConverterParameter is set here, so the converter receives null as its
                // parameter.
                WhiteATWOn_style_bind.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
                BindingOperations.SetBinding(btnATW, Button.StyleProperty, WhiteATWOn_style_bind);

                MultiBinding WhiteATWOn_enable_bind = new MultiBinding();
                Collection<BindingBase> WhiteATWOn_enable_binds = WhiteATWOn_enable_bind.Bindings;
                AddBindingCollection(WhiteATWOn_enable_binds, "WhiteATWOn");
                WhiteATWOn_enable_bind.Converter = new EnableMultiValueConverter();
                WhiteATWOn_enable_bind.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnATW, Button.IsEnabledProperty, WhiteATWOn_enable_bind);
            }
        }
        #endregion
        #region // Privates Methods
        /// <summary>
        /// Adds bindings in a fixed order: CameraNo on app.Cna first, then Connect, CameraPower,
        /// ReservePanelActive, Parallel and ReserveIrisMbActive on this camera's value object, then
        /// the named property. A multi-value converter receives values by position, so moving a
        /// line changes the index at which the converter finds each value.
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            // With no camera set, nothing is added and the multi-binding is left empty.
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

                // A null or empty name adds no last binding, leaving six values for the converter.
                if (string.IsNullOrEmpty(propertyName) == false)
                {
                    Binding PropertyBind = new Binding(propertyName);
                    PropertyBind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    PropertyBind.Mode = BindingMode.OneWay;
                    bindings.Add(PropertyBind);
                }

            }
        }

        private void btnATW_Click(object sender, RoutedEventArgs e)
        {
            // Click acts only when ButtonTrigger is Click, and the preview handler only when it is
            // Down, so one press sends at most once.
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                //paint
                if (app.Cna.AllOn == true)
                {
                    // With AllOn set, the inverse of this camera's current ATW state is sent as an
                    // absolute value, for example m_value false sends true. If no camera is set or
                    // the value is not marked valid, nothing is sent.
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].WhiteATWOn.m_valid == true))
                    {
                        app.Cna.SendWhiteATWOnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].WhiteATWOn.m_value, true);
                    }
                }
                else
                {
                    // For one camera a CM_REL toggle is sent, with the value argument unused.
                    app.Cna.SendWhiteATWOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }

        /// <summary>
        /// Runs the same logic as btnATW_Click on the mouse press itself, and only when
        /// app.ButtonTrigger is Down.
        /// </summary>
        private void btnATW_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                //paint
                if (app.Cna.AllOn == true)
                {
                    if ((m_panelcameraNo >= 0) && (app.Cna.CnaValueArray[m_panelcameraNo].WhiteATWOn.m_valid == true))
                    {
                        app.Cna.SendWhiteATWOnCom(true, CommandModifier.CM_ABS,
                            !app.Cna.CnaValueArray[m_panelcameraNo].WhiteATWOn.m_value, true);
                    }
                }
                else
                {
                    app.Cna.SendWhiteATWOnCom(false, CommandModifier.CM_REL, false, true);
                }
            }
        }


        /// <summary>
        /// The step is a signed relative change in CM_REL mode. Whether it goes to all cameras follows
        /// AllOn at the moment of sending.
        /// </summary>
        private void WhiteR_ChangeRel(short value)
        {
            // For example, value -5 asks for a change of -5 from the current level, not a level of
            // -5. The null fourth argument and the trailing true are the same in every level send
            // of this panel.
            app.Cna.SendWhiteRCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
        }
        /// <summary>
        /// The level is set directly in CM_ABS mode, with the same AllOn rule.
        /// </summary>
        private void WhiteR_ChangeAbs(short value)
        {
            // For example, value 20 asks for a level of 20 whatever the current level is.
            app.Cna.SendWhiteRCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
        }
        /// <summary>
        /// CM_CLEAR sends 0 only to fill the value argument.
        /// </summary>
        private void WhiteR_Clear()
        {
            app.Cna.SendWhiteRCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)0, null, true);
        }


        /// <summary>
        /// Green follows the same CM_REL, CM_ABS and CM_CLEAR pattern as red.
        /// </summary>
        private void WhiteG_ChangeRel(short value)
        {
            // These three differ from the red methods only in the send method called, so a change
            // to the arguments there has to be repeated here and in blue.
            app.Cna.SendWhiteGCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
        }
        private void WhiteG_ChangeAbs(short value)
        {
            app.Cna.SendWhiteGCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
        }
        private void WhiteG_Clear()
        {
            app.Cna.SendWhiteGCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)0, null, true);
        }

        /// <summary>
        /// Blue follows the same CM_REL, CM_ABS and CM_CLEAR pattern as red.
        /// </summary>
        private void WhiteB_ChangeRel(short value)
        {
            // Like red and green, AllOn is read at each call, so the target can differ between two
            // consecutive sends.
            app.Cna.SendWhiteBCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true); 
        }
        private void WhiteB_ChangeAbs(short value)
        {
            app.Cna.SendWhiteBCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
        }
        private void WhiteB_Clear()
        {
            app.Cna.SendWhiteBCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, (short)0, null, true);
        }
       

        /// <summary>
        /// Asks for confirmation first, using a caption and text looked up by key in application
        /// resources. FindResource throws if either key is missing.
        /// </summary>
        private void ClearPanel()
        {
            string windowTabCaption = (string)Application.Current.FindResource("AllClearCaption");
            string messageBoxText = (string)Application.Current.FindResource("AnalogClearPanelInquireMessage");   
            // Only OK clears the levels; Cancel or closing the box sends nothing.
            MessageBoxResult mb_rsult = RcpMessageBoxBlackWindow.Show(messageBoxText, windowTabCaption, MessageBoxButton.OKCancel);
            if (mb_rsult == MessageBoxResult.OK)
            {
                WhiteR_Clear();
                // The calling thread sleeps for Cnalib.SEND_COMMAND_WAIT_TIME between sends, twice
                // in total for the order red, green, blue. No wait follows the blue clear, because
                // nothing is sent after it.
                System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                WhiteG_Clear();
                System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                WhiteB_Clear();
            }
        }

        #endregion
    }
}
