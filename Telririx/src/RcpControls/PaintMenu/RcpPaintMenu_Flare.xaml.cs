/*
 * Shows the red, green, blue and master flare values of one selected camera in the paint menu and
 * sends flare commands for them. Initialize ties each of the four analog items to that camera's
 * entry in app.Cna.CnaValueArray. Each item gets a one-way text binding through
 * ShortToNormalPaintDataConverter and an enable MultiBinding whose inputs AddBindingCollection
 * builds. The per-channel ChangeRel, ChangeAbs and Clear methods pass a modifier and a value to
 * the matching app.Cna send method, and ClearPanel runs the four clears in turn after a
 * confirmation box. m_panelcameraNo is the state these methods share, and Initialize must set it
 * to zero or more before any binding can be built.
 */
namespace Telririx.RcpControls.PaintMenu
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System;
    using System.Collections.ObjectModel;
    using Telririx.Common.CnaClassLibrary;
    using Telririx.RcpCommon.RcpConverter;
    using Telririx.RcpControls.RcpWindows;

    /// <summary>
    /// パレット メニュー 画面
    /// フレア
    /// </summary>
    public partial class RcpPaintMenu_Flare : UserControl, Telririx.RcpCommon.RcpInterface.PaintMenu_CommandPanelIF
    {

        /// <summary>
        /// アプリケーション実行の制御データを参照
        /// </summary>
        private Telririx.PcRcp.App app = (PcRcp.App)Application.Current;

        /// <summary>
        /// 制御しているカメラ番号
        /// </summary>
        private int m_panelcameraNo = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RcpPaintMenu_Flare()
        {
            // InitializeComponent creates the XAML-declared items algFlareR, algFlareG, algFlareB
            // and algFlareM that Initialize binds later, so Initialize must not run before the
            // constructor has finished.
            InitializeComponent();
        }

        /// <summary>
        /// RCPのコマンドパネル のインターフェイス
        /// パネル名称
        /// </summary>
        public string PanelName
        {
            // Returns the same fixed name as RcpPaintMenu_Flare_Header, and PanelId below likewise
            // returns the same PI_FLARE id as that header.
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
            // Returns the field's array itself rather than a copy, so a caller that writes into it
            // changes what every later read sees.
            get { return m_scan_commands; }
        }

        /// <summary>
        /// Scanコマンドの指定
        /// </summary>
        private CommandId[] m_scan_commands = { 
            CommandId.PaletteMenuFlareRedShortData,
            CommandId.PaletteMenuFlareGreenShortData,
            CommandId.PaletteMenuFlareBlueShortData,
            CommandId.PaletteMenuFlareMasterShortData 
		 };

        /// <summary>
        /// 処理を素に動作内容を決定します
        /// RCPのコマンドパネル のインターフェイス
        /// 動的な初期化
        /// </summary>
        /// <param name="cam_no">カメラ番号（-1は選択なし)</param>
        public void Initialize(int cam_no)
        {
            // A negative camera number, such as the -1 used for no selection, leaves
            // m_panelcameraNo and every binding as they were, so the panel keeps showing the
            // camera bound last, or nothing if none was bound.
            if (cam_no >= 0)
            {
                // コントロールの初期化
                m_panelcameraNo = cam_no;

                // Bindingの初期化
                if (BindingOperations.IsDataBound(this.algFlareR.TextBoxControl, TextBox.TextProperty))
                {
                    // Each earlier binding is removed before the new camera's bindings are set,
                    // which detaches the previous camera's source; the IsDataBound checks skip
                    // controls that were never bound, as on the first call.
                    BindingOperations.ClearBinding(this.algFlareR.TextBoxControl, TextBox.TextProperty);
                }
                // Bindingの初期化
                if (BindingOperations.IsDataBound(this.algFlareR, Telririx.RcpControls.Items.RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(this.algFlareR, Telririx.RcpControls.Items.RcpAnalogItemControl.EnableProperty);
                }
                // Bindingの初期化
                if (BindingOperations.IsDataBound(this.algFlareG.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(this.algFlareG.TextBoxControl, TextBox.TextProperty);
                }
                // Bindingの初期化
                if (BindingOperations.IsDataBound(this.algFlareG, Telririx.RcpControls.Items.RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(this.algFlareG, Telririx.RcpControls.Items.RcpAnalogItemControl.EnableProperty);
                }
                // Bindingの初期化
                if (BindingOperations.IsDataBound(this.algFlareB.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(this.algFlareB.TextBoxControl, TextBox.TextProperty);
                }
                // Bindingの初期化
                if (BindingOperations.IsDataBound(this.algFlareB, Telririx.RcpControls.Items.RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(this.algFlareB, Telririx.RcpControls.Items.RcpAnalogItemControl.EnableProperty);
                }
                // Bindingの初期化
                if (BindingOperations.IsDataBound(this.algFlareM.TextBoxControl, TextBox.TextProperty))
                {
                    BindingOperations.ClearBinding(this.algFlareM.TextBoxControl, TextBox.TextProperty);
                }
                // Bindingの初期化
                if (BindingOperations.IsDataBound(this.algFlareM, Telririx.RcpControls.Items.RcpAnalogItemControl.EnableProperty))
                {
                    BindingOperations.ClearBinding(this.algFlareM, Telririx.RcpControls.Items.RcpAnalogItemControl.EnableProperty);
                }

                // 値コントロールのバインド設定
                Binding txtFlareRBinding = new Binding("FlareR");
                // The Source is the object found at this camera's index at the moment Initialize
                // runs, and the binding keeps pointing at that object until Initialize runs again.
                txtFlareRBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                // OneWay means the text box only displays the value, and anything typed into it is
                // not written back to the camera data.
                txtFlareRBinding.Mode = BindingMode.OneWay;
                txtFlareRBinding.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(this.algFlareR.TextBoxControl, TextBox.TextProperty, txtFlareRBinding);

                // コントロールの使用可設定のバインド
                MultiBinding active_binding = new MultiBinding();
                // Child bindings are added to the MultiBinding's own Bindings collection before
                // SetBinding, because WPF rejects changes to a MultiBinding once it is in use.
                Collection<BindingBase> collection = active_binding.Bindings;
                // Passing "FlareR" adds the red flare value as the last input, after the six
                // status inputs, so the enable converter receives seven values in total.
                this.AddBindingCollection(collection, "FlareR");
                // EnableMultiValueConverter receives its values in the order AddBindingCollection
                // added them.
                active_binding.Converter = new EnableMultiValueConverter();
                active_binding.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(this.algFlareR, Telririx.RcpControls.Items.RcpAnalogItemControl.EnableProperty, active_binding);

                // 値コントロールのバインド設定
                Binding txtFlareGBinding = new Binding("FlareG");
                txtFlareGBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                txtFlareGBinding.Mode = BindingMode.OneWay;
                txtFlareGBinding.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(this.algFlareG.TextBoxControl, TextBox.TextProperty, txtFlareGBinding);

                // コントロールの使用可設定のバインド
                MultiBinding active_binding1 = new MultiBinding();
                Collection<BindingBase> collection1 = active_binding1.Bindings;
                this.AddBindingCollection(collection1, "FlareG");
                active_binding1.Converter = new EnableMultiValueConverter();
                active_binding1.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(this.algFlareG, Telririx.RcpControls.Items.RcpAnalogItemControl.EnableProperty, active_binding1);

                // 値コントロールのバインド設定
                Binding txtFlareBBinding = new Binding("FlareB");
                txtFlareBBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                txtFlareBBinding.Mode = BindingMode.OneWay;
                txtFlareBBinding.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(this.algFlareB.TextBoxControl, TextBox.TextProperty, txtFlareBBinding);

                // コントロールの使用可設定のバインド
                MultiBinding active_binding2 = new MultiBinding();
                Collection<BindingBase> collection2 = active_binding2.Bindings;
                this.AddBindingCollection(collection2, "FlareB");
                active_binding2.Converter = new EnableMultiValueConverter();
                active_binding2.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(this.algFlareB, Telririx.RcpControls.Items.RcpAnalogItemControl.EnableProperty, active_binding2);

                // 値コントロールのバインド設定
                Binding txtFlareMBinding = new Binding("FlareMaster");
                txtFlareMBinding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                txtFlareMBinding.Mode = BindingMode.OneWay;
                txtFlareMBinding.Converter = new ShortToNormalPaintDataConverter();
                BindingOperations.SetBinding(this.algFlareM.TextBoxControl, TextBox.TextProperty, txtFlareMBinding);

                // コントロールの使用可設定のバインド
                MultiBinding active_binding3 = new MultiBinding();
                Collection<BindingBase> collection3 = active_binding3.Bindings;
                this.AddBindingCollection(collection3, "FlareMaster");
                active_binding3.Converter = new EnableMultiValueConverter();
                active_binding3.Mode = BindingMode.OneWay;
                BindingOperations.SetBinding(this.algFlareM, Telririx.RcpControls.Items.RcpAnalogItemControl.EnableProperty, active_binding3);

            }
        }

        /// <summary>
        /// AddBindingCollection
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            // Adds nothing while no camera is set, which leaves the MultiBinding with no inputs.
            // Initialize sets m_panelcameraNo before calling this method, so from then on the
            // count is six or seven.
            if (m_panelcameraNo >= 0)
            {
                // CameraNo is read from app.Cna itself, while the next five values come from the
                // per-camera object. This order is the order of the values array the converter
                // receives: CameraNo at index 0, Connect at 1, CameraPower at 2,
                // ReservePanelActive at 3, Parallel at 4 and ReserveIrisMbActive at 5. Reordering
                // these additions changes which value the converter reads at each index.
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

                // A null or empty name adds nothing more, giving six inputs. For "FlareR" a
                // seventh input, at index 6, carries the red flare value.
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
        /// Flare RED 数値操作
        /// </summary>
        private void FlareR_ChangeRel(short value)
        {
            // Every send in this class passes isWait as true and null as the fourth argument.
            // app.Cna.AllOn is read at the moment of sending and passed as the first argument.
            bool isWait = true;
            // Differs from FlareR_ChangeAbs only in the CM_REL modifier; both pass the caller's
            // short unchanged.
            app.Cna.SendFlareRCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, isWait);
        }
        /// <summary>
        /// Flare RED 数値操作
        /// </summary>
        private void FlareR_ChangeAbs(short value)
        {
            bool isWait = true;
            app.Cna.SendFlareRCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, isWait);
        }
        /// <summary>
        /// Flare RED クリア
        /// </summary>
        private void FlareR_Clear()
        {
            bool isWait = true;
            // CM_CLEAR is sent with a fixed value of 0, because the send method still takes a
            // value argument.
            app.Cna.SendFlareRCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, isWait);
        }

        /// <summary>
        /// Flare GREEN 数値操作
        /// </summary>
        private void FlareG_ChangeRel(short value)
        {
            bool isWait = true;
            // The green, blue and master methods follow the red pattern, each calling its own send
            // method: SendFlareGCom, SendFlareBCom or SendFlareMasterCom.
            app.Cna.SendFlareGCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, isWait);
        }
        /// <summary>
        /// Flare GREEN 数値操作
        /// </summary>
        private void FlareG_ChangeAbs(short value)
        {
            bool isWait = true;
            app.Cna.SendFlareGCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, isWait);
        }
        /// <summary>
        /// Flare GREEN クリア
        /// </summary>
        private void FlareG_Clear()
        {
            bool isWait = true;
            app.Cna.SendFlareGCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, isWait);
        }

        /// <summary>
        /// Flare BLUE 数値操作
        /// </summary>
        private void FlareB_ChangeRel(short value)
        {
            bool isWait = true;
            app.Cna.SendFlareBCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, isWait);
        }
        /// <summary>
        /// Flare BLUE 数値操作
        /// </summary>
        private void FlareB_ChangeAbs(short value)
        {
            bool isWait = true;
            app.Cna.SendFlareBCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, isWait);
        }
        /// <summary>
        /// Flare BLUE クリア
        /// </summary>
        private void FlareB_Clear()
        {
            bool isWait = true;
            app.Cna.SendFlareBCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, isWait);
        }

        /// <summary>
        /// Flare MASTER 数値操作
        /// </summary>
        private void FlareMaster_ChangeRel(short value)
        {
            bool isWait = true;
            app.Cna.SendFlareMasterCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null, isWait);
        }
        /// <summary>
        /// Flare MASTER 数値操作
        /// </summary>
        private void FlareMaster_ChangeAbs(short value)
        {
            bool isWait = true;
            app.Cna.SendFlareMasterCom(app.Cna.AllOn, CommandModifier.CM_ABS, value, null, isWait);
        }
        /// <summary>
        /// Flare MASTER クリア
        /// </summary>
        private void FlareMaster_Clear()
        {
            bool isWait = true;
            app.Cna.SendFlareMasterCom(app.Cna.AllOn, CommandModifier.CM_CLEAR, 0, null, isWait);
        }

        /// <summary>
        /// フレア全クリア処理
        /// </summary>
        private void ClearPanel()
        {
            // 確認表示
            string caption = (string)Application.Current.FindResource("AllClearCaption");
            // Both strings are looked up in the application resources and cast to string;
            // FindResource throws if a key is missing.
            string message = (string)Application.Current.FindResource("AnalogClearPanelInquireMessage");
            // Only an OK result sends anything; any other result leaves all four flare values
            // untouched.
            if (RcpMessageBoxBlackWindow.Show(message, caption, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                this.FlareR_Clear();
                // Thread.Sleep blocks the calling thread for SEND_COMMAND_WAIT_TIME milliseconds
                // to space out the clears, which run in the order red, green, blue, master. That
                // makes three waits, and there is none after the master clear.
                System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                this.FlareG_Clear();
                System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                this.FlareB_Clear();
                System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                this.FlareMaster_Clear();
            }
        }


    }

}
