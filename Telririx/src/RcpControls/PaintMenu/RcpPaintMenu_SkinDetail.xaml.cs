/*
 * Shows and edits one camera's skin-detail settings in a WPF panel: a gate toggle, an auto-hue
 * button with a status label, and four analog items for level, phase, width and saturation.
 * Initialize must run with a non-negative camera number before anything is shown. It drops any
 * earlier bindings and binds every control one-way to properties of app.Cna.CnaValueArray[cam_no].
 * Multi-bindings built by two helper methods decide when each control is enabled. The gate and
 * auto-hue handlers do nothing while m_panelcameraNo is still -1, read app.ButtonTrigger so a
 * press acts on either mouse-down or click, and send changes back only through app.Cna send
 * methods. Auto hue runs a start, confirm, then execute-or-break sequence, and ClearPanel clears
 * the four analog items in turn with a pause after each command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telririx.PcRcp;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpCommon.RcpResources;
using Telririx.RcpControls.RcpWindows;
using Telririx.RcpControls.Items;
using Telririx.Common.CnaClassLibrary;
using System.Collections.ObjectModel;
using System.Windows.Controls.Primitives;
using System.Windows.Shapes;
using System.IO;

namespace Telririx.RcpControls.PaintMenu
{
    /// <summary>
    /// RcpPaintMenu_SkinDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpPaintMenu_SkinDetail : UserControl, PaintMenu_CommandPanelIF
    {
        #region フィールド
        /// <summary>
        /// Taken once when the control is constructed; every binding source and every command in
        /// this panel goes through its Cna member. The cast throws if Application.Current is not
        /// the App type.
        /// </summary>
        private App app = (App)Application.Current;

        /// <summary>
        /// Index into app.Cna.CnaValueArray; -1 means Initialize has not accepted a camera yet.
        /// Both binding helpers and the gate and auto-hue paths test for &gt;= 0 before indexing.
        /// </summary>
        int m_panelcameraNo = -1;

        /// <summary>
        /// ScanCommands hands out this same array instance, not a copy, so a caller that writes
        /// into it changes this panel's list. It holds CI_ALL_SIGMA and the four analog item
        /// commands; the gate and auto-hue commands are not in it.
        /// </summary>
        private CommandId[] m_scan_commands = {
            CommandId.CI_ALL_SIGMA,
            CommandId.CI_SKINDETAIL1_LEVEL,
            CommandId.CI_SKINDETAIL1_PHASE,
            CommandId.CI_SKINDETAIL1_WIDTH,
            CommandId.CI_SKINDETAIL1_SATURATION,
        };

        #endregion

        #region プロパティ
        #region パネル名
        public string PanelName
        {
            get
            {
                return "Skin Detail";
            }
        }
        #endregion

        #region パネルID
        /// <summary>
        /// Constant id; like PanelName it is the same for every instance and does not depend on the
        /// camera set by Initialize.
        /// </summary>
        public CommandPanelId PanelId
        {
            get
            {
                return CommandPanelId.PI_SKIN_DETAIL;
            }
        }
        #endregion

        #region ユーザー操作スキャン用コマンドリスト
        public CommandId[] ScanCommands
        {
            get
            {
                return m_scan_commands;
            }
        }
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Only builds the XAML tree; no control is bound to camera data until Initialize runs, so
        /// the buttons and analog text boxes show their XAML defaults until then.
        /// </summary>
        public RcpPaintMenu_SkinDetail()
        {
            //--------------------------
            // コンポーネント初期化
            //--------------------------
            InitializeComponent();
        }
        #endregion

        #region データコンテキストに関連付けるカメラ番号を設定
        /// <summary>
        /// Binds the panel to camera cam_no. A negative cam_no is ignored entirely: the stored
        /// number and any existing bindings stay as they were. No upper bound is checked, so cam_no
        /// must be a valid index into app.Cna.CnaValueArray, or the first binding setup fails.
        /// Calling it again for another camera works because every bound property is cleared before
        /// it is bound anew.
        /// </summary>
        public void Initialize(int cam_no)
        {
            if (cam_no >= 0)
            {
                // Stored before any binding is built because AddBindingCollection and
                // AddAutoSetupBindingCollection read this field, not the parameter; on a first
                // call, setting it later would leave them seeing -1 and adding nothing to the
                // multi-bindings.
                m_panelcameraNo = cam_no;

                //----------------------------
                // ボタンとコマンド値を関連付け
                //	1. (チェックマーク：オン表示) <= (値：SkinDetail1GateChOn == true)
                //	2. (チェックマーク：オフ表示) <= (値：SkinDetail1GateChOn == false)
                //	3. (ボタン：押下) => (コマンド：SkindetailGateChOnCom : ENABLE_TRUE/ENABLE_FALSE)
                //----------------------------
                if (BindingOperations.IsDataBound(btnGate, RcpCustomButton.CheckmarkIsVisibleProperty))
                {
                    // The clearing blocks and the binding blocks further down are two passes over
                    // the same list of target properties; a property added to or removed from one
                    // pass needs a matching change in the other.
                    BindingOperations.ClearBinding(btnGate, RcpCustomButton.CheckmarkIsVisibleProperty);
                }
                if (BindingOperations.IsDataBound(btnGate, UIElement.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnGate, UIElement.IsEnabledProperty);
                }

                //----------------------------
                // AutoHueボタンとコマンド値を関連付け
                //	1. (パレット１枚目)      <= (値：SkinDetail1AutoHueCh == AUTO_NG)
                //	2. (パレット２枚目)      <= (値：SkinDetail1AutoHueCh == AUTO_OK)
                //	3. (パレット３枚目)      <= (値：SkinDetail1AutoHueCh == AUTO_STANDBY)
                //	4. (パレット３枚目＋赤)  <= (値：SkinDetail1AutoHueCh == AUTO_RESET_STATUS)
                //	5. (パレット８枚目)      <= (値：SkinDetail1AutoHueCh == AUTO_BREAK)
                //	6. (ボタン：押下)        => (コマンド：AutoHueChCom : START/END/CANCEL/CONTINUE)
                //----------------------------
                if (BindingOperations.IsDataBound(btnAutoHue, FrameworkElement.StyleProperty))
                {
                    // The button's Style comes from a binding, not only from XAML, so clearing it
                    // drops the status-driven look until the new style binding below is applied.
                    BindingOperations.ClearBinding(btnAutoHue, FrameworkElement.StyleProperty);
                }

                if (BindingOperations.IsDataBound(btnAutoHue, UIElement.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnAutoHue, UIElement.IsEnabledProperty);
                }

                //----------------------------
                // AutoHueラベルとコマンド値を関連付け
                //	1. (表記：色相B.G.)      <= (値：SkinDetail1AutoHueCh == AUTO_NG)
                //	2. (表記：色相(終了))    <= (値：SkinDetail1AutoHueCh == AUTO_OK)
                //	3. (表記：色相A.G.)      <= (値：SkinDetail1AutoHueCh == AUTO_STANDBY)
                //	4. (表記：色相B.G.)      <= (値：SkinDetail1AutoHueCh == AUTO_RESET_STATUS)
                //	5. (表記：色相AG(停止中))<= (値：SkinDetail1AutoHueCh == AUTO_BREAK)
                //----------------------------
                if (BindingOperations.IsDataBound(lblAutoHue, ContentControl.ContentProperty))
                {
                    BindingOperations.ClearBinding(lblAutoHue, ContentControl.ContentProperty);
                }

                //----------------------------
                // レベル値表示を関連付けする
                //	1. (画面：80) <= [整形]ShortToNormalPaintDataConverter <= (値：SkinDetail1Level == 80)
                //	2. (MLink：80) <= (コマンド：80)
                //	3. (画面：(+)50) <= (ComboBox押下) => (コマンド：RELATIVE / 50)
                //	4. (画面：(-)50) <= (ComboBox押下) => * 絶対値=スイッチの単位 * (コマンド：RELATIVE / -50)
                //	5. (画面：50) <= (ComboBox押下) => (コマンド：ABSOLUTE / 50)
                //	6. (画面：50) <= (ComboBox押下) => (コマンド：RELATIVE / CLEAR)
                //	7. (画面：スイッチの単位+位相+色幅+彩度)が全部 0になる<= (ComboBox押下) => (コマンド：RELATIVE / 0) 
                //----------------------------
                if (BindingOperations.IsDataBound(algLevel.TextBoxControl, TextBox.TextProperty))
                {
                    // Text is bound on the inner TextBoxControl while enablement is bound on the
                    // analog item itself, so each analog item needs both of these clears.
                    BindingOperations.ClearBinding(algLevel.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(algLevel, RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(algLevel, RcpAnalogItemControl.EnableProperty);
                }

                //----------------------------
                // 位相値表示を関連付けする
                //	1. (画面：0) <= [整形]ShortToAbsPPhasePaintDataConverter <= (値：SkinDetail1Phase == 0)
                //	2. (MLink：0) <= (コマンド：0)
                //	3. (画面：(+)50) <= (ComboBox押下) => (コマンド：RELATIVE / 50)
                //	4. (画面：(-)50) <= (ComboBox押下) =>  * 絶対値=スイッチの単位 * (コマンド：RELATIVE / -50)
                //	5. (画面：50) <= (ComboBox押下) => (コマンド：ABSOLUTE / 50)
                //	6. (画面：50) <= (ComboBox押下) => (コマンド：RELATIVE / CLEAR)
                //	7. (画面：スイッチの単位+色幅+彩度+レベルが全部 0になる) <= (ComboBox押下) => (コマンド：RELATIVE / 0) 
                //----------------------------
                if (BindingOperations.IsDataBound(algPhase.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(algPhase.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(algPhase, RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(algPhase, RcpAnalogItemControl.EnableProperty);
                }

                //----------------------------
                // 色幅値を関連付けする
                //	1. (画面：0) <= [整形]ShortToRelPPhasePaintDataConverter <= (値：SkinDetail1Width == 0)
                //	2. (MLink：0) <= (コマンド：0)
                //	3. (画面：(+)50) <= (ComboBox押下) => (コマンド：RELATIVE / 50)
                //	4. (画面：(-)50) <= (ComboBox押下) => * 絶対値=スイッチの単位 * (コマンド：RELATIVE / -50)
                //	5. (画面：50) <= (ComboBox押下) => (コマンド：ABSOLUTE / 50)
                //	6. (画面：50) <= (ComboBox押下) => (コマンド：RELATIVE / CLEAR)
                //	7. (画面：スイッチの単位+彩度+位相+レベルが全部 0になる) <= (ComboBox押下) => (コマンド：RELATIVE / 0) 
                //----------------------------
                if (BindingOperations.IsDataBound(algWidth.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(algWidth.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(algWidth, RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(algWidth, RcpAnalogItemControl.EnableProperty);
                }

                //----------------------------
                // 彩度値表示を関連付けする
                //	1. (画面：80) <= [整形]ShortToNormalPaintDataConverter <= (値：SkinDetail1Saturation == 80)
                //	2. (MLink：80) <= (コマンド：80)
                //	3. (画面：(+)50) <= (ComboBox押下) => (コマンド：RELATIVE / 50)
                //	4. (画面：(-)50) <= (ComboBox押下) => * 絶対値=スイッチの単位 * (コマンド：RELATIVE / -50)
                //	5. (画面：50) <= (ComboBox押下) => (コマンド：ABSOLUTE / 50)
                //	6. (画面：50) <= (ComboBox押下) => (コマンド：RELATIVE / CLEAR)
                //	7. (画面：スイッチの単位+色幅+位相+レベルが全部 0になる) <= (ComboBox押下) => (コマンド：RELATIVE / 0) 
                //----------------------------
                if (BindingOperations.IsDataBound(algSaturation.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(algSaturation.TextBoxControl, TextBox.TextProperty);
                }
                if (BindingOperations.IsDataBound(algSaturation, RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(algSaturation, RcpAnalogItemControl.EnableProperty);
                }

                //----------------------------
                // チェックマーク表示
                //	1. (ボタン：チェックマーク)  <= (値：SkinDetail1GateChOn == TRUE)
                //----------------------------
                Binding binding1;
                binding1 = new Binding();
                // Every source here is the per-camera value object at the index stored above.
                // Paths such as Skindetail1GateChOn are strings that WPF resolves at run time, so
                // a renamed or mistyped property gives no compile error, only a binding that never
                // updates.
                binding1.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                binding1.Path = new PropertyPath("Skindetail1GateChOn");
                // OneWay: the checkmark follows the camera value, but a click never writes back
                // through this binding; the gate state changes only through
                // SendSkindetail1GateChOnCom in the two gate handlers.
                binding1.Mode = BindingMode.OneWay;
                // The gate handlers read m_valid and m_value from this same Skindetail1GateChOn
                // property, so the checkmark and the toggle work from one value.
                binding1.Converter = new CnaBoolValueToBooleanConverter();
                binding1.ConverterParameter = true;
                BindingOperations.SetBinding(btnGate, RcpCustomButton.CheckmarkIsVisibleProperty, binding1);

                //----------------------------
                // ボタンのオンオフ
                //	1. (ボタン：オン) <= (Cnaの値：Skindetail1GateChOnが有効)AND（Connectが有効)AND(Cnaの値：CameraPowerがtrue)AND(無効なパネル在庫(アクティブでないパネル)が無い)AND(並列機能が無効である状態)AND(機材で使用していないIrisMBが無い状態)
                //----------------------------
                MultiBinding gateBinding = new MultiBinding();
                // AddBindingCollection fills this collection in a fixed order: CameraNo on
                // app.Cna, then Connect, CameraPower, ReservePanelActive, Parallel,
                // ReserveIrisMbActive, and finally Skindetail1GateChOn. EnableMultiValueConverter
                // receives its values in that order.
                Collection<BindingBase> gatebindings = gateBinding.Bindings;
                AddBindingCollection(gatebindings, "Skindetail1GateChOn");

                // The four analog items use this same converter type, so they share one rule for
                // turning their seven inputs into an enabled state.
                gateBinding.Converter = new EnableMultiValueConverter();
                gateBinding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnGate, UIElement.IsEnabledProperty, gateBinding);

                //----------------------------
                // AutoHueボタン表示
                //	1. (パレット１枚目)      <= (値：SkinDetail1AutoHueCh == AUTO_NG)
                //	2. (パレット２枚目)      <= (値：SkinDetail1AutoHueCh == AUTO_OK)
                //	3. (パレット３枚目)      <= (値：SkinDetail1AutoHueCh == AUTO_STANDBY)
                //	4. (パレット３枚目＋赤)  <= (値：SkinDetail1AutoHueCh == AUTO_RESET_STATUS)
                //	5. (パレット８枚目)      <= (値：SkinDetail1AutoHueCh == AUTO_BREAK)
                //----------------------------
                Binding ahBinding;
                ahBinding = new Binding();
                ahBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                ahBinding.Path = new PropertyPath("Skindetail1AutoHueCh");
                ahBinding.Mode = BindingMode.OneWay;
                // This style converter and the label converter further down both read
                // Skindetail1AutoHueCh, so the button's look and the label text switch together
                // whenever that status changes.
                ahBinding.Converter = new CnaAutoSetupStatusValueToCustomButtonStyleConverter();
                BindingOperations.SetBinding(btnAutoHue, FrameworkElement.StyleProperty, ahBinding);

                //----------------------------
                // AutoHueボタンのオンオフ
                //	1. (ボタン：オン) <= (Cnaの値：Skindetail1AutoHueChが有効)AND（Connectが有効)AND(Cnaの値：CameraPowerがtrue)AND(無効なパネル在庫が無い)AND(並列機能が無効である状態)
                //----------------------------
                MultiBinding ahEnableBinding = new MultiBinding();
                // This collection comes from AddAutoSetupBindingCollection, which leaves out
                // CameraNo and ReserveIrisMbActive, so AutoSetupEnableMultiValueConverter gets
                // five values instead of the seven the gate and analog converters get.
                Collection<BindingBase> ahEnablebindings = ahEnableBinding.Bindings;
                AddAutoSetupBindingCollection(ahEnablebindings, "Skindetail1AutoHueCh");

                ahEnableBinding.Converter = new AutoSetupEnableMultiValueConverter();
                ahEnableBinding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(btnAutoHue, UIElement.IsEnabledProperty, ahEnableBinding);

                //----------------------------
                // AutoHueラベル表示
                //	1. (表記：色相B.G.)      <= (値：SkinDetail1AutoHueCh == AUTO_NG)
                //	2. (表記：色相(終了))    <= (値：SkinDetail1AutoHueCh == AUTO_OK)
                //	3. (表記：色相A.G.)      <= (値：SkinDetail1AutoHueCh == AUTO_STANDBY)
                //	4. (表記：色相B.G.)      <= (値：SkinDetail1AutoHueCh == AUTO_RESET_STATUS)
                //	5. (表記：色相AG(停止中))<= (値：SkinDetail1AutoHueCh == AUTO_BREAK)
                //----------------------------
                Binding lahBinding;
                lahBinding = new Binding();
                lahBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                lahBinding.Path = new PropertyPath("Skindetail1AutoHueCh");
                lahBinding.Mode = BindingMode.OneWay;
                lahBinding.Converter = new CnaAutoSetupStatusValueToStringBrushConverter();
                // Because Content is bound rather than set, the label follows every change of the
                // status value, whether or not it came from a press on this panel.
                BindingOperations.SetBinding(lblAutoHue, ContentControl.ContentProperty, lahBinding);

                //----------------------------
                // レベル値表示
                //	1. (画面：80) <= [整形]ShortToNormalPaintDataConverter <= (値：SkinDetail1Level == 80)
                //----------------------------
                Binding lBinding;
                lBinding = new Binding();
                lBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                lBinding.Path = new PropertyPath("Skindetail1Level");
                // OneWay, like every text binding here: typing in the text box never writes back
                // to Skindetail1Level; values reach the camera only through the Level_ send
                // methods.
                lBinding.Mode = BindingMode.OneWay;
                lBinding.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(algLevel.TextBoxControl, TextBox.TextProperty, lBinding);

                //----------------------------
                // レベル値オンオフ
                //	1. (画面：オン) <= (Cnaの値：Skindetail1Levelが有効)AND（Connectが有効)AND(Cnaの値：CameraPowerがtrue)AND(無効なパネル在庫(アクティブでないパネル)が無い)AND(並列機能が無効である状態)AND(機材で使用していないIrisMBが無い状態)
                //----------------------------
                MultiBinding lEnableBinding = new MultiBinding();
                Collection<BindingBase> lEnablebindings = lEnableBinding.Bindings;
                // The item's own property is the seventh input, so the analog items' enable rules
                // differ only in this last entry; the first six inputs are the same for all of
                // them.
                AddBindingCollection(lEnablebindings, "Skindetail1Level");

                lEnableBinding.Converter = new EnableMultiValueConverter();
                lEnableBinding.Mode = BindingMode.OneWay;
                // Enablement goes to RcpAnalogItemControl.EnableProperty, a different property
                // from the UIElement.IsEnabled used for the two buttons.
                BindingOperations.SetBinding(algLevel, RcpAnalogItemControl.EnableProperty, lEnableBinding);

                //----------------------------
                // 位相値表示
                //	1. (画面：0) <= [整形]ShortToAbsPPhasePaintDataConverter <= (値：SkinDetail1Phase == 0)
                //----------------------------
                Binding pBinding;
                pBinding = new Binding();
                pBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                pBinding.Path = new PropertyPath("Skindetail1Phase");
                pBinding.Mode = BindingMode.OneWay;
                pBinding.Converter = new ShortToAbsPPhasePaintDataConverter();
                BindingOperations.SetBinding(algPhase.TextBoxControl, TextBox.TextProperty, pBinding);

                //----------------------------
                // 位相値オンオフ
                //	1. (画面：オン) <= (Cnaの値：Skindetail1Phaseが有効)AND（Connectが有効)AND(Cnaの値：CameraPowerがtrue)AND(無効なパネル在庫(アクティブでないパネル)が無い)AND(並列機能が無効である状態)AND(機材で使用していないIrisMBが無い状態)
                //----------------------------
                MultiBinding pEnableBinding = new MultiBinding();
                Collection<BindingBase> pEnablebindings = pEnableBinding.Bindings;
                AddBindingCollection(pEnablebindings, "Skindetail1Phase");

                pEnableBinding.Converter = new EnableMultiValueConverter();
                pEnableBinding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(algPhase, RcpAnalogItemControl.EnableProperty, pEnableBinding);

                //----------------------------
                // 色幅値表示
                //	1. (画面：0) <= [整形]ShortToRelPPhasePaintDataConverter <= (値：SkinDetail1Width == 0)
                //----------------------------
                Binding wBinding;
                wBinding = new Binding();
                wBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                wBinding.Path = new PropertyPath("Skindetail1Width");
                wBinding.Mode = BindingMode.OneWay;
                wBinding.Converter = new ShortToRelPPhasePaintDataConverter();
                BindingOperations.SetBinding(algWidth.TextBoxControl, TextBox.TextProperty, wBinding);

                //----------------------------
                // 色幅値オンオフ
                //	1. (画面：オン) <= (Cnaの値：Skindetail1Widthが有効)AND（Connectが有効)AND(Cnaの値：CameraPowerがtrue)AND(無効なパネル在庫(アクティブでないパネル)が無い)AND(並列機能が無効である状態)AND(機材で使用していないIrisMBが無い状態)
                //----------------------------
                MultiBinding wEnableBinding = new MultiBinding();
                Collection<BindingBase> wEnablebindings = wEnableBinding.Bindings;
                AddBindingCollection(wEnablebindings, "Skindetail1Width");

                wEnableBinding.Converter = new EnableMultiValueConverter();
                wEnableBinding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(algWidth, RcpAnalogItemControl.EnableProperty, wEnableBinding);

                //----------------------------
                // 彩度値表示
                //	1. (画面：80) <= [整形]ShortToNormalPaintDataConverter <= (値：SkinDetail1Saturation == 80)
                //----------------------------
                Binding sBinding;
                sBinding = new Binding();
                sBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                sBinding.Path = new PropertyPath("Skindetail1Saturation");
                sBinding.Mode = BindingMode.OneWay;
                sBinding.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(algSaturation.TextBoxControl, TextBox.TextProperty, sBinding);

                //----------------------------
                // 彩度値オンオフ
                //	1. (画面：オン) <= (Cnaの値：Skindetail1Saturationが有効)AND（Connectが有効)AND(Cnaの値：CameraPowerがtrue)AND(無効なパネル在庫(アクティブでないパネル)が無い)AND(並列機能が無効である状態)AND(機材で使用していないIrisMBが無い状態)
                //----------------------------
                MultiBinding sEnableBinding = new MultiBinding();
                Collection<BindingBase> sEnablebindings = sEnableBinding.Bindings;
                AddBindingCollection(sEnablebindings, "Skindetail1Saturation");

                sEnableBinding.Converter = new EnableMultiValueConverter();
                sEnableBinding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(algSaturation, RcpAnalogItemControl.EnableProperty, sEnableBinding);
            }
        }
        #endregion

        #region バインディングコレクションに項目を追加
        /// <summary>
        /// Builds the enablement inputs shared by the gate button and the four analog items. With
        /// m_panelcameraNo below zero it adds nothing and leaves the caller's MultiBinding empty.
        /// Otherwise it appends six one-way bindings in a fixed order, then a seventh for
        /// propertyName when that is neither null nor empty: "Skindetail1Level" yields seven
        /// values, null yields six. The positions the converter sees come from this order, so
        /// inserting or moving a binding shifts them.
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                Binding cameraesBinding;
                cameraesBinding = new Binding();
                // This is the only source taken from app.Cna itself rather than from the
                // per-camera entry; its CameraNo value is the first one the converter receives.
                cameraesBinding.Source = app.Cna;
                cameraesBinding.Path = new PropertyPath("CameraNo");
                cameraesBinding.Mode = BindingMode.OneWay;
                bindings.Add(cameraesBinding);

                Binding connectBinding;
                connectBinding = new Binding();
                connectBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                connectBinding.Path = new PropertyPath("Connect");
                connectBinding.Mode = BindingMode.OneWay;
                bindings.Add(connectBinding);

                Binding powerBinding;
                powerBinding = new Binding();
                powerBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                powerBinding.Path = new PropertyPath("CameraPower");
                powerBinding.Mode = BindingMode.OneWay;
                bindings.Add(powerBinding);

                Binding zaikoBinding;
                zaikoBinding = new Binding();
                zaikoBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                zaikoBinding.Path = new PropertyPath("ReservePanelActive");
                zaikoBinding.Mode = BindingMode.OneWay;
                bindings.Add(zaikoBinding);

                Binding parallelBinding;
                parallelBinding = new Binding();
                parallelBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                parallelBinding.Path = new PropertyPath("Parallel");
                parallelBinding.Mode = BindingMode.OneWay;
                bindings.Add(parallelBinding);

                Binding irismbBinding;
                irismbBinding = new Binding();
                irismbBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                irismbBinding.Path = new PropertyPath("ReserveIrisMbActive");
                irismbBinding.Mode = BindingMode.OneWay;
                bindings.Add(irismbBinding);

                // When present, the item-specific binding is added last, so it is the final value
                // the converter receives, after the six shared ones.
                if (string.IsNullOrEmpty(propertyName) == false)
                {
                    Binding itemBinding;
                    itemBinding = new Binding();
                    itemBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    itemBinding.Path = new PropertyPath(propertyName);
                    itemBinding.Mode = BindingMode.OneWay;
                    bindings.Add(itemBinding);
                }
            }
        }
        #endregion

        #region AutoSetupバインディングコレクションに項目を追加
        /// <summary>
        /// Same pattern as AddBindingCollection, but for the auto-setup button. Only four shared
        /// bindings come before the optional item binding: Connect, CameraPower, ReservePanelActive
        /// and Parallel. So "Skindetail1AutoHueCh" yields five values. It also adds nothing while
        /// m_panelcameraNo is negative.
        /// </summary>
        private void AddAutoSetupBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                Binding connectBinding;
                connectBinding = new Binding();
                connectBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                connectBinding.Path = new PropertyPath("Connect");
                connectBinding.Mode = BindingMode.OneWay;
                bindings.Add(connectBinding);

                Binding powerBinding;
                powerBinding = new Binding();
                powerBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                powerBinding.Path = new PropertyPath("CameraPower");
                powerBinding.Mode = BindingMode.OneWay;
                bindings.Add(powerBinding);

                Binding zaikoBinding;
                zaikoBinding = new Binding();
                zaikoBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                zaikoBinding.Path = new PropertyPath("ReservePanelActive");
                zaikoBinding.Mode = BindingMode.OneWay;
                bindings.Add(zaikoBinding);

                Binding parallelBinding;
                parallelBinding = new Binding();
                parallelBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                parallelBinding.Path = new PropertyPath("Parallel");
                parallelBinding.Mode = BindingMode.OneWay;
                bindings.Add(parallelBinding);

                if (string.IsNullOrEmpty(propertyName) == false)
                {
                    Binding itemBinding;
                    itemBinding = new Binding();
                    itemBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    itemBinding.Path = new PropertyPath(propertyName);
                    itemBinding.Mode = BindingMode.OneWay;
                    bindings.Add(itemBinding);
                }
            }
        }
        #endregion

        #region Gateボタンクリックイベント
        /// <summary>
        /// Toggles the gate by sending the inverse of the last known Skindetail1GateChOn value: a
        /// current true sends false, and false sends true. It acts only when app.ButtonTrigger is
        /// Click, a camera has been set, and the value is marked valid, because an invalid value
        /// gives nothing dependable to invert.
        /// </summary>
        private void btnGate_Click(object sender, RoutedEventArgs e)
        {
            if ((app.ButtonTrigger == App.ButtonExecType.Click) &&
                (m_panelcameraNo >= 0) &&
                (app.Cna.CnaValueArray[m_panelcameraNo].Skindetail1GateChOn.m_valid == true))
            {
                app.Cna.SendSkindetail1GateChOnCom(app.Cna.AllOn, !app.Cna.CnaValueArray[m_panelcameraNo].Skindetail1GateChOn.m_value, true);
            }
        }
        #endregion

        #region Gateボタンマウスダウンイベント
        /// <summary>
        /// Mouse-down twin of btnGate_Click, with the same checks and command. Each handler tests
        /// app.ButtonTrigger for its own mode, so one press sends the toggle from only one of the
        /// two handlers.
        /// </summary>
        private void btnGate_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if ((app.ButtonTrigger == App.ButtonExecType.Down) &&
                (m_panelcameraNo >= 0) &&
                (app.Cna.CnaValueArray[m_panelcameraNo].Skindetail1GateChOn.m_valid == true))
            {
                app.Cna.SendSkindetail1GateChOnCom(app.Cna.AllOn, !app.Cna.CnaValueArray[m_panelcameraNo].Skindetail1GateChOn.m_value, true);
            }
        }
        #endregion

        #region AutoHueChボタンクリックイベント
        /// <summary>
        /// Acts only when the app is set to act on click; the camera and validity checks are made
        /// in SendAutoHue.
        /// </summary>
        private void btnAutoHue_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                SendAutoHue();
            }
        }
        #endregion

        #region AutoHueChボタンマウスダウンイベント
        /// <summary>
        /// Mouse-down counterpart; the ButtonTrigger test keeps a single press from running
        /// SendAutoHue through both handlers.
        /// </summary>
        private void btnAutoHue_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                SendAutoHue();
            }
        }
        #endregion

        #region AutoHueコマンド送信
        /// <summary>
        /// AutoHueChボタンクリック処理
        /// </summary>
        private void SendAutoHue()
        {
            // Nothing is sent, not even a start, until Initialize has stored a camera.
            if (0 <= m_panelcameraNo)
            {
                if (true == app.Cna.CnaValueArray[m_panelcameraNo].Skindetail1AutoHueCh.m_valid)
                {
                    // The button's meaning follows the camera's current status: a finished normal
                    // result (AUTO_OK, also when saved) is stopped, a finished adjusted result
                    // waiting to be taken (AUTO_STANDBY, also when saved) is cancelled, and every
                    // other status, including any status not listed here, starts a new run.
                    switch (app.Cna.CnaValueArray[m_panelcameraNo].Skindetail1AutoHueCh.m_value)
                    {
                        case AutoSetupStatus.AUTO_OK:
                            // 状態が以下の場合はStop
                            //  2. (パレット２枚目)      <= (値：Skindetail1AutoHueCh == AUTO_OK)
                            //  4. (パレット４枚目)      <= (値：Skindetail1AutoHueCh == AUTO_OK、保存済み)
                            app.Cna.SendSkindetail1AutoHueChCom(app.Cna.AllOn, AutoSetupStatus.AUTO_BREAK);
                            break;
                        case AutoSetupStatus.AUTO_STANDBY:
                            // 状態が以下の場合はCancel
                            //  3. (パレット３枚目)      <= (値：Skindetail1AutoHueCh == AUTO_STANDBY)
                            //  5. (パレット５枚目)      <= (値：Skindetail1AutoHueCh == AUTO_STANDBY、保存済み)
                            app.Cna.SendSkindetail1AutoHueChCom(app.Cna.AllOn, AutoSetupStatus.AUTO_RESET_STATUS);
                            break;
                        default:
                            // 状態が以下の場合はStart
                            //  1. (パレット１枚目)      <= (値：Skindetail1AutoHueCh == AUTO_NG)
                            //  4. (パレット３枚目＋赤)  <= (値：Skindetail1AutoHueCh == AUTO_RESET_STATUS)
                            //  6. (パレット７枚目)      <= (値：Skindetail1AutoHueCh == AUTO_BREAK)
                            //  7. (パレット８枚目)      <= (値：Skindetail1AutoHueCh == AUTO_BREAK)
                            //  8. (パレット９枚目)      <= (値：Skindetail1AutoHueCh == AUTO_BREAK)
                            SendStartAutoHue();
                            break;
                    }
                }
                else
                {
                    // メニューを開いた直後は 値：Skindetail1AutoHueCh は無効になっているため、
                    // 無効の場合はStart
                    SendStartAutoHue();
                }
            }
        }

        /// <summary>
        /// 「開始」コマンドを送信後、確認メッセージを表示し、OKの場合は「継続」コマンド、それ以外は「停止」コマンドを送信
        /// </summary>
        private void SendStartAutoHue()
        {
            // 「開始」コマンドを送信
            app.Cna.SendSkindetail1AutoHueChCom(app.Cna.AllOn, AutoSetupStatus.AUTO_START);

            // FindResource throws when a key is missing, and the cast throws if the resource is
            // not a string. Either failure comes after AUTO_START has been sent, so neither
            // AUTO_EXECUTE nor AUTO_BREAK would follow.
            string caption = (string)Application.Current.FindResource("InquireCaption");
            string mes = (string)Application.Current.FindResource("AutoHueInquireMessage");
            // The start command is already sent before this dialog asks, and its result decides
            // the follow-up: OK sends AUTO_EXECUTE, and any other result sends AUTO_BREAK, so an
            // unconfirmed start is followed by a break.
            if (RcpMessageBoxBlackWindow.ShowV(mes, caption, "Start", "Cancel", null, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                // OKが押されたら「継続」コマンドを送信
                app.Cna.SendSkindetail1AutoHueChCom(app.Cna.AllOn, AutoSetupStatus.AUTO_EXECUTE);
            }
            else
            {
                // それ以外は「停止」コマンドを送信
                app.Cna.SendSkindetail1AutoHueChCom(app.Cna.AllOn, AutoSetupStatus.AUTO_BREAK);
            }
        }
        #endregion

        #region Level 相対値設定
        // Level 相対値設定
        private void Level_ChangeRel(short value)
        {
            // Sends value as a step from the current level, not as a new level: 50 sends CM_REL
            // with 50, and -50 the same step the other way. Unlike the gate and auto-hue paths, it
            // makes no check of m_panelcameraNo and addresses the command through app.Cna with
            // AllOn.
            app.Cna.SendSkindetail1LevelCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }
        #endregion

        #region Level 絶対値設定
        // Level 絶対値設定
        private void Level_ChangeAbs(short value)
        {
            // CM_ABS makes value the new level itself; for example, 50 sets 50 whatever the
            // previous reading was.
            app.Cna.SendSkindetail1LevelCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }
        #endregion

        #region Level 初期化
        // Level 初期化
        private void Level_Clear()
        {
            // Clear sends 0 as its value; the CM_CLEAR modifier decides the result.
            app.Cna.SendSkindetail1LevelCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }
        #endregion

        #region Phase 相対値設定
        // Phase 相対値設定
        private void Phase_ChangeRel(short value)
        {
            // Same relative pattern as Level_ChangeRel, sent with the phase command.
            app.Cna.SendSkindetail1PhaseCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }
        #endregion

        #region Phase 絶対値設定
        // Phase 絶対値設定
        private void Phase_ChangeAbs(short value)
        {
            // Absolute phase setting; the value becomes the new phase as in Level_ChangeAbs.
            app.Cna.SendSkindetail1PhaseCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }
        #endregion

        #region Phase 初期化
        // Phase 初期化
        private void Phase_Clear()
        {
            // Phase counterpart of Level_Clear, sent with the same CM_CLEAR modifier and value.
            app.Cna.SendSkindetail1PhaseCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }
        #endregion

        #region Width 相対値設定
        // Width 相対値設定
        private void Width_ChangeRel(short value)
        {
            // Relative width step, sent the same way as the level and phase steps.
            app.Cna.SendSkindetail1WidthCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }
        #endregion

        #region Width 絶対値設定
        // Width 絶対値設定
        private void Width_ChangeAbs(short value)
        {
            // Absolute width setting with CM_ABS.
            app.Cna.SendSkindetail1WidthCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }
        #endregion

        #region Width 初期化
        // Width 初期化
        private void Width_Clear()
        {
            // Width counterpart of Level_Clear.
            app.Cna.SendSkindetail1WidthCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }
        #endregion

        #region Saturation 相対値設定
        // Saturation 相対値設定
        private void Saturation_ChangeRel(short value)
        {
            // Relative saturation step with CM_REL.
            app.Cna.SendSkindetail1SaturationCom(app.Cna.AllOn, CommandModifier.CM_REL, value);
        }
        #endregion

        #region Saturation 絶対値設定
        // Saturation 絶対値設定
        private void Saturation_ChangeAbs(short value)
        {
            // Absolute saturation setting with CM_ABS.
            app.Cna.SendSkindetail1SaturationCom(app.Cna.AllOn, CommandModifier.CM_ABS, value);
        }
        #endregion

        #region Saturation 初期化
        // Saturation 初期化
        private void Saturation_Clear()
        {
            // Saturation counterpart of Level_Clear; ClearPanel calls it last.
            app.Cna.SendSkindetail1SaturationCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0);
        }
        #endregion

        #region パネル全クリア
        // パネル全クリア
        private void ClearPanel()
        {
            // Asks for confirmation first; only OK sends anything. After OK, all four clears go
            // out in the fixed order level, phase, width, saturation.
            string caption = (string)Application.Current.FindResource("AllClearCaption");
            string mes = (string)Application.Current.FindResource("AnalogClearPanelInquireMessage");
            if (RcpMessageBoxBlackWindow.Show(mes, caption, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                Level_Clear();
                // Sleeps Cnalib.SEND_COMMAND_WAIT_TIME after each clear so that consecutive
                // commands are spaced apart. The calling thread is blocked for four such waits in
                // total, including one after the last clear.
                System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);

                Phase_Clear();
                System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);

                Width_Clear();
                System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);

                Saturation_Clear();
                System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
            }
        }
        #endregion
    }
}
