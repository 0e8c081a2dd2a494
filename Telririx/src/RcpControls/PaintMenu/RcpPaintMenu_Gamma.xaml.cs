/*
 * Shows and adjusts a camera's red, green, blue and master gamma levels and its gamma step on one
 * paint-menu panel. Initialize binds each of the five items twice against the chosen camera's
 * entry in app.Cna.CnaValueArray. The first binding is a one-way text binding through a converter,
 * and the second is an enable MultiBinding built by AddBindingCollection from status flags plus
 * the item's own value. Existing bindings are cleared before they are rebuilt, so calling
 * Initialize again moves the panel to another camera. Operator input goes out as commands through
 * app.Cna, and ClearPanel asks for confirmation before clearing the four level channels one after
 * another, with a pause between sends.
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
using Telririx.RcpControls.RcpWindows;
using System.Threading;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_Gamma.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_Gamma : UserControl, PaintMenu_CommandPanelIF
    {

        // このパネルで操作するモードを定義してください。
        private CommandId[] m_scan_commands =
        {
            CommandId.GammaR,
            CommandId.GammaG,
            CommandId.GammaB,
            CommandId.GammaMaster,
            CommandId.GammaStep
        };

        /// <summary>
        /// Cast once when the control is created; the cast throws if Application.Current is not an
        /// App. Bindings and outgoing commands both go through its Cna member.
        /// </summary>
        private App app = (App)Application.Current;             // アプリケーション、データ取得用
        /// <summary>
        /// Holds -1 until Initialize receives a non-negative number; while it is negative,
        /// AddBindingCollection adds nothing.
        /// </summary>
        private int m_panelcameraNo = -1;                       // 適用するカメラ番号

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RcpPaintMenu_Gamma()
        {
            // Creates algGammaR, algGammaG, algGammaB, algGammaM and nmlGammaStep from XAML;
            // Initialize binds these items, so it can only work after this call.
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
            get { return "Gamma"; }
        }

        /// <summary>
        /// パネルID
        /// </summary>
        public CommandPanelId PanelId
        {
            get { return CommandPanelId.PI_GAMMA; }
        }

        /// <summary>
        /// 登録されたコマンド群
        /// </summary>
        public CommandId[] ScanCommands
        {
            // Returns the field array itself, not a copy. Its five entries match the five items
            // that Initialize binds.
            get { return m_scan_commands; }
        }

        /// <summary>
        /// 表示・非表示時の呼び出し関数
        /// </summary>
        public void Initialize( int cam_no )
        {
            // Negative camera numbers are ignored, which leaves the stored number and all current
            // bindings unchanged.
            if( cam_no >= 0 )
            {
                // Set first because every binding source below is CnaValueArray[m_panelcameraNo]
                // and AddBindingCollection reads this field; the number must be a valid index into
                // that collection.
                m_panelcameraNo = cam_no;
                
                // Clears the binding left by an earlier call so the text stops following the
                // previous camera's value object. The same clear-then-bind pattern repeats for
                // each item.
                if( BindingOperations.IsDataBound(algGammaR.TextBoxControl, TextBox.TextProperty) )
                {
                    BindingOperations.ClearBinding(algGammaR.TextBoxControl, TextBox.TextProperty);
                }
                if( BindingOperations.IsDataBound(algGammaR, RcpControls.Items.RcpAnalogItemControl.EnableProperty) )
                {
                    BindingOperations.ClearBinding(algGammaR, RcpControls.Items.RcpAnalogItemControl.EnableProperty);
                }

                // RCP表示値バインド
                Binding bindGammaR = new Binding("GammaR");
                bindGammaR.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                // OneWay: the text shows the camera's GammaR, and text typed into the box is not
                // written back.
                bindGammaR.Mode = BindingMode.OneWay;
                // The four level channels share ShortToNormalPaintDataConverter; only the step
                // item uses a different converter.
                bindGammaR.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(algGammaR.TextBoxControl, TextBox.TextProperty, bindGammaR);

                // ボタン使用可否バインド（操作権限他）
                MultiBinding bindGammaREnable = new MultiBinding();
                // The collection is filled in place. MultiBinding passes values to its converter
                // in collection order: CameraNo, Connect, CameraPower, ReservePanelActive,
                // Parallel, ReserveIrisMbActive and then GammaR, seven values in all.
                Collection<BindingBase> bindingGammaRCollection = bindGammaREnable.Bindings;
                // "GammaR" here is both the last value the converter receives and the property the
                // text binding shows; the two must agree for the enable state to track the
                // displayed item.
                AddBindingCollection(bindingGammaRCollection, "GammaR");
                bindGammaREnable.Converter = new EnableMultiValueConverter();
                bindGammaREnable.Mode = BindingMode.OneWay;
                // Attached only after its collection is complete, because WPF does not allow a
                // binding to be changed once it is in use.
                BindingOperations.SetBinding(algGammaR, RcpControls.Items.RcpAnalogItemControl.EnableProperty, bindGammaREnable);

                if (BindingOperations.IsDataBound(algGammaG.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(algGammaG.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(algGammaG, RcpControls.Items.RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(algGammaG, RcpControls.Items.RcpAnalogItemControl.EnableProperty);
                }

                // RCP表示値バインド
                Binding bindGammaG = new Binding("GammaG");
                bindGammaG.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindGammaG.Mode = BindingMode.OneWay;
                bindGammaG.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(algGammaG.TextBoxControl, TextBox.TextProperty, bindGammaG);

                // ボタン使用可否バインド（操作権限他）
                MultiBinding bindGammaGEnable = new MultiBinding();
                Collection<BindingBase> bindingGammaGCollection = bindGammaGEnable.Bindings;
                AddBindingCollection(bindingGammaGCollection, "GammaG");
                bindGammaGEnable.Converter = new EnableMultiValueConverter();
                bindGammaGEnable.Mode = BindingMode.OneWay;
                // Green follows the red pattern exactly and differs only in the item name and the
                // property GammaG.
                BindingOperations.SetBinding(algGammaG, RcpControls.Items.RcpAnalogItemControl.EnableProperty, bindGammaGEnable);

                if (BindingOperations.IsDataBound(algGammaB.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(algGammaB.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(algGammaB, RcpControls.Items.RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(algGammaB, RcpControls.Items.RcpAnalogItemControl.EnableProperty);
                }

                // RCP表示値バインド
                Binding bindGammaB = new Binding("GammaB");
                bindGammaB.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindGammaB.Mode = BindingMode.OneWay;
                bindGammaB.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(algGammaB.TextBoxControl, TextBox.TextProperty, bindGammaB);

                // ボタン使用可否バインド（操作権限他）
                MultiBinding bindGammaBEnable = new MultiBinding();
                Collection<BindingBase> bindingGammaBCollection = bindGammaBEnable.Bindings;
                AddBindingCollection(bindingGammaBCollection, "GammaB");
                bindGammaBEnable.Converter = new EnableMultiValueConverter();
                bindGammaBEnable.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(algGammaB, RcpControls.Items.RcpAnalogItemControl.EnableProperty, bindGammaBEnable);

                if (BindingOperations.IsDataBound(algGammaM.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(algGammaM.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(algGammaM, RcpControls.Items.RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(algGammaM, RcpControls.Items.RcpAnalogItemControl.EnableProperty);
                }

                // RCP表示値バインド
                Binding bindGammaMaster = new Binding("GammaMaster");
                // Reads from the same camera entry as the three colour channels; only the property
                // read differs.
                bindGammaMaster.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindGammaMaster.Mode = BindingMode.OneWay;
                bindGammaMaster.Converter = new ShortToNormalPaintDataConverter();
                // The master item is named algGammaM but binds GammaMaster. The property name must
                // match the property on the value object, not the item name.
                BindingOperations.SetBinding(algGammaM.TextBoxControl, TextBox.TextProperty, bindGammaMaster);

                // ボタン使用可否バインド（操作権限他）
                MultiBinding bindGammaMEnable = new MultiBinding();
                Collection<BindingBase> bindingGammaMCollection = bindGammaMEnable.Bindings;
                AddBindingCollection(bindingGammaMCollection, "GammaMaster");
                bindGammaMEnable.Converter = new EnableMultiValueConverter();
                bindGammaMEnable.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(algGammaM, RcpControls.Items.RcpAnalogItemControl.EnableProperty, bindGammaMEnable);

                if (BindingOperations.IsDataBound(nmlGammaStep.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(nmlGammaStep.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(nmlGammaStep, RcpControls.Items.RcpNormalItemControl.EnableProperty))
                {
                    // The step item uses RcpNormalItemControl.EnableProperty, unlike the four
                    // analog items above; the check, the clear and the SetBinding must all name
                    // the same property.
                    BindingOperations.ClearBinding(nmlGammaStep, RcpControls.Items.RcpNormalItemControl.EnableProperty);
                }

                // RCP表示値バインド
                Binding bindGammaStepSelect = new Binding("GammaStep");
                bindGammaStepSelect.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                bindGammaStepSelect.Mode = BindingMode.OneWay;
                // The step value passes through ByteToMasterGammaSelectConverter instead of the
                // level converter used by the four channels.
                bindGammaStepSelect.Converter = new ByteToMasterGammaSelectConverter();
                BindingOperations.SetBinding(nmlGammaStep.TextBoxControl, TextBox.TextProperty, bindGammaStepSelect);

                // ボタン使用可否バインド（操作権限他）
                MultiBinding bindGammaStepEnable = new MultiBinding();
                Collection<BindingBase> bgbindingGammaStepCollection = bindGammaStepEnable.Bindings;
                // GammaStep becomes the seventh value, so the converter sees the same shape of
                // input for every item on this panel.
                AddBindingCollection(bgbindingGammaStepCollection, "GammaStep");
                bindGammaStepEnable.Converter = new EnableMultiValueConverter();
                bindGammaStepEnable.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(nmlGammaStep, RcpControls.Items.RcpNormalItemControl.EnableProperty, bindGammaStepEnable);
            }
        }

        /// <summary>
        /// ボタンコントロールの表示有効制御のアイテム追加関数
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            // Without a chosen camera the collection stays empty.
            if (m_panelcameraNo >= 0)
            {
                Binding bindningCamNo = new Binding("CameraNo");
                // This is the only source that is app.Cna itself rather than the camera's entry,
                // so a change in Cna's CameraNo also re-evaluates every item's enable state.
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

        #region Red
        /// <summary>
        /// コントロールイベント（相対値）
        /// </summary>
        private void GammaR_ChangeRel(short value)
        {
            // For all four gamma channels, relative moves use CM_REL with the raw delta, absolute
            // sets use CM_ABS, and clear uses CM_CLEAR with 0.
            app.Cna.SendGammaRCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }
        /// <summary>
        /// コントロールイベント（絶対値）
        /// </summary>
        private void GammaR_ChangeAbs(short value)
        {
            // The value goes out unchanged, with no range check in this method. None of the sends
            // pass m_panelcameraNo, only app.Cna.AllOn.
            app.Cna.SendGammaRCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }
        /// <summary>
        /// コントロールイベント（クリア）
        /// </summary>
        private void GammaR_Clear()
        {
            // For a clear, the value argument is 0; nothing from the control is used.
            app.Cna.SendGammaRCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }
        #endregion

        #region Green
        /// <summary>
        /// コントロールイベント（相対値）
        /// </summary>
        private void GammaG_ChangeRel(short value)
        {
            // The green, blue and master sends mirror red's, each through its own Send method on
            // app.Cna.
            app.Cna.SendGammaGCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }
        /// <summary>
        /// コントロールイベント（絶対値）
        /// </summary>
        private void GammaG_ChangeAbs(short value)
        {
            app.Cna.SendGammaGCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }
        /// <summary>
        /// コントロールイベント（クリア）
        /// </summary>
        private void GammaG_Clear()
        {
            app.Cna.SendGammaGCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }
        #endregion

        #region Blue
        /// <summary>
        /// コントロールイベント（相対値）
        /// </summary>
        private void GammaB_ChangeRel(short value)
        {
            app.Cna.SendGammaBCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }
        /// <summary>
        /// コントロールイベント（絶対値）
        /// </summary>
        private void GammaB_ChangeAbs(short value)
        {
            app.Cna.SendGammaBCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }
        /// <summary>
        /// コントロールイベント（クリア）
        /// </summary>
        private void GammaB_Clear()
        {
            app.Cna.SendGammaBCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }
        #endregion

        #region Master
        /// <summary>
        /// コントロールイベント（相対値）
        /// </summary>
        private void GammaMaster_ChangeRel(short value)
        {
            app.Cna.SendGammaMasterCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }
        /// <summary>
        /// コントロールイベント（絶対値）
        /// </summary>
        private void GammaMaster_ChangeAbs(short value)
        {
            app.Cna.SendGammaMasterCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }
        /// <summary>
        /// コントロールイベント（クリア）
        /// </summary>
        private void GammaMaster_Clear()
        {
            // This is the last of the four clears that ClearPanel sends, and no pause follows it
            // there.
            app.Cna.SendGammaMasterCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }

        #endregion

        #region Step
        /// <summary>
        /// コントロールイベント（相対値）
        /// </summary>
        private void GammaStep_ChangeRel(short value)
        {
            // Any positive step sends 128 and zero or negative sends 64, both with CM_ABS; the
            // step size is not passed on, and the step item has no set or clear command.
            if( value > 0 )
                app.Cna.SendGammaStepCom(app.Cna.AllOn, CommandModifier.CM_ABS, (byte)128);
            else
                app.Cna.SendGammaStepCom(app.Cna.AllOn, CommandModifier.CM_ABS, (byte)64);
        }
        #endregion

        #region All Clear

        /// <summary>
        /// ボタンイベント：設定クリア
        /// </summary>
        private void ClearPanel()
        {
            // FindResource throws if a key is missing, and the cast requires both resources to be
            // strings.
            string caption = (string)Application.Current.FindResource("AllClearCaption");
			string message = (string)Application.Current.FindResource("AnalogClearPanelInquireMessage");
            // Any result other than OK sends nothing.
            if (RcpMessageBoxBlackWindow.Show(message, caption, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                GammaR_Clear();
                // Blocks the calling thread for Cnalib.SEND_COMMAND_WAIT_TIME between sends. As a
                // result the four clears go out spaced apart in the order red, green, blue and
                // master, with three pauses in all and none after the last.
                Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                GammaG_Clear();
                Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                GammaB_Clear();
                Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                // GammaStep is not cleared here; only the four level channels are reset.
                GammaMaster_Clear();
            }
        }
        #endregion
    }
}
