/*
 * Drives the flare on/off button in the paint menu header for one selected camera. Initialize
 * binds btnFlare's Style to the camera's FlareOn value through
 * CnaBoolValueToBlueCustomButtonStyleConverter. It also binds the button's IsEnabled to a
 * MultiBinding whose status inputs AddBindingCollection builds, the same inputs the flare panel
 * uses. The click handler and the mouse-down handler each call app.Cna.SendFlareOnCom, and
 * app.ButtonTrigger decides which of the two acts. m_panelcameraNo is set only by Initialize with
 * a non-negative number and is read by the binding helper and by both handlers.
 */
namespace Telririx.RcpControls.PaintMenu
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using Telririx.Common.CnaClassLibrary;
    using Telririx.PcRcp;
    using Telririx.RcpCommon.RcpConverter;
    using Telririx.RcpControls.RcpWindows;
    using Telririx.RcpCommon;

    /// <summary>
    /// パレット メニュー ヘッダー画面
    /// フレア
    /// </summary>
    public partial class RcpPaintMenu_Flare_Header : UserControl, Telririx.RcpCommon.RcpInterface.PaintMenu_CommandPanelIF
    {

        /// <summary>
        /// アプリケーション実行の制御データを参照
        /// </summary>
        private Telririx.PcRcp.App app = (Telririx.PcRcp.App)Application.Current;

        /// <summary>
        /// 制御しているカメラ番号
        /// </summary>
        private int m_panelcameraNo = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RcpPaintMenu_Flare_Header()
        {
            // InitializeComponent creates btnFlare, which Initialize and both handlers use.
            InitializeComponent();
        }

        /// <summary>
        /// RCPのコマンドパネル のインターフェイス
        /// パネル名称
        /// </summary>
        public string PanelName
        {
            get
            {
                return "Flare";
            }
        }

        /// <summary>
        /// RCPのコマンドパネル のインターフェイス
        /// パネル名称(ID)
        /// </summary>
        public Telririx.RcpCommon.RcpInterface.CommandPanelId PanelId
        {
            get
            {
                return Telririx.RcpCommon.RcpInterface.CommandPanelId.PI_FLARE;
            }
        }

        /// <summary>
        /// RCPのコマンドパネル のインターフェイス
        /// Scanコマンドの指定
        /// </summary>
        public CommandId[] ScanCommands
        {
            get { return m_scan_commands; }
        }

        /// <summary>
        /// Scanコマンドの指定
        /// </summary>
        private CommandId[] m_scan_commands = new CommandId[1];

        /// <summary>
        /// 処理を素に動作内容を決定します
        /// RCPのコマンドパネル のインターフェイス
        /// 動的な初期化
        /// </summary>
        /// <param name="cam_no">カメラ番号（-1は選択なし)</param>
        public void Initialize(int cam_no)
        {
            // As in the flare panel, a negative camera number changes neither m_panelcameraNo nor
            // any binding.
            if (cam_no >= 0)
            {
                // コントロールの初期化
                m_panelcameraNo = cam_no;

                // Bindingの初期化
                if (BindingOperations.IsDataBound(this.btnFlare, FrameworkElement.StyleProperty))
                {
                    // The old Style and IsEnabled bindings are removed so the button detaches from
                    // the previous camera before it is bound to the new one.
                    BindingOperations.ClearBinding(this.btnFlare, FrameworkElement.StyleProperty);
                }

                // Bindingの初期化
                if (BindingOperations.IsDataBound(this.btnFlare, UIElement.IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(this.btnFlare, UIElement.IsEnabledProperty);
                }

                // 値コントロールのバインド設定
                Binding txtFlareRBinding = new Binding("FlareOn");
                txtFlareRBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                // The button's Style follows FlareOn through the converter, so a new flare state
                // reported for the camera changes the button's look without any code here.
                txtFlareRBinding.Converter = new CnaBoolValueToBlueCustomButtonStyleConverter();
                txtFlareRBinding.ConverterParameter = false;
                txtFlareRBinding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(this.btnFlare, FrameworkElement.StyleProperty, txtFlareRBinding);

                // コントロールの使用可設定のバインド
                MultiBinding active_binding = new MultiBinding();
                Collection<BindingBase> collection = active_binding.Bindings;
                // Passing "FlareOn" makes the flag the seventh input, so the enable converter sees
                // the same value that drives the style.
                this.AddBindingCollection(collection, "FlareOn");
                active_binding.Converter = new EnableMultiValueConverter();
                active_binding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(this.btnFlare, UIElement.IsEnabledProperty, active_binding);

            }
        }

        /// <summary>
        /// AddBindingCollection
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                Binding camNoBinding = new Binding("CameraNo");
                camNoBinding.Source = app.Cna;
                camNoBinding.Mode = BindingMode.OneWay;
                bindings.Add(camNoBinding);

                Binding connectBinding = new Binding("Connect");
                connectBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                connectBinding.Mode = BindingMode.OneWay;
                bindings.Add(connectBinding);

                Binding powerBinding = new Binding("CameraPower");
                powerBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                powerBinding.Mode = BindingMode.OneWay;
                bindings.Add(powerBinding);

                Binding reservePanelActiveBinding = new Binding("ReservePanelActive");
                reservePanelActiveBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                reservePanelActiveBinding.Mode = BindingMode.OneWay;
                bindings.Add(reservePanelActiveBinding);

                Binding parallelBinding = new Binding("Parallel");
                parallelBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                parallelBinding.Mode = BindingMode.OneWay;
                bindings.Add(parallelBinding);

                Binding reserveIrisMbActiveBinding = new Binding("ReserveIrisMbActive");
                reserveIrisMbActiveBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                reserveIrisMbActiveBinding.Mode = BindingMode.OneWay;
                bindings.Add(reserveIrisMbActiveBinding);

                if (!String.IsNullOrEmpty(propertyName))
                {
                    Binding dataBinding = new Binding(propertyName);
                    dataBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    dataBinding.Mode = BindingMode.OneWay;
                    bindings.Add(dataBinding);
                }
            }
        }

        /// <summary>
        /// フレア ボタン押下
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">ルーティング イベントの情報</param>
        private void btnFlare_Click(object sender, RoutedEventArgs e)
        {
            // Only one handler acts for each setting: this one when ButtonTrigger is Click, and
            // the mouse-down handler when it is Down. Under any other value neither handler sends
            // anything.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Click)
            {
                // With AllOn true the command toggles the shown state: it sends CM_ABS with the
                // negation of FlareOn.m_value, for example false when the camera reports true.
                // Nothing is sent while no camera is set or while FlareOn.m_valid is false.
                if (app.Cna.AllOn == true)
                {
                    if (m_panelcameraNo >= 0)
                    {
                        if (app.Cna.CnaValueArray[m_panelcameraNo].FlareOn.m_valid)
                        {
                            bool isWait = true;
                            app.Cna.SendFlareOnCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].FlareOn.m_value, isWait);
                        }
                    }
                }
                else
                {
                    // With AllOn false the camera number and FlareOn validity are not checked, and
                    // the send passes false as the first argument, CM_REL and a value of false.
                    bool isWait = true;
                    app.Cna.SendFlareOnCom(false, CommandModifier.CM_REL, false, isWait);
                }
            }
        }
        /// <summary>
        /// フレア ボタン マウスダウン
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">ルーティング イベントの情報</param>
        private void btnFlare_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Runs the same steps as btnFlare_Click when ButtonTrigger is Down.
            // PreviewMouseLeftButtonDown is a tunneling event, so it fires before the button's own
            // press handling.
            if (app.ButtonTrigger == PcRcp.App.ButtonExecType.Down)
            {
                if (app.Cna.AllOn == true)
                {
                    if (m_panelcameraNo >= 0)
                    {
                        if (app.Cna.CnaValueArray[m_panelcameraNo].FlareOn.m_valid)
                        {
                            bool isWait = true;
                            app.Cna.SendFlareOnCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].FlareOn.m_value, isWait);
                        }
                    }
                }
                else
                {
                    bool isWait = true;
                    app.Cna.SendFlareOnCom(false, CommandModifier.CM_REL, false, isWait);
                }
            }
        }

    }

}
