/*
 * Builds the black-level paint panel: four analog items (R, G, B and master) that show one
 * camera's black values and send black commands through the application's Cna object. Nothing is
 * bound until Initialize gets a non-negative camera number. That call removes earlier bindings and
 * then binds each item's text one-way to the camera's value entry. It also binds each item's
 * enable state to a multi-binding built by AddBindingCollection. ClearPanel asks for confirmation,
 * then sends a clear for each channel in turn, pausing between sends.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpCommon.RcpConverter;
using Telririx.PcRcp;
using Telririx.RcpControls.Items;
using Telririx.RcpControls.RcpWindows;
using System.Windows;
using System.Threading;
using System.Windows.Data;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_Black.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_Black : UserControl, PaintMenu_CommandPanelIF
    {
        /// <summary>
        /// Cast of the running WPF application; it throws InvalidCastException if the current
        /// application is not App. Its Cna member is both the source of every binding here and the
        /// target of every command.
        /// </summary>
        private App app = (App)(System.Windows.Application.Current);

        /// <summary>
        /// -1 means no camera is assigned yet. AddBindingCollection adds nothing while this is
        /// negative, and Initialize only ever stores a non-negative number.
        /// </summary>
        private int m_panelcameraNo = -1;
        /// <summary>
        /// Returned by ScanCommands in the fixed order R, G, B, master.
        /// </summary>
        private CommandId[] m_scan_commands = { CommandId.BLACK_RCOM, CommandId.BLACK_GCOM, CommandId.BLACK_BCOM, CommandId.BLACK_MASTER_COM };

        public RcpPaintMenu_Black()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills a MultiBinding in a fixed order: CameraNo from app.Cna, then Connect, CameraPower,
        /// ReservePanelActive, Parallel and ReserveIrisMbActive from the camera's entry, then the
        /// optional property. A MultiBinding hands its values to the converter by position, so
        /// inserting or reordering entries shifts what EnableMultiValueConverter reads at each
        /// index. For "BlackR" that gives 7 values; a null or empty name gives 6.
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                Binding bd;

                bd = new Binding("CameraNo");
                bd.Source = app.Cna;
                bd.Mode = BindingMode.OneWay;
                bindings.Add(bd);

                bd = new Binding("Connect");
                bd.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bd.Mode = BindingMode.OneWay;
                bindings.Add(bd);

                bd = new Binding("CameraPower");
                bd.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bd.Mode = BindingMode.OneWay;
                bindings.Add(bd);

                bd = new Binding("ReservePanelActive");
                bd.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bd.Mode = BindingMode.OneWay;
                bindings.Add(bd);

                bd = new Binding("Parallel");
                bd.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bd.Mode = BindingMode.OneWay;
                bindings.Add(bd);

                // [2010.09.21 Iris MB Show/Hide]
                bd = new Binding("ReserveIrisMbActive");
                bd.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bd.Mode = BindingMode.OneWay;
                bindings.Add(bd);

                // Adding the edited property itself makes the enable state re-evaluate whenever
                // that value changes.
                if (!String.IsNullOrEmpty(propertyName))
                {
                    bd = new Binding(propertyName);
                    bd.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bd.Mode = BindingMode.OneWay;
                    bindings.Add(bd);
                }
            }
        }

        /// <summary>
        /// The Rel, Abs and Clear wrappers for each channel differ only in the CommandModifier;
        /// every one passes app.Cna.AllOn as the first argument, and Clear sends 0 as the value.
        /// </summary>
        private void BlackR_ChangeRel(short value)
        {
            app.Cna.SendBlackRCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }

        private void BlackR_ChangeAbs(short value)
        {
            app.Cna.SendBlackRCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }

        private void BlackR_Clear()
        {
            app.Cna.SendBlackRCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }

        private void BlackG_ChangeRel(short value)
        {
            app.Cna.SendBlackGCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }

        private void BlackG_ChangeAbs(short value)
        {
            app.Cna.SendBlackGCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }

        private void BlackG_Clear()
        {
            app.Cna.SendBlackGCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }

        private void BlackB_ChangeRel(short value)
        {
            app.Cna.SendBlackBCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }

        private void BlackB_ChangeAbs(short value)
        {
            app.Cna.SendBlackBCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }

        private void BlackB_Clear()
        {
            app.Cna.SendBlackBCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }

        private void BlackMaster_ChangeRel(short value)
        {
            app.Cna.SendBlackMasterCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }

        private void BlackMaster_ChangeAbs(short value)
        {
            app.Cna.SendBlackMasterCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }

        private void BlackMaster_Clear()
        {
            app.Cna.SendBlackMasterCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }

        /// <summary>
        /// If the user picks Cancel, nothing is sent. FindResource throws if either resource key is
        /// missing.
        /// </summary>
        private void ClearPanel()
        {
            string  title   = (string)(System.Windows.Application.Current.FindResource("AllClearCaption"));
            string  mes     = (string)(System.Windows.Application.Current.FindResource("AnalogClearPanelInquireMessage"));

            // On OK the clears go out in the order R, G, B, master. Thread.Sleep runs three times,
            // between sends and not after the last one, so the calling thread is blocked for three
            // wait periods.
            if( RcpMessageBoxBlackWindow.Show( mes, title, MessageBoxButton.OKCancel ) == MessageBoxResult.OK )
            {
                BlackR_Clear();
                Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                BlackG_Clear();
                Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                BlackB_Clear();
                Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                BlackMaster_Clear();
            }
        }

        #region PaintMenu_CommandPanelIF メンバ

        /// <summary>
        /// Fixed identity for this panel under PaintMenu_CommandPanelIF.
        /// </summary>
        public string PanelName { get { return "Black"; } }

        public CommandPanelId PanelId { get { return CommandPanelId.PI_BLACK; } }

        /// <summary>
        /// Returns the field's own array, so a caller that changes its elements changes this
        /// panel's list.
        /// </summary>
        public CommandId[] ScanCommands { get { return this.m_scan_commands; } }

        /// <summary>
        /// A negative cam_no is ignored completely, so the panel keeps whatever bindings an earlier
        /// call set. A non-negative number rebinds all four items to that camera, so calling again
        /// switches cameras. The index is not range-checked here; an out-of-range number fails when
        /// CnaValueArray is indexed.
        /// </summary>
        public void Initialize(int cam_no)
        {
            if (cam_no >= 0)
            {
                m_panelcameraNo = cam_no;

                // Removes each text and enable binding left by a previous call before new ones are
                // attached.
                if (BindingOperations.IsDataBound(algBlackR.TextBoxControl, TextBox.TextProperty)) { BindingOperations.ClearBinding(algBlackR.TextBoxControl, TextBox.TextProperty); }
                if (BindingOperations.IsDataBound(algBlackR, RcpAnalogItemControl.EnableProperty)) { BindingOperations.ClearBinding(algBlackR, RcpAnalogItemControl.EnableProperty); }
                if (BindingOperations.IsDataBound(algBlackG.TextBoxControl, TextBox.TextProperty)) { BindingOperations.ClearBinding(algBlackG.TextBoxControl, TextBox.TextProperty); }
                if (BindingOperations.IsDataBound(algBlackG, RcpAnalogItemControl.EnableProperty)) { BindingOperations.ClearBinding(algBlackG, RcpAnalogItemControl.EnableProperty); }
                if (BindingOperations.IsDataBound(algBlackB.TextBoxControl, TextBox.TextProperty)) { BindingOperations.ClearBinding(algBlackB.TextBoxControl, TextBox.TextProperty); }
                if (BindingOperations.IsDataBound(algBlackB, RcpAnalogItemControl.EnableProperty)) { BindingOperations.ClearBinding(algBlackB, RcpAnalogItemControl.EnableProperty); }
                if (BindingOperations.IsDataBound(algBlackM.TextBoxControl, TextBox.TextProperty)) { BindingOperations.ClearBinding(algBlackM.TextBoxControl, TextBox.TextProperty); }
                if (BindingOperations.IsDataBound(algBlackM, RcpAnalogItemControl.EnableProperty)) { BindingOperations.ClearBinding(algBlackM, RcpAnalogItemControl.EnableProperty); }

                Binding bd;
                MultiBinding mbd;

                // One-way, so text typed in the box never writes back to the camera value. The
                // converter turns the stored value into the displayed text.
                bd = new Binding("BlackR");
                bd.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bd.Mode = BindingMode.OneWay;
                bd.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(algBlackR.TextBoxControl, TextBox.TextProperty, bd);

                // The enable state combines connection and panel flags with the BlackR value
                // itself, through AddBindingCollection. If m_panelcameraNo were negative the
                // collection would be empty, but Initialize has already set it by this point.
                mbd = new MultiBinding();
                AddBindingCollection(mbd.Bindings, "BlackR");
                mbd.Converter = new EnableMultiValueConverter();
                mbd.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(algBlackR, RcpAnalogItemControl.EnableProperty, mbd);

                bd = new Binding("BlackG");
                bd.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bd.Mode = BindingMode.OneWay;
                bd.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(algBlackG.TextBoxControl, TextBox.TextProperty, bd);

                mbd = new MultiBinding();
                AddBindingCollection(mbd.Bindings, "BlackG");
                mbd.Converter = new EnableMultiValueConverter();
                mbd.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(algBlackG, RcpAnalogItemControl.EnableProperty, mbd);

                bd = new Binding("BlackB");
                bd.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bd.Mode = BindingMode.OneWay;
                bd.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(algBlackB.TextBoxControl, TextBox.TextProperty, bd);

                mbd = new MultiBinding();
                AddBindingCollection(mbd.Bindings, "BlackB");
                mbd.Converter = new EnableMultiValueConverter();
                mbd.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(algBlackB, RcpAnalogItemControl.EnableProperty, mbd);

                bd = new Binding("BlackMaster");
                bd.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bd.Mode = BindingMode.OneWay;
                bd.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(algBlackM.TextBoxControl, TextBox.TextProperty, bd);

                mbd = new MultiBinding();
                AddBindingCollection(mbd.Bindings, "BlackMaster");
                mbd.Converter = new EnableMultiValueConverter();
                // Only the master item gets a ConverterParameter. The R, G and B multi-bindings
                // leave it unset, so the converter receives null for them.
                mbd.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                mbd.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(algBlackM, RcpAnalogItemControl.EnableProperty, mbd);
            }
        }

        #endregion
    }
}
