/*
 * Header button for the Detail paint panel: Initialize binds btnDetail's style to the camera's
 * DetailOn value and its enabled state to the same camera and connection state bindings the Detail
 * panel uses, plus DetailOn. Pressing the button toggles DetailOn: with app.Cna.AllOn set it sends
 * the negation of the current value as an absolute command, otherwise a relative command with
 * false. Two handlers carry that logic, and app.ButtonTrigger decides which one acts, on button-up
 * via Click or on button-down via the preview mouse event. PanelName and PanelId match those of
 * RcpPaintMenu_Detail.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using System.Collections.ObjectModel;
using Telririx.PcRcp;
using CommandId = Telririx.Common.CnaClassLibrary.CommandId;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpControls.Items;
using Telririx.RcpControls.RcpWindows;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_Detail_Header.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_Detail_Header : UserControl, PaintMenu_CommandPanelIF
    {
        private App app = (App)Application.Current;

        /// <summary>
        /// -1 until Initialize receives a non-negative camera number; both press handlers check it
        /// before reading CnaValueArray in the AllOn path.
        /// </summary>
        private int m_panelcameraNo = -1;

        /// <summary>
        /// Only the DetailOn command is reported for this header.
        /// </summary>
        private Telririx.Common.CnaClassLibrary.CommandId[] m_scan_commands = new Telririx.Common.CnaClassLibrary.CommandId[] {
            CommandId.CMD_ON_DETAIL,
        };

        public RcpPaintMenu_Detail_Header()
        {
            InitializeComponent();
        }

        public string PanelName { get { return "Detail"; } }

        public CommandPanelId PanelId { get { return CommandPanelId.PI_DETAIL; } }

        public Telririx.Common.CnaClassLibrary.CommandId[] ScanCommands { get { return m_scan_commands; } }

        /// <summary>
        /// A negative cam_no leaves earlier bindings in place. Existing Style and IsEnabled
        /// bindings are cleared before new ones are set, so re-initializing for another camera
        /// replaces them rather than stacking them.
        /// </summary>
        public void Initialize( int cam_no )
        {
            if( cam_no >= 0 )
            {
                m_panelcameraNo = cam_no;

                if( BindingOperations.IsDataBound( btnDetail, Button.StyleProperty ) )
                {
                    BindingOperations.ClearBinding( btnDetail, Button.StyleProperty );
                }

                if( BindingOperations.IsDataBound( btnDetail, Button.IsEnabledProperty ) )
                {
                    BindingOperations.ClearBinding( btnDetail, Button.IsEnabledProperty );
                }

                {                                   //Camera Detail on/off
				    // Style follows DetailOn through CnaBoolValueToBlueCustomButtonStyleConverter
				    // with ConverterParameter false; the converter decides what that parameter
				    // selects.
				    Binding bind = new Binding("DetailOn");
				    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
				    bind.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
				    bind.ConverterParameter = false;
				    bind.Mode = BindingMode.OneWay;
				    BindingOperations.SetBinding( btnDetail, Button.StyleProperty, bind );
                }
                {
                    // Enabled state combines six camera state values and then DetailOn, in that
                    // order, through EnableMultiValueConverter.
                    MultiBinding multibind = new MultiBinding();
                    Collection<BindingBase> col = multibind.Bindings;
                    AddBindingCollection( col, "DetailOn" );

                    multibind.Converter = new EnableMultiValueConverter();
                    multibind.Mode = BindingMode.OneWay;

                    BindingOperations.SetBinding( btnDetail, Button.IsEnabledProperty, multibind );
                }
            }
        }

        /// <summary>
        /// Same binding list as in RcpPaintMenu_Detail: nothing is added while m_panelcameraNo is
        /// negative, and the named property, when given, goes last.
        /// </summary>
        private void AddBindingCollection( Collection<BindingBase> bindings, string propertyName )
        {
            if( m_panelcameraNo >= 0 )
            {
                {
                    Binding bind = new Binding( "CameraNo" );
                    bind.Source = app.Cna;
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add( bind );
                }
                {
                    Binding bind = new Binding( "Connect" );
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add( bind );
                }
                {
                    Binding bind = new Binding( "CameraPower" );
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add( bind );
                }
                {
                    Binding bind = new Binding( "ReservePanelActive" );
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add( bind );
                }

                {
                    Binding bind = new Binding( "Parallel" );
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add( bind );
                }
                {
                    Binding bind = new Binding( "ReserveIrisMbActive" );
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add( bind );
                }

                if( !string.IsNullOrEmpty( propertyName ) )
                {
                    Binding bind = new Binding( propertyName );
                    bind.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bind.Mode = BindingMode.OneWay;
                    bindings.Add( bind );
                }
            }
        }

        private void btnDetail_Click( object sender, RoutedEventArgs e )
        {
            // Acts only when the trigger mode is Click; in Down mode the preview handler has
            // already sent the command, so this check keeps one press from sending twice.
            if( app.ButtonTrigger == PcRcp.App.ButtonExecType.Click )		//mouse button up only.
            {
                {
                    if( app.Cna.AllOn )
                    {
                        // Toggling needs a known current value: if no camera is set or DetailOn is
                        // not valid, nothing is sent. Example: DetailOn.m_value true sends CM_ABS
                        // with false.
                        if( ( m_panelcameraNo >= 0 ) && ( app.Cna.CnaValueArray[m_panelcameraNo].DetailOn.m_valid ) )
                        {
                            bool on = app.Cna.CnaValueArray[m_panelcameraNo].DetailOn.m_value;
                            app.Cna.SendDetailOnCom( true, CommandModifier.CM_ABS, !on, true );
                        }
                    }
                    else
                    {
                        // Without AllOn a CM_REL command with false is sent and no camera value is
                        // read, so this path sends even before a camera is assigned.
                        app.Cna.SendDetailOnCom( false, CommandModifier.CM_REL, false, true );
                    }
                }
            }
        }

        /// <summary>
        /// Same logic as btnDetail_Click, but it acts on button-down when the trigger mode is
        /// Down.
        /// </summary>
        private void btnDetail_PreviewMouseLeftButtonDown( object sender, MouseButtonEventArgs e )
        {
            // Preview events tunnel before Click, so this runs first on button-down; gating on the
            // trigger mode means at most one of the two handlers sends per press.
            if( app.ButtonTrigger == PcRcp.App.ButtonExecType.Down )		//mouse button down only.
            {
                {
                    if( app.Cna.AllOn )
                    {
                        if( ( m_panelcameraNo >= 0 ) && ( app.Cna.CnaValueArray[m_panelcameraNo].DetailOn.m_valid ) )
                        {
                            bool on = app.Cna.CnaValueArray[m_panelcameraNo].DetailOn.m_value;
                            app.Cna.SendDetailOnCom( true, CommandModifier.CM_ABS, !on, true );
                        }
                    }
                    else
                    {
                        app.Cna.SendDetailOnCom( false, CommandModifier.CM_REL, false, true );
                    }
                }
            }
        }

    }
}
