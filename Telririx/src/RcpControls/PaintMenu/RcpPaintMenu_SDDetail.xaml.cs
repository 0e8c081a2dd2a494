/*
 * Shows and edits four SD detail settings for one camera: level, crispening, limiter and level
 * depend. Initialize(cam_no) binds each analog item's text to the matching value on that camera's
 * entry in app.Cna.CnaValueArray. It binds each item's Enable to a multi-binding of shared camera
 * and panel state plus that value, which EnableMultiValueConverter judges. The private set
 * functions send relative, absolute or clear commands through app.Cna, and ClearPanel asks for
 * confirmation before clearing all four in turn, waiting between sends. Initialize must receive a
 * non-negative camera number first, since AddBindingCollection adds nothing while m_panelcameraNo
 * is still -1.
 */
using Telririx.Common.CnaClassLibrary;
using Telririx.PcRcp;
using Telririx.RcpCommon;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpControls.Items;
using Telririx.RcpControls.RcpWindows;
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Telririx.RcpControls.PaintMenu
{
    public partial class RcpPaintMenu_SDDetail : UserControl, PaintMenu_CommandPanelIF
    {
        /// <summary>
        /// Cast with "as", so this is null when the running application is not an App, and every
        /// use below dereferences it.
        /// </summary>
        App app = Application.Current as App;
        /// <summary>
        /// -1 means no camera has been set; only a non-negative cam_no in Initialize replaces it.
        /// </summary>
        int m_panelcameraNo = -1;
        /// <summary>
        /// ScanCommands hands out this same array instance, so a caller that changes an element
        /// changes it for this panel too.
        /// </summary>
        CommandId[] m_scan_commands = { CommandId.CI_SD_DETAIL_LEVEL,
                                          CommandId.CI_SD_DETAIL_CRISPENING,
                                          CommandId.CI_SD_DETAIL_HD_LIMITER,
                                          CommandId.CI_SD_DETAIL_LEVEL_DEPEND };

        public RcpPaintMenu_SDDetail()
        {
            InitializeComponent();
        }

        #region PaintMenu_CommandPanelIF メンバ

        public string PanelName
        {
            get { return "SD Detail"; }
        }

        public CommandPanelId PanelId
        {
            get { return CommandPanelId.PI_SD_DETAIL; }
        }

        public CommandId[] ScanCommands
        {
            get { return m_scan_commands; }
        }

        /// <summary>
        /// Each call first clears the existing text and enable bindings on all four items and then
        /// binds them again, so a later call with another camera number moves every item to that
        /// camera's values.
        /// </summary>
        public void Initialize(int cam_no)
        {
            // A negative cam_no changes nothing: the panel keeps its previous camera number and
            // bindings.
            if (cam_no >= 0)
            {
                m_panelcameraNo = cam_no;

                // Each item has two bound targets, the inner TextBox's Text and the item's own
                // EnableProperty, and both are cleared before rebinding.
                if (BindingOperations.IsDataBound(Level.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(Level.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(Level, RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(Level, RcpAnalogItemControl.EnableProperty);
                }
                if (BindingOperations.IsDataBound(Crispening.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(Crispening.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(Crispening, RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(Crispening, RcpAnalogItemControl.EnableProperty);
                }
                if (BindingOperations.IsDataBound(Limiter.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(Limiter.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(Limiter, RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(Limiter, RcpAnalogItemControl.EnableProperty);
                }
                if (BindingOperations.IsDataBound(LevelDep.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(LevelDep.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(LevelDep, RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(LevelDep, RcpAnalogItemControl.EnableProperty);
                }

                //binding detail level : data
                Binding b1 = new Binding("SD_DetailLevel");
                // The source is the value object of the selected camera only, so values of other
                // cameras never reach this panel.
                b1.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b1.Mode = BindingMode.OneWay;
                // ShortToNormalPaintDataConverter turns the stored value into the displayed text;
                // with OneWay, text typed into the box is not written back to the value object.
                b1.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(Level.TextBoxControl, TextBox.TextProperty, b1);

                //binding detail level : enable
                MultiBinding MultiBind1 = new MultiBinding();

                Collection<BindingBase> bindings1 = MultiBind1.Bindings;
                // The converter receives the values in this order: CameraNo from app.Cna, then
                // Connect, CameraPower, ReservePanelActive, Parallel, ReserveIrisMbActive and
                // finally SD_DetailLevel from the camera's value object.
                AddBindingCollection(bindings1, "SD_DetailLevel");      //add binding collection

                MultiBind1.Converter = new EnableMultiValueConverter();
                MultiBind1.Mode = BindingMode.OneWay;                    //設定必要
                BindingOperations.SetBinding(Level, RcpAnalogItemControl.EnableProperty, MultiBind1);

                //binding detail Crispening : data
                Binding b2 = new Binding("SD_DetailCrispening");
                // Same pattern as the level pair, with crispening as both the shown value and the
                // last enable input.
                b2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b2.Mode = BindingMode.OneWay;
                b2.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(Crispening.TextBoxControl, TextBox.TextProperty, b2);

                //binding detail Crispening : enable
                MultiBinding MultiBind2 = new MultiBinding();

                Collection<BindingBase> bindings2 = MultiBind2.Bindings;
                AddBindingCollection(bindings2, "SD_DetailCrispening");      //add binding collection

                MultiBind2.Converter = new EnableMultiValueConverter();
                MultiBind2.Mode = BindingMode.OneWay;                    //設定必要
                BindingOperations.SetBinding(Crispening, RcpAnalogItemControl.EnableProperty, MultiBind2);

                //binding detail Limiter : data
                Binding b3 = new Binding("SD_DetailLimiter");
                // Same pattern again, for the limiter value.
                b3.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b3.Mode = BindingMode.OneWay;
                b3.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(Limiter.TextBoxControl, TextBox.TextProperty, b3);

                //binding detail Limiter : enable
                MultiBinding MultiBind3 = new MultiBinding();

                Collection<BindingBase> bindings3 = MultiBind3.Bindings;
                AddBindingCollection(bindings3, "SD_DetailLimiter");      //add binding collection

                MultiBind3.Converter = new EnableMultiValueConverter();
                MultiBind3.Mode = BindingMode.OneWay;                    //設定必要
                BindingOperations.SetBinding(Limiter, RcpAnalogItemControl.EnableProperty, MultiBind3);

                //binding detail LevelDep : data
                Binding b4 = new Binding("SD_DetailLevelDepend");
                // Same pattern again, for the level depend value.
                b4.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b4.Mode = BindingMode.OneWay;
                b4.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(LevelDep.TextBoxControl, TextBox.TextProperty, b4);

                //binding detail LevelDep : enable
                MultiBinding MultiBind4 = new MultiBinding();

                Collection<BindingBase> bindings4 = MultiBind4.Bindings;
                AddBindingCollection(bindings4, "SD_DetailLevelDepend");      //add binding collection

                MultiBind4.Converter = new EnableMultiValueConverter();
                MultiBind4.Mode = BindingMode.OneWay;                    //設定必要
                BindingOperations.SetBinding(LevelDep, RcpAnalogItemControl.EnableProperty, MultiBind4);
            }
        }

        /// <summary>
        /// Appends seven OneWay bindings to the given multi-binding list, or six when propertyName
        /// is null or empty. While m_panelcameraNo is negative it appends none, and the
        /// multi-binding is then left with no inputs.
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                //binding cna.CameraNo[common] : data
                Binding b1 = new Binding("CameraNo");
                // Unlike the others, this source is app.Cna itself and not the per-camera entry,
                // so this input is the same for every camera.
                b1.Source = app.Cna;
                b1.Mode = BindingMode.OneWay;
                bindings.Add(b1);

                //binding cna.Connect[common] : data
                Binding b2 = new Binding("Connect");
                b2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b2.Mode = BindingMode.OneWay;
                bindings.Add(b2);

                Binding b3 = new Binding("CameraPower");
                b3.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b3.Mode = BindingMode.OneWay;
                bindings.Add(b3);

                Binding b4 = new Binding("ReservePanelActive");
                b4.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b4.Mode = BindingMode.OneWay;
                bindings.Add(b4);

                Binding b5 = new Binding("Parallel");
                b5.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b5.Mode = BindingMode.OneWay;
                bindings.Add(b5);

                Binding b6 = new Binding("ReserveIrisMbActive");
                b6.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b6.Mode = BindingMode.OneWay;
                bindings.Add(b6);

                //binding cna.Command[common] : data
                if (!string.IsNullOrEmpty(propertyName))
                {
                    // Added last, so the converter finds the item's own value after the six shared
                    // state values.
                    Binding b = new Binding(propertyName);
                    b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    b.Mode = BindingMode.OneWay;
                    bindings.Add(b);
                }
            }
        }

        #endregion

        #region DetailFrame set functions
        /// <summary>
        /// Each setting has three senders that differ only in CommandModifier (CM_REL, CM_ABS,
        /// CM_CLEAR). The value goes through unchanged, and every send in this panel uses
        /// app.Cna.AllOn as the first argument and true as the last.
        /// </summary>
        private void Level_ChangeRel(short value)
        {
            app.Cna.SendSDDetailLevelCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
        }

        /// <summary>
        /// Same call as Level_ChangeRel, with CM_ABS in place of CM_REL.
        /// </summary>
        private void Level_ChangeAbs(short value)
        {
            app.Cna.SendSDDetailLevelCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
        }

        /// <summary>
        /// Requests the default with the CM_CLEAR modifier, so the 0 passed here is not a
        /// level to set.
        /// </summary>
        private void Level_Clear()
        {
            app.Cna.SendSDDetailLevelCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, true);
        }

        private void Limiter_ChangeRel(short value)
        {
            app.Cna.SendSDDetailLimiterCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
        }

        private void Limiter_ChangeAbs(short value)
        {
            app.Cna.SendSDDetailLimiterCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
        }

        private void Limiter_Clear()
        {
            // As with Level_Clear, the 0 goes with CM_CLEAR.
            app.Cna.SendSDDetailLimiterCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, true);
        }

        private void Crispening_ChangeRel(short value)
        {
            app.Cna.SendSDDetailCrispeningCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
        }

        private void Crispening_ChangeAbs(short value)
        {
            app.Cna.SendSDDetailCrispeningCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
        }

        private void Crispening_Clear()
        {
            app.Cna.SendSDDetailCrispeningCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, true);
        }

        private void LevelDep_ChangeRel(short value)
        {
            app.Cna.SendSDDetailLevelDependCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
        }

        private void LevelDep_ChangeAbs(short value)
        {
            app.Cna.SendSDDetailLevelDependCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
        }

        private void LevelDep_Clear()
        {
            app.Cna.SendSDDetailLevelDependCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, true);
        }

        /// <summary>
        /// Takes the caption and message from application resources; FindResource throws if either
        /// key is missing. Any answer other than OK sends nothing.
        /// </summary>
        private void ClearPanel()
        {
            string msg_title = (string)Application.Current.FindResource("AllClearCaption");
            string msg_text = (string)Application.Current.FindResource("AnalogClearPanelInquireMessage");

            if (RcpMessageBoxBlackWindow.Show(msg_text, msg_title, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                // Clears in the order level, limiter, crispening, level depend, which is not the
                // order of m_scan_commands. Thread.Sleep blocks the calling thread after every
                // send, including the last, so one confirmed clear waits four times
                // SEND_COMMAND_WAIT_TIME.
                Level_Clear();
                Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                Limiter_Clear();
                Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                Crispening_Clear();
                Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                LevelDep_Clear();
                Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
            }
        }

        #endregion
    }
}
