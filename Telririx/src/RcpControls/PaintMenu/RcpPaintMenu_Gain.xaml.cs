/*
 * Shows and adjusts two master gain settings of one camera on a paint-menu panel. Initialize takes
 * a camera number and binds each item's text one way to that camera's entry in
 * app.Cna.CnaValueArray through a converter. It also binds each item's enable state to a
 * MultiBinding that AddBindingCollection fills with connection, power and reserve flags plus the
 * item's own value. Earlier bindings are cleared before new ones are made, so calling Initialize
 * again points the panel at another camera. Operator changes travel the other way, as commands
 * sent through app.Cna rather than through the bindings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telririx.Common.CnaClassLibrary;
using Telririx.PcRcp;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpCommon.RcpConverter;
using System.Collections.ObjectModel;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_Gain.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_Gain : UserControl, PaintMenu_CommandPanelIF
    {

        // このパネルで操作するモードを定義してください。
        private CommandId[] m_scan_commands =
        {
            CommandId.MasterGain,
            CommandId.MasterWhiteGain
        };

        /// <summary>
        /// Cast once when the control is created; if Application.Current is not an App the cast
        /// throws and the control cannot be built. Both the binding sources and the outgoing
        /// commands are reached through its Cna member.
        /// </summary>
        private App app = (App)Application.Current;             // アプリケーション、データ取得用
        /// <summary>
        /// Stays -1 until Initialize receives a non-negative number; while it is negative
        /// AddBindingCollection adds no bindings.
        /// </summary>
        private int m_panelcameraNo = -1;                       // 適用するカメラ番号

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RcpPaintMenu_Gain()
        {
            // Builds the XAML-declared items such as MasterGain and MasterWhiteGain, which must
            // exist before Initialize binds them.
            InitializeComponent();
        }

        /// <summary>
        /// プロパティ
        /// </summary>

        /// <summary>
        /// パネル名
        /// </summary>
        public string PanelName
        {
            get { return "Gain"; }
        }

        /// <summary>
        /// パネルID
        /// </summary>
        public CommandPanelId PanelId
        {
            get { return CommandPanelId.PI_GAIN; }
        }

        /// <summary>
        /// 登録されたコマンド群
        /// </summary>
        public CommandId[] ScanCommands
        {
            // Returns the field array itself, so a caller that changes an element changes what
            // this panel reports afterwards.
            get { return m_scan_commands; }
        }

        /// <summary>
        /// 表示・非表示時の呼び出し関数
        /// </summary>
        public void Initialize( int cam_no )
        {
            // A negative number is ignored: the stored camera number and all existing bindings
            // stay as they were.
            if( cam_no >= 0 )
            {
                // Stored before any binding is made, because every source below is
                // CnaValueArray[m_panelcameraNo] and AddBindingCollection reads the same field.
                m_panelcameraNo = cam_no;

                //--- GainMaster
                if( BindingOperations.IsDataBound(MasterGain.TextBoxControl, TextBox.TextProperty) )
                {
                    // Drops the binding left by an earlier call so the text no longer follows the
                    // previous camera's value object.
                    BindingOperations.ClearBinding(MasterGain.TextBoxControl, TextBox.TextProperty);
                }
                // The check, the clear and the later SetBinding all name
                // RcpNormalItemControl.EnableProperty for this item; naming a different property
                // in one of them would leave the old enable binding in place.
                if( BindingOperations.IsDataBound(MasterGain, RcpControls.Items.RcpNormalItemControl.EnableProperty) )
                {
                    BindingOperations.ClearBinding(MasterGain, RcpControls.Items.RcpNormalItemControl.EnableProperty);
                }

                // RCP表示値バインド
                Binding bindMasterGain = new Binding("GainMaster");
                // m_panelcameraNo must be a valid index into CnaValueArray; the text then follows
                // that camera's GainMaster.
                bindMasterGain.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                // OneWay: the text follows the camera value, and nothing typed into the box is
                // written back to it.
                bindMasterGain.Mode = BindingMode.OneWay;
                bindMasterGain.Converter = new CnaByteValueToMasterGainSelectConverter();
                BindingOperations.SetBinding(MasterGain.TextBoxControl, TextBox.TextProperty, bindMasterGain);

                // ボタン使用可否バインド（操作権限他）
                MultiBinding bindMasterGainEnable = new MultiBinding();
                // The collection is filled in place. MultiBinding hands values to its converter in
                // collection order, so EnableMultiValueConverter receives seven values: CameraNo,
                // Connect, CameraPower, ReservePanelActive, Parallel, ReserveIrisMbActive and then
                // GainMaster.
                Collection<BindingBase> bmbindingMasterGainCollection = bindMasterGainEnable.Bindings;
                AddBindingCollection(bmbindingMasterGainCollection, "GainMaster");
                bindMasterGainEnable.Converter = new EnableMultiValueConverter();
                bindMasterGainEnable.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(MasterGain, RcpControls.Items.RcpNormalItemControl.EnableProperty, bindMasterGainEnable);

                //--- GainMasterDb
                if( BindingOperations.IsDataBound(MasterWhiteGain.TextBoxControl, TextBox.TextProperty) )
                {
                    BindingOperations.ClearBinding(MasterWhiteGain.TextBoxControl, TextBox.TextProperty);
                }
                // Unlike MasterGain, this item's enable state is keyed by
                // RcpAnalogItemControl.EnableProperty, and the SetBinding below uses the same
                // property.
                if( BindingOperations.IsDataBound(MasterWhiteGain, RcpControls.Items.RcpAnalogItemControl.EnableProperty) )
                {
                    BindingOperations.ClearBinding(MasterWhiteGain, RcpControls.Items.RcpAnalogItemControl.EnableProperty);
                }

                // RCP表示値バインド
                Binding bindMasterWhiteGain = new Binding("GainMasterDb");
                bindMasterWhiteGain.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindMasterWhiteGain.Mode = BindingMode.OneWay;
                // GainMasterDb passes through its own converter, which differs from the one used
                // for GainMaster above.
                bindMasterWhiteGain.Converter = new CnaShortValueToMasterWhiteGainPaintDataConverter();
                BindingOperations.SetBinding(MasterWhiteGain.TextBoxControl, TextBox.TextProperty, bindMasterWhiteGain);

                // ボタン使用可否バインド（操作権限他）
                MultiBinding bindMasterWhiteGainEnable = new MultiBinding();
                Collection<BindingBase> bmbindingMasterWhiteGainCollection = bindMasterWhiteGainEnable.Bindings;
                AddBindingCollection(bmbindingMasterWhiteGainCollection, "GainMasterDb");
                bindMasterWhiteGainEnable.Converter = new EnableMultiValueConverter();
                bindMasterWhiteGainEnable.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(MasterWhiteGain, RcpControls.Items.RcpAnalogItemControl.EnableProperty, bindMasterWhiteGainEnable);
            }
        }

        /// <summary>
        /// ボタンコントロールの表示有効制御のアイテム追加関数
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            // Guards against a call made before a camera is chosen; in that case the collection is
            // left empty.
            if (m_panelcameraNo >= 0)
            {
                Binding bindningCamNo = new Binding("CameraNo");
                // This is the only source here that is app.Cna itself rather than the camera's
                // entry, so the enable state is also re-evaluated when Cna's CameraNo changes.
                bindningCamNo.Source = app.Cna;
                bindningCamNo.Mode = BindingMode.OneWay;
                bindings.Add(bindningCamNo);
                //---
                Binding bindningJoin = new Binding("Connect");
                bindningJoin.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindningJoin.Mode = BindingMode.OneWay;
                bindings.Add(bindningJoin);
                //---
                Binding bindningCameraPower = new Binding("CameraPower");
                bindningCameraPower.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindningCameraPower.Mode = BindingMode.OneWay;
                bindings.Add(bindningCameraPower);
                //---
                Binding bindningReservePanelActive = new Binding("ReservePanelActive");
                bindningReservePanelActive.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindningReservePanelActive.Mode = BindingMode.OneWay;
                bindings.Add(bindningReservePanelActive);
                //---
                Binding bindningParallel = new Binding("Parallel");
                bindningParallel.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindningParallel.Mode = BindingMode.OneWay;
                bindings.Add(bindningParallel);
                //---
                Binding bindningReserveIrisMbActive = new Binding("ReserveIrisMbActive");
                bindningReserveIrisMbActive.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindningReserveIrisMbActive.Mode = BindingMode.OneWay;
                bindings.Add(bindningReserveIrisMbActive);
                //---
                if (!string.IsNullOrEmpty(propertyName))
                {
                    Binding bindningPropertyName = new Binding(propertyName);
                    bindningPropertyName.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    bindningPropertyName.Mode = BindingMode.OneWay;
                    bindings.Add(bindningPropertyName);
                }
            }
        }

        /// <summary>
        /// ボタンイベント
        /// </summary>
        
        /// <summary>
        /// コントロールイベント（相対値）
        /// </summary>
        private void MasterGain_ChangeRel(short value)
        {
            // Any positive step sends 128 and zero or negative sends 64, both with CM_ABS; the
            // step size is not passed on.
            if( value > 0 )
                app.Cna.SendGainMasterCom(app.Cna.AllOn, CommandModifier.CM_ABS, (byte)128);
            else
                app.Cna.SendGainMasterCom(app.Cna.AllOn, CommandModifier.CM_ABS, (byte)64);
        }

        /// <summary>
        /// コントロールイベント（相対値）
        /// </summary>
        private void MasterWhiteGain_ChangeRel(short value)
        {
            // Relative moves use CM_REL with the raw delta, while absolute sets use CM_ABS.
            app.Cna.SendGainMasterDbCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }
        /// <summary>
        /// コントロールイベント（絶対値）
        /// </summary>
        private void MasterWhiteGain_ChangeAbs(short value)
        {
            // The value is sent as given, with no range check in this method. The panel camera
            // number is not passed with the command, only app.Cna.AllOn.
            app.Cna.SendGainMasterDbCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }
        /// <summary>
        /// コントロールイベント（クリア）
        /// </summary>
        private void MasterWhiteGain_Clear()
        {
            // CM_CLEAR carries 0 as its value argument; no value from the control is used.
            app.Cna.SendGainMasterDbCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }
    }
}
