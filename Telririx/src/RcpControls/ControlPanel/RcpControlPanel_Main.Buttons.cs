/*
 * Binds the detail-level readout, up/down control, slider, tick image and label to the camera
 * entry at app.Cna.CnaValueArray[m_panelcameraNo], and handles the panel's buttons by sending
 * commands through app.Cna. Enabled states come from multi-bindings whose source lists are built
 * by AddBindingCollection and then judged by a converter. Each button has both a Click and a
 * mouse-down handler, and app.ButtonTrigger decides which one acts, so a press runs its action
 * once. Two DispatcherTimers hold shared state: m_CallTimer repeats the call command while the
 * Call button stays pressed, and m_standardTimer turns StandardLighted off when it ticks. A mouse
 * press anywhere on the panel first makes this panel's camera the active one, waiting briefly for
 * the camera to report the change.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Telririx.PcRcp;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpControls.RcpWindows;
using Telririx.RcpCommon.RcpResources;
using Telririx.RcpCommon.RcpConverter;

namespace Telririx.RcpControls.ControlPanel
{
    /// <summary>
    /// RcpControlPanel_Main.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpControlPanel_Main : UserControl, IComponentConnector
    {
        #region 表示設定
        /// <summary>
        /// SDディティール表示
        /// </summary>
        /// <param name="on_off">ON/OFF</param>
        public void BindDetail(bool on_off)
        {
            // The local app is the current App instance and shadows the app member that the other
            // methods in this class use.
            App app = (App)System.Windows.Application.Current;
            // Existing bindings are cleared first so that a repeated call replaces them instead of
            // stacking a second binding. A call with on_off false therefore only unbinds these
            // seven properties.
            if (BindingOperations.IsDataBound(Detail, Items.Rcp7SegItemControl.ValueProperty)) BindingOperations.ClearBinding(Detail, Items.Rcp7SegItemControl.ValueProperty);
            if (BindingOperations.IsDataBound(Detail, Items.Rcp7SegItemControl.EnableProperty)) BindingOperations.ClearBinding(Detail, Items.Rcp7SegItemControl.EnableProperty);
            if (BindingOperations.IsDataBound(udDetail, Items.RcpUpDownItemControl.EnableProperty)) BindingOperations.ClearBinding(udDetail, Items.RcpUpDownItemControl.EnableProperty);
            if (BindingOperations.IsDataBound(sldDetail, RangeBase.ValueProperty)) BindingOperations.ClearBinding(sldDetail, RangeBase.ValueProperty);
            if (BindingOperations.IsDataBound(sldDetail, IsEnabledProperty)) BindingOperations.ClearBinding(sldDetail, IsEnabledProperty);
            if (BindingOperations.IsDataBound(imgDetailTick, Image.SourceProperty)) BindingOperations.ClearBinding(imgDetailTick, Image.SourceProperty);
            if (BindingOperations.IsDataBound(lblDetailName, IsEnabledProperty)) BindingOperations.ClearBinding(lblDetailName, IsEnabledProperty);

            // When on_off is true, all seven properties are rebound. The two branches differ only
            // in the source property name (SD_DetailLevel or DetailLevel) and in the label text.
            if (on_off)
            {
                // app.SDDetailControl picks the source. For example, true binds everything to
                // SD_DetailLevel and sets the label to "SD Detail", and false uses DetailLevel and
                // "Detail".
                if (app.SDDetailControl)
                {
                    #region
                    // 値の設定
                    Binding binding = new Binding("SD_DetailLevel");
                    // The source object is the camera entry taken from the array when the binding
                    // is created. If the panel's camera number changes later, BindDetail has to
                    // run again to follow it.
                    binding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    binding.Mode = BindingMode.OneWay;
                    // OneWay means the camera value drives the 7-segment display. Nothing typed
                    // into the control is written back through this binding.
                    binding.Converter = new ShortToNormalPaintData7SegConverter();
                    BindingOperations.SetBinding(Detail, Items.Rcp7SegItemControl.ValueProperty, binding);
                    // 操作可能か設定
                    MultiBinding multibinding = new MultiBinding();
                    Collection<BindingBase> bindings = multibinding.Bindings;
                    // AddBindingCollection adds the connection, power and reserve state bindings
                    // and puts SD_DetailLevel last. EnableMultiValueConverter receives the values
                    // in that order.
                    AddBindingCollection(bindings, "SD_DetailLevel");
                    multibinding.Converter = new EnableMultiValueConverter();
                    multibinding.Mode = BindingMode.OneWay;
                    BindingOperations.SetBinding(Detail, Items.Rcp7SegItemControl.EnableProperty, multibinding);
                    // Each target gets its own MultiBinding instance, even though the sources are
                    // the same. Because of this, every binding is built fresh here rather than
                    // shared between controls.
                    MultiBinding multibinding2 = new MultiBinding();
                    Collection<BindingBase> bindings2 = multibinding2.Bindings;
                    AddBindingCollection(bindings2, "SD_DetailLevel");
                    multibinding2.Converter = new EnableMultiValueConverter();
                    multibinding2.Mode = BindingMode.OneWay;
                    BindingOperations.SetBinding(udDetail, Items.RcpUpDownItemControl.EnableProperty, multibinding2);
                    // 値の設定
                    Binding binding2 = new Binding("SD_DetailLevel");
                    binding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    binding2.Mode = BindingMode.OneWay;
                    // The same SD_DetailLevel value feeds the slider position, but it passes
                    // through CnaShortValueToSliderValueConverter instead of the 7-segment
                    // converter.
                    binding2.Converter = new CnaShortValueToSliderValueConverter();
                    BindingOperations.SetBinding(sldDetail, RangeBase.ValueProperty, binding2);
                    // 操作可能か設定
                    MultiBinding multibinding3 = new MultiBinding();
                    Collection<BindingBase> bindings3 = multibinding3.Bindings;
                    AddBindingCollection(bindings3, "SD_DetailLevel");
                    multibinding3.Converter = new EnableMultiValueConverter();
                    multibinding3.Mode = BindingMode.OneWay;
                    BindingOperations.SetBinding(sldDetail, IsEnabledProperty, multibinding3);
                    // メモリ有効なら長線表示
                    MultiBinding multibinding4 = new MultiBinding();
                    Collection<BindingBase> bindings4 = multibinding4.Bindings;
                    AddBindingCollection(bindings4, "SD_DetailLevel");
                    multibinding4.Converter = new SliderTickEnableMultiValueConverter();
                    multibinding4.Mode = BindingMode.OneWay;
                    // The converter parameter is an object array holding only TICK_LONG. It
                    // selects the long tick image that the converter returns.
                    multibinding4.ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_LONG };
                    BindingOperations.SetBinding(imgDetailTick, Image.SourceProperty, multibinding4);
                    // The label text is set directly, not bound, so it changes only when
                    // BindDetail runs again.
                    lblDetailName.Content = "SD Detail";
                    // 無効であれば隠す
                    MultiBinding multibinding5 = new MultiBinding();
                    Collection<BindingBase> bindings5 = multibinding5.Bindings;
                    AddBindingCollection(bindings5, "SD_DetailLevel");
                    multibinding5.Converter = new EnableMultiValueConverter();
                    multibinding5.Mode = BindingMode.OneWay;
                    BindingOperations.SetBinding(lblDetailName, IsEnabledProperty, multibinding5);
                    #endregion
                }
                else
                {
                    #region
                    // 値の設定
                    Binding binding = new Binding("DetailLevel");
                    // Same structure as the SD branch, but every binding reads DetailLevel from
                    // the same camera entry.
                    binding.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    binding.Mode = BindingMode.OneWay;
                    binding.Converter = new ShortToNormalPaintData7SegConverter();
                    BindingOperations.SetBinding(Detail, Items.Rcp7SegItemControl.ValueProperty, binding);
                    // 操作可能か設定
                    MultiBinding multibinding = new MultiBinding();
                    Collection<BindingBase> bindings = multibinding.Bindings;
                    AddBindingCollection(bindings, "DetailLevel");
                    multibinding.Converter = new EnableMultiValueConverter();
                    multibinding.Mode = BindingMode.OneWay;
                    BindingOperations.SetBinding(Detail, Items.Rcp7SegItemControl.EnableProperty, multibinding);
                    MultiBinding multibinding2 = new MultiBinding();
                    Collection<BindingBase> bindings2 = multibinding2.Bindings;
                    AddBindingCollection(bindings2, "DetailLevel");
                    multibinding2.Converter = new EnableMultiValueConverter();
                    multibinding2.Mode = BindingMode.OneWay;
                    BindingOperations.SetBinding(udDetail, Items.RcpUpDownItemControl.EnableProperty, multibinding2);
                    // 値の設定
                    Binding binding2 = new Binding("DetailLevel");
                    binding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    binding2.Mode = BindingMode.OneWay;
                    binding2.Converter = new CnaShortValueToSliderValueConverter();
                    BindingOperations.SetBinding(sldDetail, RangeBase.ValueProperty, binding2);
                    // 操作可能か設定
                    MultiBinding multibinding3 = new MultiBinding();
                    Collection<BindingBase> bindings3 = multibinding3.Bindings;
                    AddBindingCollection(bindings3, "DetailLevel");
                    multibinding3.Converter = new EnableMultiValueConverter();
                    multibinding3.Mode = BindingMode.OneWay;
                    BindingOperations.SetBinding(sldDetail, IsEnabledProperty, multibinding3);
                    // メモリ有効なら長線表示
                    MultiBinding multibinding4 = new MultiBinding();
                    Collection<BindingBase> bindings4 = multibinding4.Bindings;
                    AddBindingCollection(bindings4, "DetailLevel");
                    multibinding4.Converter = new SliderTickEnableMultiValueConverter();
                    multibinding4.Mode = BindingMode.OneWay;
                    multibinding4.ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_LONG };
                    BindingOperations.SetBinding(imgDetailTick, Image.SourceProperty, multibinding4);
                    // Plain label text for the non-SD case. Like the SD branch, it is set once per
                    // BindDetail call.
                    lblDetailName.Content = "Detail";
                    // 無効であれば隠す
                    MultiBinding multibinding5 = new MultiBinding();
                    Collection<BindingBase> bindings5 = multibinding5.Bindings;
                    AddBindingCollection(bindings5, "DetailLevel");
                    multibinding5.Converter = new EnableMultiValueConverter();
                    multibinding5.Mode = BindingMode.OneWay;
                    BindingOperations.SetBinding(lblDetailName, IsEnabledProperty, multibinding5);
                    #endregion
                }
            }
        }

        /// <summary>
        /// Bindingのコレクションの追加
        /// </summary>
        /// <param name="bindings">コレクション</param>
        /// <param name="propertyName">プロパティ名</param>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            // When m_panelcameraNo is negative, nothing is added and the collection is left as the
            // caller passed it.
            if (m_panelcameraNo >= 0)
            {
                // CameraNo comes from app.Cna itself, not from the camera entry. Enabled states
                // therefore also react to which camera is currently selected app-wide, not only to
                // this panel's camera.
                Binding binding = new Binding("CameraNo");
                binding.Source = app.Cna;
                binding.Mode = BindingMode.OneWay;
                // The bindings are added in a fixed order: CameraNo, Connect, CameraPower,
                // ReservePanelActive, Parallel, ReserveIrisMbActive, and then the optional
                // property. A converter reading values by position depends on this order.
                bindings.Add(binding);

                Binding binding2 = new Binding("Connect");
                binding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                binding2.Mode = BindingMode.OneWay;
                bindings.Add(binding2);

                Binding binding3 = new Binding("CameraPower");
                binding3.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                binding3.Mode = BindingMode.OneWay;
                bindings.Add(binding3);

                Binding binding4 = new Binding("ReservePanelActive");
                binding4.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                binding4.Mode = BindingMode.OneWay;
                bindings.Add(binding4);

                Binding binding5 = new Binding("Parallel");
                binding5.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                binding5.Mode = BindingMode.OneWay;
                bindings.Add(binding5);

                Binding binding6 = new Binding("ReserveIrisMbActive");
                binding6.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                binding6.Mode = BindingMode.OneWay;
                bindings.Add(binding6);

                // If propertyName is null or empty, only the six state bindings are added and no
                // value binding follows them.
                if (!String.IsNullOrEmpty(propertyName))
                {
                    Binding binding7 = new Binding(propertyName);
                    binding7.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    binding7.Mode = BindingMode.OneWay;
                    bindings.Add(binding7);
                }
            }
        }

        /// <summary>
        /// AutoSetup用Bindingのコレクションの追加
        /// </summary>
        /// <param name="bindings">コレクション</param>
        /// <param name="propertyName">プロパティ名</param>
        private void AddAutoSetupBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            // This differs from AddBindingCollection in leaving out CameraNo and
            // ReserveIrisMbActive. It adds Connect, CameraPower, ReservePanelActive and Parallel,
            // plus the optional property, so a converter fed by it sees four or five values.
            if (m_panelcameraNo >= 0)
            {
                Binding binding2 = new Binding("Connect");
                binding2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                binding2.Mode = BindingMode.OneWay;
                bindings.Add(binding2);

                Binding binding3 = new Binding("CameraPower");
                binding3.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                binding3.Mode = BindingMode.OneWay;
                bindings.Add(binding3);

                Binding binding4 = new Binding("ReservePanelActive");
                binding4.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                binding4.Mode = BindingMode.OneWay;
                bindings.Add(binding4);

                Binding binding5 = new Binding("Parallel");
                binding5.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                binding5.Mode = BindingMode.OneWay;
                bindings.Add(binding5);

                // The optional property binding is added last, after the four state bindings, and
                // only when the name is non-empty.
                if (!String.IsNullOrEmpty(propertyName))
                {
                    Binding binding7 = new Binding(propertyName);
                    binding7.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    binding7.Mode = BindingMode.OneWay;
                    bindings.Add(binding7);
                }
            }
        }

        #region TallyProperty
        /// <summary>
        /// TallyPropertyが変更されたときのイベントハンドラ
        /// </summary>
        /// <param name="obj">依存オブジェクト</param>
        /// <param name="args">イベント引数</param>
        private static void OnTallyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            // Runs as a dependency property change callback, so obj is the panel whose
            // TallyProperty changed. The new value is read back from the property rather than from
            // args.
            RcpControlPanel_Main _this_ = (RcpControlPanel_Main)obj;
            byte value = (byte)obj.GetValue(TallyProperty);

            // Each case sets both lamp images, so no lamp keeps an image from an earlier state.
            // FindResource throws if a key is missing from the application resources.
            switch (value)
            {
                // Any byte other than the three listed tally values turns both lamps off.
                default:
                    _this_.imgTallyR.Source = (System.Windows.Media.ImageSource)System.Windows.Application.Current.FindResource("Tally_Off");
                    _this_.imgTallyG.Source = (System.Windows.Media.ImageSource)System.Windows.Application.Current.FindResource("Tally_Off");
                    break;
                case (byte)Cc_tally_iris.TALLY_RED:
                    _this_.imgTallyR.Source = (System.Windows.Media.ImageSource)System.Windows.Application.Current.FindResource("Tally_RedOn");
                    _this_.imgTallyG.Source = (System.Windows.Media.ImageSource)System.Windows.Application.Current.FindResource("Tally_Off");
                    break;
                case (byte)Cc_tally_iris.TALLY_GREEN:
                    _this_.imgTallyR.Source = (System.Windows.Media.ImageSource)System.Windows.Application.Current.FindResource("Tally_Off");
                    _this_.imgTallyG.Source = (System.Windows.Media.ImageSource)System.Windows.Application.Current.FindResource("Tally_GreenOn");
                    break;
                // TALLY_BOTH lights the red and the green lamp together.
                case (byte)Cc_tally_iris.TALLY_BOTH:
                    _this_.imgTallyR.Source = (System.Windows.Media.ImageSource)System.Windows.Application.Current.FindResource("Tally_RedOn");
                    _this_.imgTallyG.Source = (System.Windows.Media.ImageSource)System.Windows.Application.Current.FindResource("Tally_GreenOn");
                    break;
            }
        }
        #endregion

        #region StandardfileRecalledNoProperty
        /// <summary>
        /// StandardfileRecalledNoPropertyが変更されたときのイベントハンドラ
        /// </summary>
        /// <param name="obj">依存オブジェクト</param>
        /// <param name="args">イベント引数</param>
        private static void OnStandardfileRecalledNoChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpControlPanel_Main _this_ = (RcpControlPanel_Main)obj;
            CnaByteValue value = (CnaByteValue)obj.GetValue(StandardfileRecalledNoProperty);

            // A running timer is stopped first, so each new value restarts the lit period from
            // zero instead of letting an older timer end it early.
            if (_this_.m_standardTimer != null && _this_.m_standardTimer.IsEnabled)
                _this_.m_standardTimer.Stop();

            // Only a valid value of exactly 1 lights the indicator. For example, a valid 0, or any
            // value flagged invalid, turns it off at once.
            if (value.m_valid && value.m_value == 1)
            {
                _this_.StandardLighted = true;
                // Starting the timer here pairs with StandardTimer_Tick, which turns
                // StandardLighted off again after the timer's interval.
                _this_.m_standardTimer.Start();
            }
            else
            {
                _this_.StandardLighted = false;
            }
        }

        #endregion
        #endregion 表示設定
        
        #region コマンドイベント処理

        /// <summary>
        /// 指定したカメラを制御アクティブにする
        /// </summary>
        private void CameraSelect()
        {
            // The camera is selected only when m_panelcameraNo is non-negative and not above
            // app.Cna.CameraCount.
            if (0 <= m_panelcameraNo && m_panelcameraNo <= app.Cna.CameraCount)
            {
                // The app-side camera number is set before the camsel command is sent.
                app.SetCameraNo(m_panelcameraNo);
                app.Cna.SendCamselCom(m_panelcameraNo);
                // camselが返ってくるまで最大180ms待つ
                for (int i = 0; i < 10; i++)
                {
                    // Each pass sleeps on the calling thread and then checks whether
                    // app.Cna.CameraNo is valid and equals this panel's camera. The loop stops
                    // early on a match and gives up after 10 passes without an error.
                    System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                    if (app.Cna.CameraNo.m_valid && app.Cna.CameraNo.m_value == m_panelcameraNo)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// パネル上で左クリックされたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void ControlPanel_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The selection only runs for a panel whose camera number is in range.
            if (0 <= m_panelcameraNo && m_panelcameraNo <= app.Cna.CameraCount)
            {
                // This compares only m_value, without checking m_valid. CameraSelect runs, with
                // its blocking wait, only when the reported camera differs from this panel's
                // camera.
                if (app.Cna.CameraNo.m_value != m_panelcameraNo)
                { 
                    CameraSelect();
                }
            }
        }
        #endregion コマンドイベント処理

        #region ウィジェットイベント処理

        #region Preview
        /// <summary>
        /// PreviewボタンのPreview_MouseLeftButtonDownイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnPreview_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Preview is momentary: pressing sends an absolute on here, and releasing sends an
            // absolute off in the mouse-up handler.
            app.Cna.SendPreviewOnCom(CommandModifier.CM_ABS, true, null);
        }
        /// <summary>
        /// PreviewボタンのPreview_MouseLeftButtonUpイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnPreview_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            app.Cna.SendPreviewOnCom(CommandModifier.CM_ABS, false, null);
        }
        #endregion Preview

        #region Active
        /// <summary>
        /// ActiveボタンのClickイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnActive_Click(object sender, RoutedEventArgs e)
        {
            // Only one of the Click and mouse-down handlers acts, depending on app.ButtonTrigger,
            // so a single press never toggles twice.
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                // This toggles by sending the negation of the camera entry's current
                // ReservePanelActive. The new state depends on the last value received, not on the
                // button's own visual state.
                app.SetReserveActive(!app.Cna.CnaValueArray[m_panelcameraNo].ReservePanelActive);
            }
        }
        /// <summary>
        /// ActiveボタンのPreview_MouseLeftButtonDownイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnActive_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                // This is the mouse-down counterpart of btnActive_Click and performs the same
                // toggle when ButtonTrigger is Down.
                app.SetReserveActive(!app.Cna.CnaValueArray[m_panelcameraNo].ReservePanelActive);
            }
        }
        #endregion Active

        #region Call
        /// <summary>
        /// CallボタンのPreview_MouseLeftButtonDownイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnCall_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The first call-on command goes out immediately. The timer then repeats it while the
            // button stays held.
            app.Cna.SendCallCom(true);
            StartCallTimer();
        }
        /// <summary>
        /// CallボタンのPreview_MouseLeftButtonUpイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnCall_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The timer is stopped before call-off is sent, so a pending tick cannot send call-on
            // after the off command.
            StopCallTimer();
            app.Cna.SendCallCom(false);
        }

        /// <summary>
        /// タイマをスタートする
        /// </summary>
        private void StartCallTimer()
        {
            // The timer is created once, on first use, and reused afterwards. Its Tick handler is
            // therefore attached only once.
            if (m_CallTimer == null)
            {
                m_CallTimer = new DispatcherTimer();
                m_CallTimer.Tick += new EventHandler(CallTimer_Tick);
                m_CallTimer.Interval = TimeSpan.FromMilliseconds(500);
            }
            // If the timer is already running, it is left alone rather than restarted.
            if (!m_CallTimer.IsEnabled)
                m_CallTimer.Start();
        }

        /// <summary>
        /// タイマをストップする
        /// </summary>
        private void StopCallTimer()
        {
            // It is safe to call this before any press, because a timer that was never created is
            // skipped.
            if (m_CallTimer != null && m_CallTimer.IsEnabled)
                m_CallTimer.Stop();
        }

        /// <summary>
        /// タイマのTickイベントハンドラ(カメラへのcallコマンド送信)
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void CallTimer_Tick(object sender, EventArgs e)
        {
            DispatcherTimer timer = sender as DispatcherTimer;
            // The timer stops itself on every tick and restarts only while btnCall.IsPressed. For
            // example, holding the button for 1.2 s sends call-on at about 0, 500 and 1000 ms, and
            // then call-off on release.
            timer.Stop();

            if (this.btnCall.IsPressed)
            {
                app.Cna.SendCallCom(true);
                timer.Start();
            }
        }
        #endregion Call

        #region Bars
        /// <summary>
        /// BarsボタンのClickイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnBars_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                SendBars();
            }
        }
        /// <summary>
        /// BarsボタンのPreview_MouseLeftButtonDownイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnBars_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                SendBars();
            }
        }
        private void SendBars()
        {
            // app.Cna.AllOn selects the command form. When it is true, an absolute command sets
            // the opposite of the camera's known bars state, and the first argument passes AllOn
            // as true.
            if (app.Cna.AllOn)
            {
                // In the AllOn case, nothing is sent unless the panel has a camera number and that
                // camera's ModeBarsOn value is valid, because the new state is derived from it.
                if (m_panelcameraNo >= 0 && app.Cna.CnaValueArray[m_panelcameraNo].ModeBarsOn.m_valid)
                {
                    app.Cna.SendModeBarsOnCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].ModeBarsOn.m_value, false);
                }
            }
            else
            {
                // When AllOn is clear, a CM_REL toggle is sent with no reference to the camera's
                // current state.
                app.Cna.SendModeBarsOnCom(false, CommandModifier.CM_REL, false, false);
            }
        }
        #endregion Bars

        #region Close
        /// <summary>
        /// CloseボタンのClickイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                SendClose();
            }
        }
        /// <summary>
        /// CloseボタンのPreview_MouseLeftButtonDownイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnClose_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                SendClose();
            }
        }
        private void SendClose()
        {
            if (app.Cna.AllOn)
            {
                // This follows the same pattern as SendBars. With AllOn set, the command goes out
                // only for a valid ModeCloseOn, and it sets the opposite of that value absolutely.
                if (m_panelcameraNo >= 0 && app.Cna.CnaValueArray[m_panelcameraNo].ModeCloseOn.m_valid)
                {
                    app.Cna.SendModeCloseOnCom(true, CommandModifier.CM_ABS, !app.Cna.CnaValueArray[m_panelcameraNo].ModeCloseOn.m_value, false);
                }
            }
            else
            {
                // Without AllOn, a relative command is sent with a false value, regardless of the
                // camera's known ModeCloseOn state.
                app.Cna.SendModeCloseOnCom(false, CommandModifier.CM_REL, false, false);
            }
        }
        #endregion Close

        #region Character
        /// <summary>
        /// CharacterボタンのClickイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnCharacter_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                // Both the Click and the mouse-down paths call SendCharacter(true), which steps
                // through the pages rather than simply turning the character display on.
                SendCharacter(true);
            }
        }
        /// <summary>
        /// CharacterボタンのPreview_MouseLeftButtonDownイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnCharacter_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                SendCharacter(true);
            }
        }
        /// <summary>
        /// CharacterOffCommandの実行イベントハンドラ
        /// </summary>
        /// <param name="sender">コマンドの発生源</param>
        /// <param name="e">イベント引数</param>
        private void CharacterOffCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The off command always calls SendCharacter(false), which sends char off only when
            // the camera reports the display as on.
            SendCharacter(false);
        }
        /// <summary>
        /// CharacterOffCommandのCanExecuteイベントハンドラ
        /// </summary>
        /// <param name="sender">コマンドの発生源</param>
        /// <param name="e">イベント引数</param>
        private void CharacterOffCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The command is enabled only when CharacterOn is valid and true, so a routed
            // CharacterOff has an effect only while characters are shown.
            e.CanExecute = app.Cna.CnaValueArray[m_panelcameraNo].CharacterOn.m_valid && app.Cna.CnaValueArray[m_panelcameraNo].CharacterOn.m_value;
        }

        private void SendCharacter(bool on_off)
        {
            // With on_off true, each press moves the display one step: off leads to page 0 and on;
            // a middle page leads to the next page command; the last page leads to off.
            if (on_off)
            {
                if (app.Cna.CnaValueArray[m_panelcameraNo].CharacterOn.m_value)
                {
                    // This is a last-page check. For example, with MaxCharacterDisplayPage 3 and
                    // CharacterDisplayPage 3, char off is sent; with page 1 of 3, the page command
                    // is sent instead.
                    if (app.Cna.CnaValueArray[m_panelcameraNo].MaxCharacterDisplayPage.m_value == app.Cna.CnaValueArray[m_panelcameraNo].CharacterDisplayPage.m_value)
                    {
                        // 最後ページであればcharoffを送って終了
                        app.Cna.SendCharacterOnCom(CommandModifier.CM_ABS, false, null);
                    }
                    else
                    {
                        // pageを変えて終了
                        app.Cna.SendCharacterDisplayPageCom(false, CommandModifier.CM_ABS, 128, null, false);
                    }
                }
                else
                {
                    // page1設定 
                    app.Cna.SendCharacterDisplayPageCom(false, CommandModifier.CM_ABS, 0, null, false);
                    // The wait between the page command and char on makes the page setting go out
                    // before the display is turned on, so it does not start on a stale page.
                    System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                    // charonを送る
                    app.Cna.SendCharacterOnCom(CommandModifier.CM_ABS, true, null);
                }
            }
            else
            {
                // charoff
                if (app.Cna.CnaValueArray[m_panelcameraNo].CharacterOn.m_value)
                    app.Cna.SendCharacterOnCom(CommandModifier.CM_ABS, false, null);
            }
        }
        #endregion Character

        #region Standard
        /// <summary>
        /// standardタイマのTickイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void StandardTimer_Tick(object sender, EventArgs e)
        {
            DispatcherTimer timer = sender as DispatcherTimer;
            // This is a one-shot timer: it stops itself and clears the Standard indicator, and
            // nothing restarts it here.
            timer.Stop();

            StandardLighted = false;
        }
        /// <summary>
        /// StandardボタンのClickイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnStandard_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                SendStandard();
            }
        }
        /// <summary>
        /// StandardボタンのPreview_MouseLeftButtonDownイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnStandard_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                SendStandard();
            }
        }
        private void SendStandard()
        {
            // A pending timer is stopped first so that it cannot clear StandardLighted in the
            // middle of this action.
            if (m_standardTimer != null && m_standardTimer.IsEnabled)
                m_standardTimer.Stop();

            // A lit indicator makes the press a cancel: the light goes off locally and the
            // recall-cancel command is sent with the current AllOn setting.
            if (StandardLighted)
            {
                StandardLighted = false;
                app.Cna.SendStandardRecallCancelCom(app.Cna.AllOn, true);
            }
            else
            {
                // app.StandardDialogShowing decides whether the user must confirm before the
                // recall is sent.
                if (app.StandardDialogShowing)
                {
                    RcpCheckWindow win = new RcpCheckWindow();
                    win.Owner = app.MainWindow;
                    win.ShowInTaskbar = false;
                    win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    win.MessageText = (string)System.Windows.Application.Current.FindResource("StandardInquireMessage");
                    win.CheckBoxMessage = (string)System.Windows.Application.Current.FindResource("StandardCheckBoxMessage");
                    win.CheckBoxIsChecked = false;
                    // ShowDialog blocks until the window closes. Any result other than true,
                    // including a closed window, sends nothing and leaves the dialog setting
                    // unchanged.
                    bool? res = win.ShowDialog();
                    if (res == true)
                    {
                        // Ticking the check box turns later confirmations off, because
                        // StandardDialogShowing becomes false.
                        app.StandardDialogShowing = !win.CheckBoxIsChecked;
                        if (m_panelcameraNo >= 0)
                        {
                            // The recall is sent with the value 1 and the current AllOn setting.
                            // The indicator itself is lit only later, by
                            // OnStandardfileRecalledNoChanged.
                            app.Cna.SendStandardRecallCom(app.Cna.AllOn, 1, false);
                        }
                    }
                }
                else
                {
                    if (m_panelcameraNo >= 0)
                    {
                        // Without the dialog, the same recall command is sent directly, as long as
                        // the panel has a camera number.
                        app.Cna.SendStandardRecallCom(app.Cna.AllOn, 1, false);
                    }
                }
            }
        }

        #endregion Standard

        #region AWB
        /// <summary>
        /// AWBボタンのClickイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnAWB_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                SendAwb();
            }
        }
        /// <summary>
        /// AWBボタンのPreview_MouseLeftButtonDownイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベント引数</param>
        private void btnAWB_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                SendAwb();
            }
        }
        private void SendAwb()
        {
            // Nothing happens for a negative camera number. For a valid one, the camera's reported
            // WhiteAWB status picks what the press does.
            if (m_panelcameraNo >= 0)
            {
                if (app.Cna.CnaValueArray[m_panelcameraNo].WhiteAWB.m_valid)
                {
                    switch (app.Cna.CnaValueArray[m_panelcameraNo].WhiteAWB.m_value)
                    {
                        // If a run is in progress or waits for its cancel, a press sends AUTO_BREAK
                        // instead of starting again.
                        case AutoSetupStatus.AUTO_EXECUTE:
                        case AutoSetupStatus.AUTO_CANCEL_STANDBY:
                            app.Cna.SendWhiteAWBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_BREAK, null, false);
                            break;
                        // After an NG or busy result, AUTO_EXECUTE is sent directly. Every other
                        // state goes through SendStartAwb.
                        case AutoSetupStatus.AUTO_NG:
                        case AutoSetupStatus.AUTO_BUSY:
                            app.Cna.SendWhiteAWBCom(app.Cna.AllOn, AutoSetupStatus.AUTO_EXECUTE, null, false);
                            break;
                        // Any other valid status, such as an idle or finished state, goes through
                        // SendStartAwb.
                        default:
                            SendStartAwb();
                            break;
                    }
                }
                else
                {
                    // If the camera has not reported a valid WhiteAWB status, the press is treated
                    // as a fresh start and goes through SendStartAwb.
                    SendStartAwb();
                }
            }
        }
        #endregion AWB
        #endregion ウィジェットイベント処理
    }
}
