/*
 * A WPF user control for a camera's shutter settings. It has two mode buttons (rdoShutter,
 * rdoECS), a shutter value item (nmlShutter) and an ECS value item (algECS). Initialize stores the
 * camera number, clears earlier bindings, and then builds OneWay MultiBindings from the camera's
 * entry in app.Cna.CnaValueArray. Those bindings drive each button's checkmark and enabled state,
 * and each item's text and enabled state. The two helper methods assemble the source lists for the
 * enable bindings. The click and mouse-down handlers, and the ChangeRel/ChangeAbs/Clear methods,
 * send shutter, ECS and mode commands through app.Cna, passing AllOn through.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telririx.PcRcp;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpCommon.RcpResources;
using Telririx.RcpControls.Items;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_Shutter.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_Shutter : UserControl, PaintMenu_CommandPanelIF
    {
        /// <summary>
        /// Set once when the control is built; the cast throws InvalidCastException if the running
        /// Application is not App.
        /// </summary>
        private App app = (App)System.Windows.Application.Current;

        /// <summary>
        /// -1 means no camera is attached. Initialize sets it, and both binding helpers add nothing
        /// while it is negative.
        /// </summary>
        private int m_panelcameraNo = -1;

        /// <summary>
        /// The six command IDs that ScanCommands hands out. The array itself is returned, not a
        /// copy.
        /// </summary>
        private CommandId[] m_scan_commands = { CommandId.RETURN, CommandId.SHUTTER, CommandId.ECS_FREQUENCY, 
                                                 CommandId.SHUTTER_SELECT, 
                                                 CommandId.SHUTTER_ANGLE_INPUT0, CommandId.SHUTTER_ANGLE_INPUT1 };

        public RcpPaintMenu_Shutter()
            : base()
        {
            InitializeComponent();
        }

        #region PaintMenu_CommandPanelIF メンバ

        /// <summary>
        /// CommandPanel名
        /// </summary>
        public string PanelName
        {
            get { return "Shutter"; }
        }

        /// <summary>
        /// CommandPanel ID
        /// </summary>
        public CommandPanelId PanelId
        {
            get { return CommandPanelId.PI_SHUTTER; }
        }

        /// <summary>
        /// Scanで走査するCommandIDリストを取得する
        /// </summary>
        public CommandId[] ScanCommands
        {
            get { return m_scan_commands; }
        }

        #endregion


        /// <summary>
        /// 初期化（Cameraに接続された）
        /// </summary>
        public void Initialize(int cam_no)
        {
            // A negative cam_no leaves the camera number and every existing binding unchanged.
            if (cam_no >= 0)
            {
                m_panelcameraNo = cam_no;

                //クリア
                if (System.Windows.Data.BindingOperations.IsDataBound(rdoShutter,
                    RcpCustomButton.CheckmarkIsVisibleProperty))
                {
                    System.Windows.Data.BindingOperations.ClearBinding(rdoShutter,
                        RcpCustomButton.CheckmarkIsVisibleProperty);
                }
                
                if (System.Windows.Data.BindingOperations.IsDataBound(rdoShutter, Control.IsEnabledProperty))
                {
                    System.Windows.Data.BindingOperations.ClearBinding(rdoShutter, Control.IsEnabledProperty);
                }

                //クリア
                if (System.Windows.Data.BindingOperations.IsDataBound(rdoECS,
                    RcpCustomButton.CheckmarkIsVisibleProperty))
                {
                    System.Windows.Data.BindingOperations.ClearBinding(rdoECS, 
                        RcpCustomButton.CheckmarkIsVisibleProperty);
                }
                
                if (System.Windows.Data.BindingOperations.IsDataBound(rdoECS, Control.IsEnabledProperty))
                {
                    System.Windows.Data.BindingOperations.ClearBinding(rdoECS, Control.IsEnabledProperty);
                }

                //クリア
                if (System.Windows.Data.BindingOperations.IsDataBound(nmlShutter.TextBoxControl,
                    System.Windows.Controls.TextBox.TextProperty))
                {
                    System.Windows.Data.BindingOperations.ClearBinding(nmlShutter.TextBoxControl, 
                        System.Windows.Controls.TextBox.TextProperty);
                }
                if (System.Windows.Data.BindingOperations.IsDataBound(nmlShutter, 
                    RcpNormalItemControl.EnableProperty))
                {
                    System.Windows.Data.BindingOperations.ClearBinding(nmlShutter, 
                        RcpNormalItemControl.EnableProperty);
                }

                //クリア
                if (System.Windows.Data.BindingOperations.IsDataBound(algECS.TextBoxControl,
                    System.Windows.Controls.TextBox.TextProperty))
                {
                    System.Windows.Data.BindingOperations.ClearBinding(algECS.TextBoxControl, 
                        System.Windows.Controls.TextBox.TextProperty);
                }
                if (System.Windows.Data.BindingOperations.IsDataBound(algECS, RcpAnalogItemControl.EnableProperty))
                {
                    System.Windows.Data.BindingOperations.ClearBinding(algECS, RcpAnalogItemControl.EnableProperty);
                }

                //rdoShutter
                MultiBinding rdoShutterCheckmarkIsVisibleBinding = new MultiBinding();
                // The checkmark converter receives ShutterOn, ShutterEcsOn and ShutterSlsOn in
                // that order. rdoECS gets the same three sources below; only the
                // ConverterParameter differs.
                System.Collections.ObjectModel.Collection<BindingBase> rdoShutterCheckmarkIsVisibleBindings = 
                                                rdoShutterCheckmarkIsVisibleBinding.Bindings;

                Binding shutterOnBinding = new Binding("ShutterOn");
                shutterOnBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                shutterOnBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                rdoShutterCheckmarkIsVisibleBindings.Add(shutterOnBinding);

                Binding shutterEcsOnBinding = new Binding("ShutterEcsOn");
                shutterEcsOnBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                shutterEcsOnBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                rdoShutterCheckmarkIsVisibleBindings.Add(shutterEcsOnBinding);

                Binding shutterSlsOnBinding = new Binding("ShutterSlsOn");
                shutterSlsOnBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                shutterSlsOnBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                rdoShutterCheckmarkIsVisibleBindings.Add(shutterSlsOnBinding);

                rdoShutterCheckmarkIsVisibleBinding.Converter = new ShutterModeMultiValueConverter();
                // The SHUTTER parameter tells the shared converter which mode this checkmark
                // stands for; rdoECS passes ECS instead.
                rdoShutterCheckmarkIsVisibleBinding.ConverterParameter = ShutterModeType.SHUTTER;
                rdoShutterCheckmarkIsVisibleBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                System.Windows.Data.BindingOperations.SetBinding(rdoShutter, 
                    RcpCustomButton.CheckmarkIsVisibleProperty, 
                    rdoShutterCheckmarkIsVisibleBinding);

                //Enableの循環Bindingが発生するのでIds.cnaがShutterModeの時、rdoShutter.Enableをfalseにする
                MultiBinding rdoShutterEnableBinding = new MultiBinding();
                System.Collections.ObjectModel.Collection<BindingBase> rdoShutterEnableBindings =
                                                rdoShutterEnableBinding.Bindings;

                // The enable converter receives five values in this order: ReservePanelActive,
                // Parallel, ShutterOn, ShutterOn (propertyName1), and Shutter. The helper always
                // adds ShutterOn itself before the named properties.
                AddShutterBindingCollection(rdoShutterEnableBindings, "ShutterOn", "Shutter");
                
                rdoShutterEnableBinding.Converter = new ShutterModeEnableMultiValueConverter();
                rdoShutterEnableBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                System.Windows.Data.BindingOperations.SetBinding(rdoShutter, Control.IsEnabledProperty, rdoShutterEnableBinding);

                //rdoECS
                MultiBinding rdoECSCheckmarkIsVisibleBinding = new MultiBinding();
                System.Collections.ObjectModel.Collection<BindingBase> rdoECSCheckmarkIsVisibleBindings =
                        rdoECSCheckmarkIsVisibleBinding.Bindings;

                Binding shutterOnBinding2 = new Binding("ShutterOn");
                shutterOnBinding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                shutterOnBinding2.Mode = System.Windows.Data.BindingMode.OneWay;
                rdoECSCheckmarkIsVisibleBindings.Add(shutterOnBinding2);

                Binding shutterEcsOnBinding2 = new Binding("ShutterEcsOn");
                shutterEcsOnBinding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                shutterEcsOnBinding2.Mode = System.Windows.Data.BindingMode.OneWay;
                rdoECSCheckmarkIsVisibleBindings.Add(shutterEcsOnBinding2);

                Binding shutterSlsOnBinding2 = new Binding("ShutterSlsOn");
                shutterSlsOnBinding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                shutterSlsOnBinding2.Mode = System.Windows.Data.BindingMode.OneWay;
                rdoECSCheckmarkIsVisibleBindings.Add(shutterSlsOnBinding2);

                rdoECSCheckmarkIsVisibleBinding.Converter = new ShutterModeMultiValueConverter();
                rdoECSCheckmarkIsVisibleBinding.ConverterParameter = ShutterModeType.ECS;
                rdoECSCheckmarkIsVisibleBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                System.Windows.Data.BindingOperations.SetBinding(rdoECS, 
                    RcpCustomButton.CheckmarkIsVisibleProperty, rdoECSCheckmarkIsVisibleBinding);

                //Enableの循環Bindingが発生するのでIds.cnaがShutterModeの時、rdoECS.Enableをfalseにする
                MultiBinding rdoECSEnableBinding = new MultiBinding();
                System.Collections.ObjectModel.Collection<BindingBase> rdoECSEnableBindings =
                                                rdoECSEnableBinding.Bindings;

                // For rdoECS the five values are ReservePanelActive, Parallel, ShutterOn,
                // ShutterEcsOn and ShutterEcs, in that order.
                AddShutterBindingCollection(rdoECSEnableBindings, "ShutterEcsOn", "ShutterEcs");
                
                rdoECSEnableBinding.Converter = new ShutterModeEnableMultiValueConverter();
                rdoECSEnableBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                System.Windows.Data.BindingOperations.SetBinding(rdoECS, Control.IsEnabledProperty, rdoECSEnableBinding);

                //ShutterOn、ShutterSlsOnの時はShutter個別、ShutterEcsOn、ShutterEcsOnの時はShutterEcs
                MultiBinding shutterTextBinding = new MultiBinding();
                // The shutter text is built from three values in this order: Shutter,
                // ShutterAngleOn and BroadcastFormat. ShutterMultiValueConverter receives them in
                // that order.
                System.Collections.ObjectModel.Collection<BindingBase> shutterBindings = shutterTextBinding.Bindings;

                Binding shutterBinding = new Binding("Shutter");
                shutterBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                shutterBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                shutterBindings.Add(shutterBinding);

                Binding shutterAngleBinding = new Binding("ShutterAngleOn");
                // Unlike the other sources, ShutterAngleOn is read from app.Cna itself, not from
                // this camera's entry.
                shutterAngleBinding.Source = app.Cna;
                shutterAngleBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                shutterBindings.Add(shutterAngleBinding);

                Binding bindingBroadcast = new Binding("BroadcastFormat");
                bindingBroadcast.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingBroadcast.Mode = System.Windows.Data.BindingMode.OneWay;
                shutterBindings.Add(bindingBroadcast);

                shutterTextBinding.Converter = new ShutterMultiValueConverter();
                shutterTextBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                System.Windows.Data.BindingOperations.SetBinding(nmlShutter.TextBoxControl, 
                    System.Windows.Controls.TextBox.TextProperty, shutterTextBinding);

                //nmlShutter.Enableの循環Bindingが発生するのでIds.cnaがShutterMotionModeの時、nmlShutter.Enableをfalseにする
                MultiBinding nmlShutterEnableBinding = new MultiBinding();
                System.Collections.ObjectModel.Collection<BindingBase> nmlShutterEnableBindings = 
                                                nmlShutterEnableBinding.Bindings;

                // EnableMultiValueConverter receives seven values: the six fixed sources from
                // AddBindingCollection followed by Shutter.
                AddBindingCollection(nmlShutterEnableBindings, "Shutter");

                nmlShutterEnableBinding.Converter = new EnableMultiValueConverter();
                nmlShutterEnableBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                System.Windows.Data.BindingOperations.SetBinding(nmlShutter, RcpNormalItemControl.EnableProperty,
                    nmlShutterEnableBinding);



                //ShutterOn、ShutterSlsOnの時はShutter個別、ShutterEcsOn、ShutterEcsOnの時はShutterEcs
                MultiBinding algECSTextBinding = new MultiBinding();
                // The ECS text uses only ShutterEcs and BroadcastFormat; no angle setting takes
                // part, unlike the shutter text.
                System.Collections.ObjectModel.Collection<BindingBase> algECSBindings = algECSTextBinding.Bindings;

                Binding ecsBinding = new Binding("ShutterEcs");
                ecsBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ecsBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                algECSBindings.Add(ecsBinding);

                Binding bindingBroadcast2 = new Binding("BroadcastFormat");
                bindingBroadcast2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingBroadcast2.Mode = System.Windows.Data.BindingMode.OneWay;
                algECSBindings.Add(bindingBroadcast2);

                algECSTextBinding.Converter = new EcsMultiValueConverter();
                algECSTextBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                System.Windows.Data.BindingOperations.SetBinding(algECS.TextBoxControl, 
                    System.Windows.Controls.TextBox.TextProperty, algECSTextBinding);

                //algECS.Enableの循環Bindingが発生するのでIds.cnaがECSMotionModeの時、algECS.Enableをfalseにする
                MultiBinding algECSEnableBinding = new MultiBinding();
                System.Collections.ObjectModel.Collection<BindingBase> algECSEnableBindings =
                                                algECSEnableBinding.Bindings;
                // Gives algECS the same six fixed sources as nmlShutter, followed by ShutterEcs
                // instead of Shutter.
                AddBindingCollection(algECSEnableBindings, "ShutterEcs");

                algECSEnableBinding.Converter = new EnableMultiValueConverter();
                algECSEnableBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                System.Windows.Data.BindingOperations.SetBinding(algECS, RcpAnalogItemControl.EnableProperty,
                    algECSEnableBinding);
            }
        }

        /// <summary>
        /// Adds six OneWay bindings in a fixed order. CameraNo comes from app.Cna; Connect,
        /// CameraPower, ReservePanelActive, Parallel and ReserveIrisMbActive come from this
        /// camera's entry. A non-empty propertyName is appended as the seventh. Nothing is added
        /// while no camera is set.
        /// </summary>
        private void AddBindingCollection(System.Collections.ObjectModel.Collection<BindingBase> bindings, 
            string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                //CameraNo
                System.Windows.Data.Binding binding = new System.Windows.Data.Binding("CameraNo");
                binding.Source = app.Cna;
                binding.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(binding);

                //Connect
                System.Windows.Data.Binding bindingConnect = new System.Windows.Data.Binding("Connect");
                bindingConnect.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingConnect.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(bindingConnect);
                
                //電源On/Off
                System.Windows.Data.Binding bindingPower = new System.Windows.Data.Binding("CameraPower");
                bindingPower.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingPower.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(bindingPower);

                //予約中
                System.Windows.Data.Binding bindingReserve = new System.Windows.Data.Binding("ReservePanelActive");
                bindingReserve.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingReserve.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(bindingReserve);

                //Parallel
                System.Windows.Data.Binding bindingParallel = new System.Windows.Data.Binding("Parallel");
                bindingParallel.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingParallel.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(bindingParallel);

                //Iris更新中（Mbの受信がないとき）
                System.Windows.Data.Binding bindingIrisMbActive = new System.Windows.Data.Binding("ReserveIrisMbActive");
                bindingIrisMbActive.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingIrisMbActive.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(bindingIrisMbActive);

                if (!string.IsNullOrEmpty(propertyName))
                {
                    System.Windows.Data.Binding binding2 = new System.Windows.Data.Binding(propertyName);
                    binding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    binding2.Mode = System.Windows.Data.BindingMode.OneWay;
                    bindings.Add(binding2);
                }
            }
        }

        /// <summary>
        /// A shorter source list than AddBindingCollection, with no CameraNo, Connect, CameraPower
        /// or ReserveIrisMbActive. It adds ReservePanelActive, Parallel and ShutterOn, and then
        /// each of propertyName1 and propertyName2 that is not null or empty, in that order.
        /// Nothing is added while no camera is set.
        /// </summary>
        private void AddShutterBindingCollection(System.Collections.ObjectModel.Collection<BindingBase> bindings, 
            string propertyName1, string propertyName2)
        {
            if (m_panelcameraNo >= 0)
            {
                //予約中
                System.Windows.Data.Binding bindingReserve = new System.Windows.Data.Binding("ReservePanelActive");
                bindingReserve.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingReserve.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(bindingReserve);

                //Parallel
                System.Windows.Data.Binding bindingParallel = new System.Windows.Data.Binding("Parallel");
                bindingParallel.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindingParallel.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(bindingParallel);

                //ShutterOn
                System.Windows.Data.Binding binding1 = new System.Windows.Data.Binding("ShutterOn");
                binding1.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                binding1.Mode = System.Windows.Data.BindingMode.OneWay;
                bindings.Add(binding1);

                if (!string.IsNullOrEmpty(propertyName1))
                {
                    System.Windows.Data.Binding binding2 = new System.Windows.Data.Binding(propertyName1);
                    binding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    binding2.Mode = System.Windows.Data.BindingMode.OneWay;
                    bindings.Add(binding2);
                }

                if (!string.IsNullOrEmpty(propertyName2))
                {
                    System.Windows.Data.Binding binding2 = new System.Windows.Data.Binding(propertyName2);
                    binding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    binding2.Mode = System.Windows.Data.BindingMode.OneWay;
                    bindings.Add(binding2);
                }
            }
        }

        /// <summary>
        /// rdoShutter_Click
        /// </summary>
        private void rdoShutter_Click(object sender, RoutedEventArgs e)
        {
            // Acts only in Click trigger mode; rdoShutter_PreviewMouseLeftButtonDown covers Down
            // mode, so each press sends one mode command.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                // Unlike the SD detail panel, this send does not check the camera number, so it
                // goes out even before Initialize has run.
                app.Cna.SendShutterModeCom(app.Cna.AllOn, ShutterModeType.SHUTTER, true);
            }
        }

        /// <summary>
        /// rdoShutter_PreviewMouseLeftButtonDown
        /// </summary>
        private void rdoShutter_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same send as rdoShutter_Click, reached only in Down trigger mode.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                app.Cna.SendShutterModeCom(app.Cna.AllOn, ShutterModeType.SHUTTER, true);
            }
        }

        /// <summary>
        /// rdoECS_Click
        /// </summary>
        private void rdoECS_Click(object sender, RoutedEventArgs e)
        {
            // ECS counterpart of rdoShutter_Click: same trigger check, with ShutterModeType.ECS as
            // the mode.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                app.Cna.SendShutterModeCom(app.Cna.AllOn, ShutterModeType.ECS, true);
            }
        }

        /// <summary>
        /// rdoECS_PreviewMouseLeftButtonDown
        /// </summary>
        private void rdoECS_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same send as rdoECS_Click, reached only in Down trigger mode.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                app.Cna.SendShutterModeCom(app.Cna.AllOn, ShutterModeType.ECS, true);
            }
        }

        /// <summary>
        /// Shutter_ChangeRel
        /// </summary>
        private void Shutter_ChangeRel(short value)
        {
            // Only the sign of value matters. Any positive value sends 0x80 and zero or any
            // negative value sends 0x40, both as CM_ABS, so +1 and +5 send the same command.
            if (value > 0)
            {
                app.Cna.SendShutterSelectCom(app.Cna.AllOn, CommandModifier.CM_ABS,
                            0x80, null, true);
            }
            else
            {
                app.Cna.SendShutterSelectCom(app.Cna.AllOn, CommandModifier.CM_ABS,
                            0x40, null, true);
            }
        }

        /// <summary>
        /// ECS_ChangeRel
        /// </summary>
        private void ECS_ChangeRel(short value)
        {
            // Passes value on unchanged as a relative (CM_REL) ECS frequency change.
            app.Cna.SendShutterEcsFrequencyCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, true);
        }

        /// <summary>
        /// ECS_ChangeAbs
        /// </summary>
        private void ECS_ChangeAbs(short value)
        {
            // Passes value on unchanged as an absolute (CM_ABS) ECS frequency.
            app.Cna.SendShutterEcsFrequencyCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, true);
        }

        /// <summary>
        /// Clear
        /// </summary>
        private void ECS_Clear()
        {
            // CM_CLEAR is sent with 0 as the value.
            app.Cna.SendShutterEcsFrequencyCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, true);
        }
    }
}
