/*
 * Detail paint panel for one camera: Initialize points four analog item controls (Level,
 * Crispening, Limiter, LevelDep) at the camera's entry in app.Cna.CnaValueArray, showing each
 * value through a converter and enabling each control through a multi-binding of camera and
 * connection state plus the item's own value. AddBindingCollection builds that shared list of
 * state bindings and reads m_panelcameraNo, so Initialize must store the camera number before
 * calling it. The private send helpers wrap app.Cna's detail commands in relative, absolute and
 * clear forms, and ClearPanel uses the clear forms after an OK/Cancel confirmation. All bindings
 * are one-way, so they never write back to the camera values; writes go through the send helpers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.ObjectModel;
using Telririx.PcRcp;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpControls.RcpWindows;
using CommandId = Telririx.Common.CnaClassLibrary.CommandId;
using Telririx.RcpControls.Items;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_Detail.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_Detail : UserControl, PaintMenu_CommandPanelIF
    {
        /// <summary>
        /// Cached once at construction; every binding source and every send call in this class goes
        /// through app.Cna.
        /// </summary>
        private App app = (App)Application.Current;

        /// <summary>
        /// -1 means no camera is assigned; Initialize replaces it only with a non-negative number,
        /// and AddBindingCollection adds nothing while it is still negative.
        /// </summary>
        private int m_panelcameraNo = -1;

        /// <summary>
        /// Commands this panel reports through ScanCommands; the property hands out this same array
        /// instance on every call rather than a copy.
        /// </summary>
        private CommandId[] m_scan_commands = new CommandId[]{
            CommandId.CMV_DETAIL_LEVEL,
            CommandId.CMV_DETAIL_LIMITER,
            CommandId.CMV_DETAIL_CRISPENING,
            CommandId.CMV_DETAIL_LEVEL_DEP };

        public RcpPaintMenu_Detail()
        {
            InitializeComponent();
        }

        public string PanelName { get { return "Detail"; } }

        public CommandPanelId PanelId { get { return CommandPanelId.PI_DETAIL; } }

        public CommandId[] ScanCommands { get { return m_scan_commands; } }

        /// <summary>
        /// Rebinds the panel to camera cam_no. A negative cam_no returns without touching anything,
        /// so whatever bindings were set earlier stay live. cam_no is used directly as an index
        /// into CnaValueArray, so it must be within that array's range. Calling it again for
        /// another camera works because every existing binding is cleared first.
        /// </summary>
        public void Initialize( int cam_no )
        {
            if( cam_no >= 0 )
            {
                m_panelcameraNo = cam_no;

                // Clearing before setting leaves each target with exactly one binding; text is
                // bound on the inner TextBoxControl while the enable state is bound on the item
                // itself, so both objects are checked separately.
                if( BindingOperations.IsDataBound( Level.TextBoxControl, TextBox.TextProperty ) )
                {
                    BindingOperations.ClearBinding( Level.TextBoxControl, TextBox.TextProperty );
                }
                
                if( BindingOperations.IsDataBound( Level, RcpAnalogItemControl.EnableProperty ) )
                {
                    BindingOperations.ClearBinding( Level, RcpAnalogItemControl.EnableProperty );
                }

                if( BindingOperations.IsDataBound( Crispening.TextBoxControl, TextBox.TextProperty ) )
                {
                    BindingOperations.ClearBinding( Crispening.TextBoxControl, TextBox.TextProperty );
                }

                if( BindingOperations.IsDataBound( Crispening, RcpAnalogItemControl.EnableProperty ) )
                {
                    BindingOperations.ClearBinding( Crispening, RcpAnalogItemControl.EnableProperty );
                }

                if( BindingOperations.IsDataBound( Limiter.TextBoxControl, TextBox.TextProperty ) )
                {
                    BindingOperations.ClearBinding( Limiter.TextBoxControl, TextBox.TextProperty );
                }

                if( BindingOperations.IsDataBound( Limiter, RcpAnalogItemControl.EnableProperty ) )
                {
                    BindingOperations.ClearBinding( Limiter, RcpAnalogItemControl.EnableProperty );
                }

                if( BindingOperations.IsDataBound( LevelDep.TextBoxControl, TextBox.TextProperty ) )
                {
                    BindingOperations.ClearBinding( LevelDep.TextBoxControl, TextBox.TextProperty );
                }

                if( BindingOperations.IsDataBound( LevelDep, RcpAnalogItemControl.EnableProperty ) )
                {
                    BindingOperations.ClearBinding( LevelDep, RcpAnalogItemControl.EnableProperty );
                }

                {				//Level
                    // The text shows the camera's DetailLevel passed through
                    // ShortToNormalPaintDataConverter; because the mode is OneWay, typing into the
                    // box does not write back to the source.
                    Binding bind = new Binding( "DetailLevel" );
                    bind.Source = app.Cna.CnaValueArray[ m_panelcameraNo ];
                    bind.Mode = BindingMode.OneWay;
                    bind.Converter = new ShortToNormalPaintDataConverter();
                    BindingOperations.SetBinding( Level.TextBoxControl, TextBox.TextProperty, bind );
                }

                {
                    // EnableMultiValueConverter receives the values in the order
                    // AddBindingCollection adds them: CameraNo, Connect, CameraPower,
                    // ReservePanelActive, Parallel, ReserveIrisMbActive, then DetailLevel last.
                    // Reordering those bindings changes which value the converter sees at each
                    // position.
                    MultiBinding multibind = new MultiBinding();
                    Collection<BindingBase> col = multibind.Bindings;
                    AddBindingCollection( col, "DetailLevel" );

                    multibind.Converter = new EnableMultiValueConverter();
                    multibind.Mode = BindingMode.OneWay;

                    BindingOperations.SetBinding( Level, RcpAnalogItemControl.EnableProperty, multibind );
                }
                {				//Crispening
                    // Same text and enable pattern as Level, with DetailCrispening as both the
                    // displayed value and the last enable input.
                    Binding bind = new Binding( "DetailCrispening" );
                    bind.Source = app.Cna.CnaValueArray[ m_panelcameraNo ];
                    bind.Mode = BindingMode.OneWay;
                    bind.Converter = new ShortToNormalPaintDataConverter();
                    BindingOperations.SetBinding( Crispening.TextBoxControl, TextBox.TextProperty, bind );
                }

                {
                    MultiBinding multibind = new MultiBinding();
                    Collection<BindingBase> col = multibind.Bindings;
                    AddBindingCollection( col, "DetailCrispening" );

                    multibind.Converter = new EnableMultiValueConverter();
                    multibind.Mode = BindingMode.OneWay;

                    BindingOperations.SetBinding( Crispening, RcpAnalogItemControl.EnableProperty, multibind );
                }
                {				// Limiter
                    Binding bind = new Binding( "DetailLimiter" );
                    bind.Source = app.Cna.CnaValueArray[ m_panelcameraNo ];
                    bind.Mode = BindingMode.OneWay;
                    bind.Converter = new ShortToNormalPaintDataConverter();
                    BindingOperations.SetBinding( Limiter.TextBoxControl, TextBox.TextProperty, bind );
                }

                {
                    MultiBinding multibind = new MultiBinding();
                    Collection<BindingBase> col = multibind.Bindings;
                    AddBindingCollection( col, "DetailLimiter" );

                    multibind.Converter = new EnableMultiValueConverter();
                    multibind.Mode = BindingMode.OneWay;

                    BindingOperations.SetBinding( Limiter, RcpAnalogItemControl.EnableProperty, multibind );
                }
                {                   // LevelDep
                    Binding bind = new Binding( "DetailLevelDep" );
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bind.Converter = new ShortToNormalPaintDataConverter();
                    BindingOperations.SetBinding( LevelDep.TextBoxControl, TextBox.TextProperty, bind );
                }

                {
                    MultiBinding multibind = new MultiBinding();
                    Collection<BindingBase> col = multibind.Bindings;
                    AddBindingCollection( col ,"DetailLevelDep" );

                    multibind.Converter = new EnableMultiValueConverter();
                    multibind.Mode = BindingMode.OneWay;

                    BindingOperations.SetBinding( LevelDep, RcpAnalogItemControl.EnableProperty, multibind );
                }
            }
        }

        /// <summary>
        /// Appends six state bindings and, when propertyName is non-empty, a seventh for that
        /// property; with a null or empty name the converter gets six values instead of seven.
        /// CameraNo is read from app.Cna itself, so the enable state also re-evaluates when that
        /// changes; the rest come from the panel camera's CnaValueArray entry. If m_panelcameraNo
        /// is negative the collection is left empty.
        /// </summary>
        private void AddBindingCollection( Collection<BindingBase> bindings, string propertyName )
        {
            if (m_panelcameraNo >= 0)
            {
                {
                    Binding bind = new Binding("CameraNo");
                    bind.Source = app.Cna;
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add(bind);
                }
                {
                    Binding bind = new Binding("Connect");
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add(bind);
                }
                {
                    Binding bind = new Binding("CameraPower");
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add(bind);
                }
                {
                    Binding bind = new Binding("ReservePanelActive");
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add(bind);
                }

                {
                    Binding bind = new Binding("Parallel");
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add(bind);
                }
                {
                    Binding bind = new Binding("ReserveIrisMbActive");
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add(bind);
                }

                if (!string.IsNullOrEmpty(propertyName))
                {
                    Binding bind = new Binding(propertyName);
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add(bind);
                }
            }
        }

        /// <summary>
        /// Sends value with modifier CM_REL; the Abs variant differs only in using CM_ABS, and the
        /// Clear variant sends CM_CLEAR with value 0.
        /// </summary>
        private void Level_ChangeRel( short value )
        {
            // app.Cna.AllOn is read at call time, so its current state decides the first argument
            // on every send.
            app.Cna.SendDetailLevelCom( app.Cna.AllOn, Telririx.Common.CnaClassLibrary.CommandModifier.CM_REL, value, null, true );
        }

        private void Level_ChangeAbs( short value )
        {
            app.Cna.SendDetailLevelCom( app.Cna.AllOn, Telririx.Common.CnaClassLibrary.CommandModifier.CM_ABS, value, null, true );
        }

        private void Level_Clear()
        {
            app.Cna.SendDetailLevelCom( app.Cna.AllOn, Telririx.Common.CnaClassLibrary.CommandModifier.CM_CLEAR, 0, null, true );
        }

        private void Limiter_ChangeRel( short value )
        {
            app.Cna.SendDetailLimiterCom( app.Cna.AllOn, Telririx.Common.CnaClassLibrary.CommandModifier.CM_REL, value, null, true );
        }

        private void Limiter_ChangeAbs( short value )
        {
            app.Cna.SendDetailLimiterCom( app.Cna.AllOn, Telririx.Common.CnaClassLibrary.CommandModifier.CM_ABS, value, null, true );
        }

        private void Limiter_Clear()
        {
            app.Cna.SendDetailLimiterCom( app.Cna.AllOn, Telririx.Common.CnaClassLibrary.CommandModifier.CM_CLEAR, 0, null, true );
        }

        private void Crispening_ChangeRel( short value )
        {
            app.Cna.SendDetailCrispeningCom( app.Cna.AllOn, Telririx.Common.CnaClassLibrary.CommandModifier.CM_REL, value, null, true );
        }

        private void Crispening_ChangeAbs( short value )
        {
            app.Cna.SendDetailCrispeningCom( app.Cna.AllOn, Telririx.Common.CnaClassLibrary.CommandModifier.CM_ABS, value, null, true );
        }

        private void Crispening_Clear()
        {
            app.Cna.SendDetailCrispeningCom( app.Cna.AllOn, Telririx.Common.CnaClassLibrary.CommandModifier.CM_CLEAR, 0, null, true );
        }

        private void LevelDep_ChangeRel( short value )
        {
            app.Cna.SendDetailLevelDepCom( app.Cna.AllOn, Telririx.Common.CnaClassLibrary.CommandModifier.CM_REL, value, null, true );
        }

        private void LevelDep_ChangeAbs( short value )
        {
            app.Cna.SendDetailLevelDepCom( app.Cna.AllOn, Telririx.Common.CnaClassLibrary.CommandModifier.CM_ABS, value, null, true );
        }

        private void LevelDep_Clear()
        {
            app.Cna.SendDetailLevelDepCom( app.Cna.AllOn, Telririx.Common.CnaClassLibrary.CommandModifier.CM_CLEAR, 0, null, true );
        }

        /// <summary>
        /// Asks for confirmation with texts loaded from application resources (FindResource throws
        /// if a key is missing) and, only on OK, sends the four clear commands in the order Level,
        /// Limiter, Crispening, LevelDep. Any result other than OK sends nothing.
        /// </summary>
        private void ClearPanel()
        {
            string title = (string)Application.Current.FindResource("AllClearCaption");
            string mes = (string)Application.Current.FindResource("AnalogClearPanelInquireMessage");

            MessageBoxResult ret = RcpMessageBoxBlackWindow.Show( mes, title, MessageBoxButton.OKCancel );

            if( ret == MessageBoxResult.OK )		//YESOnly action
            {

                Level_Clear();
                // Each send is followed by a pause of Cnalib.SEND_COMMAND_WAIT_TIME; Thread.Sleep
                // blocks the calling thread, so the whole clear holds it for four such waits, the
                // last one after the final command.
                System.Threading.Thread.Sleep( Telririx.Common.CnaClassLibrary.Cnalib.SEND_COMMAND_WAIT_TIME );

                Limiter_Clear();
                System.Threading.Thread.Sleep( Telririx.Common.CnaClassLibrary.Cnalib.SEND_COMMAND_WAIT_TIME );

                Crispening_Clear();
                System.Threading.Thread.Sleep( Telririx.Common.CnaClassLibrary.Cnalib.SEND_COMMAND_WAIT_TIME );

                LevelDep_Clear();
                System.Threading.Thread.Sleep( Telririx.Common.CnaClassLibrary.Cnalib.SEND_COMMAND_WAIT_TIME );
            }
        }
    }
}
