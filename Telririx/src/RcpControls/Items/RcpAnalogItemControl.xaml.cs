/*
 * Turns mouse gestures into signed 16-bit value changes for a WPF spin-box style control.
 * Horizontal drags on the value box and held up/down buttons become relative offsets raised
 * through ChangeRel, scaled by Step and optional acceleration and clamped to the short range. A
 * click without movement opens an overlay input box. Its text is offered to ChangeVal first, then
 * converted through the value box's binding converter and raised as ChangeAbs. The Enable
 * dependency property gates all of this, and turning it off stops repeat timers, releases capture
 * and hides the input. Clear commands forward to events, and layout properties place the label and
 * spin parts.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Data;

using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpResources;

namespace Telririx.RcpControls.Items
{
    public partial class RcpAnalogItemControl : UserControl
    {
        #region private field
        /// <summary>
        /// m_ptStart is the press position in parent coordinates and defines the 10x10 dead zone
        /// that tells a click from a drag. m_ptPrev is the last position that produced an offset.
        /// </summary>
        private Point m_ptStart = default(Point);
        private Point m_ptPrev = default(Point);
        /// <summary>
        /// Set once the pointer leaves the dead zone and reset only on the next press, so a drag
        /// that wanders back to its start still does not open the input box.
        /// </summary>
        private bool m_bMouseMove;

        /// <summary>
        /// With these defaults, one unaccelerated button tick or a 1-pixel drag step sends an
        /// offset of 64.
        /// </summary>
        private bool m_bIsAccele = true;
        private int m_nStep = 64;

        /// <summary>
        /// Drag throttle settings. A zero Ticks value in m_prevChangeRelMouseTime means no move has
        /// been processed yet, so the first move is always handled.
        /// </summary>
        private TimeSpan m_tsMouseInterval = TimeSpan.FromMilliseconds(30);
        private bool m_bEnableMouseInterval = true;
        private DateTime m_prevChangeRelMouseTime;

        /// <summary>
        /// Delay between button repeats from the second tick on. The first tick is scheduled with a
        /// zero interval.
        /// </summary>
        private TimeSpan m_tsButtonInterval = TimeSpan.FromMilliseconds(50);

        /// <summary>
        /// IsInput allows the click-to-type box. IsClear and IsClearPanel control the two clear
        /// menu items and commands.
        /// </summary>
        private bool m_bIsInput = true;
        private bool m_bIsClear = true;
        private bool m_bIsClearPanel = true;

        /// <summary>
        /// The alignment is kept so SpinboxWidth can reapply it after widths change. The width
        /// includes the up/down button column.
        /// </summary>
        private Alignment m_lblAlign = Alignment.Top;
        private double m_spinboxwidht = 100;
        #endregion
        public RcpAnalogItemControl()
        {
            this.InitializeComponent();
            this.textBoxInput.ContextMenu = null;   //親要素のContextMenuを打ち消す
            // At construction Enable still holds its default false, so the control starts with
            // disabled buttons and the disabled label brush until Enable is set.
            this.EnableControl((bool)this.GetValue(EnableProperty));    //バインディングの前にEnableControlを呼ぶ
        }

        #region ラベル配置のアライメント
        public enum Alignment
        {
            Top,
            Left,
        }
        #endregion
        #region public property
        /// <summary>
        /// Separate from the framework IsEnabled. Changes route through OnEnableChanged to
        /// EnableControl.
        /// </summary>
        public bool Enable
        {
            get { return (bool)GetValue(EnableProperty); }
            set { SetValue(EnableProperty, value); }
        }

        public static readonly DependencyProperty EnableProperty =
            DependencyProperty.Register(
            "Enable",
            typeof(bool),
            typeof(RcpAnalogItemControl),
            new FrameworkPropertyMetadata(false, OnEnableChanged));

        /// <summary>
        /// When true, drag offsets are scaled by MouseAccele and button offsets by ButtonAccele.
        /// </summary>
        public bool IsAccele
        {
            get { return this.m_bIsAccele; }
            set { this.m_bIsAccele = value; }
        }

        /// <summary>
        /// Multiplier applied to every relative offset. Large values are clamped to the short range
        /// rather than wrapping.
        /// </summary>
        public int Step
        {
            get { return this.m_nStep; }
            set { this.m_nStep = value; }
        }

        /// <summary>
        /// Write-only, in milliseconds. Setting it also turns throttling on.
        /// </summary>
        public int MouseInterval
        {
            set
            {
                this.m_tsMouseInterval = TimeSpan.FromMilliseconds(value);
                this.m_bEnableMouseInterval = true;
            }
        }

        /// <summary>
        /// Write-only, in milliseconds. It applies from the second repeat tick of a held button.
        /// </summary>
        public int ButtonInterval
        {
            set
            {
                this.m_tsButtonInterval = TimeSpan.FromMilliseconds(value);
            }
        }

        /// <summary>
        /// Swaps the value box style between two application resources. FindResource throws if the
        /// key is absent. Mouse-up opens the input box only while this is true.
        /// </summary>
        public bool IsInput
        {
            get { return this.m_bIsInput; }
            set
            {
                this.m_bIsInput = value;
                if (this.m_bIsInput)
                {
                    this.textBoxValue.Style = (Style)Application.Current.FindResource("InputEditVisibleTextBoxStyle");
                }
                else
                {
                    this.textBoxValue.Style = (Style)Application.Current.FindResource("CustomTextBoxStyle");
                }
            }
        }

        /// <summary>
        /// Shows or collapses the Clear menu item. Once both IsClear and IsClearPanel are false,
        /// the value box's context menu is removed.
        /// </summary>
        public bool IsClear
        {
            get { return this.m_bIsClear; }
            set
            {
                this.m_bIsClear = value;
                this.miClear.Visibility = this.IsClear ? Visibility.Visible : Visibility.Collapsed;
                if (!this.IsClear && !this.IsClearPanel)
                {
                    this.textBoxValue.ContextMenu = null;   //親要素のContextMenuを打ち消す
                }
            }
        }

        /// <summary>
        /// Same as IsClear, for the ClearPanel item.
        /// </summary>
        public bool IsClearPanel
        {
            get { return this.m_bIsClearPanel; }
            set
            {
                this.m_bIsClearPanel = value;
                this.miClearPanel.Visibility = this.IsClearPanel ? Visibility.Visible : Visibility.Collapsed;
                if (!this.IsClear && !this.IsClearPanel)
                {
                    this.textBoxValue.ContextMenu = null;   //親要素のContextMenuを打ち消す
                }
            }
        }

        public Label LabelControl
        {
            get { return this.labelName; }
        }

        public object LabelContent
        {
            set { this.labelName.Content = value; }
            get { return this.labelName.Content; }
        }

        public Visibility LabelVisibility
        {
            set { this.labelName.Visibility = value; }
            get { return this.labelName.Visibility; }
        }

        public TextBox TextBoxControl
        {
            get { return this.textBoxValue; }
        }

        /// <summary>
        /// Write-only. Top gives the label a bottom margin equal to the text box height so it sits
        /// above, and the buttons get a left margin of the text box width so they sit to its right.
        /// Left gives the label a right margin of SpinboxWidth and right-aligns the spin parts. In
        /// both cases the up button's bottom margin equals the down button's height so they stack.
        /// </summary>
        public Alignment LabelAlignment
        {
            set
            {
                this.m_lblAlign = value;
                switch (this.m_lblAlign)
                {
                    case Alignment.Top:
                        this.labelName.Margin = new Thickness(0, 0, 0, this.textBoxValue.Height);
                        this.labelName.Padding = new Thickness(0, 0, 0, 2);
                        this.labelName.VerticalContentAlignment = VerticalAlignment.Bottom;
                        this.labelName.HorizontalContentAlignment = HorizontalAlignment.Left;
                        this.textBoxValue.HorizontalAlignment = HorizontalAlignment.Left;
                        this.textBoxInput.HorizontalAlignment = HorizontalAlignment.Left;
                        this.buttonUp.HorizontalAlignment = HorizontalAlignment.Left;
                        this.buttonUp.Margin = new Thickness(this.textBoxValue.Width, 0, 0, this.buttonDown.Height);
                        this.buttonDown.HorizontalAlignment = HorizontalAlignment.Left;
                        this.buttonDown.Margin = new Thickness(this.textBoxValue.Width, 0, 0, 0);
                        break;
                    case Alignment.Left:
                        this.labelName.Margin = new Thickness(0, 0, this.SpinboxWidth, 0);
                        this.labelName.Padding = new Thickness(0, 0, 4, 0);
                        this.labelName.VerticalContentAlignment = VerticalAlignment.Center;
                        this.labelName.HorizontalContentAlignment = HorizontalAlignment.Right;
                        this.textBoxValue.HorizontalAlignment = HorizontalAlignment.Right;
                        this.textBoxInput.HorizontalAlignment = HorizontalAlignment.Right;
                        this.buttonUp.HorizontalAlignment = HorizontalAlignment.Right;
                        this.buttonUp.Margin = new Thickness(0, 0, 0, this.buttonDown.Height);
                        this.buttonDown.HorizontalAlignment = HorizontalAlignment.Right;
                        this.buttonDown.Margin = new Thickness(0, 0, 0, 0);
                        break;
                }
            }
        }

        /// <summary>
        /// The text boxes get the total width minus the button width. For example, 100 minus a
        /// 20-wide button leaves 80. LabelAlignment is then reapplied because its margins are
        /// computed from these widths.
        /// </summary>
        public double SpinboxWidth
        {
            get { return this.m_spinboxwidht; }
            set
            {
                this.m_spinboxwidht = value;
                double val = this.m_spinboxwidht - this.buttonUp.Width;
                this.textBoxValue.Width = val;
                this.textBoxInput.Width = val;
                this.LabelAlignment = this.m_lblAlign;
            }
        }
        #endregion
        #region 独自イベント呼出し
        /// <summary>
        /// アナログ項目状態変更開始
        /// </summary>
        public delegate void ChangeRelStartEventHandler();
        /// <summary>
        /// Raised only when a drag press starts, not for button repeats.
        /// </summary>
        public event ChangeRelStartEventHandler ChangeRelStart;
        private void FireChangeRelStartEvent()
        {
            if (ChangeRelStart != null)
            {
                ChangeRelStart();
            }
        }

        /// <summary>
        /// アナログ項目状態変更相対値
        /// </summary>
        /// <param name="value">オフセット値</param>
        public delegate void ChangeRelEventHandler(short value);
        /// <summary>
        /// Carries each signed offset from drags and button ticks.
        /// </summary>
        public event ChangeRelEventHandler ChangeRel;
        private void FireChangeRelEvent(short value)
        {
            if (ChangeRel != null)
            {
                ChangeRel(value);
            }
        }

        /// <summary>
        /// アナログ項目状態変更終了
        /// </summary>
        public delegate void ChangeRelEndEventHandler();
        public event ChangeRelEndEventHandler ChangeRelEnd;
        private void FireChangeRelEndEvent()
        {
            if (ChangeRelEnd != null)
            {
                ChangeRelEnd();
            }
        }

        /// <summary>
        /// アナログ項目状態変更絶対値
        /// </summary>
        /// <param name="value">絶対値</param>
        public delegate void ChangeAbsEventHandler(short value);
        /// <summary>
        /// Raised with a converted value when ChangeVal did not accept the typed text.
        /// </summary>
        public event ChangeAbsEventHandler ChangeAbs;
        private void FireChangeAbsEvent(short value)
        {
            if (ChangeAbs != null)
            {
                ChangeAbs(value);
            }
        }

        /// <summary>
        /// アナログ項目状態変更Enter入力
        /// </summary>
        /// <param name="value">入力された文字列</param>
        public delegate bool ChangeValEventHandler(string value);
        /// <summary>
        /// A true result means the subscriber took the text. With no subscriber the result is
        /// false, and the converter fallback runs.
        /// </summary>
        public event ChangeValEventHandler ChangeVal;
        private bool FireChangeValEvent(string value)
        {
            if (ChangeVal != null)
            {
                return ChangeVal(value);
            }
            return false;
        }

        /// <summary>
        /// クリアイベント
        /// </summary>
        public delegate void ClearEventHandler();
        public event ClearEventHandler Clear;
        private void FireClearEvent()
        {
            if (Clear != null)
            {
                Clear();
            }
        }

        /// <summary>
        /// 設定クリアイベント
        /// </summary>
        public delegate void ClearPanelEventHandler();
        public event ClearPanelEventHandler ClearPanel;
        private void FireClearPanelEvent()
        {
            if (ClearPanel != null)
            {
                ClearPanel();
            }
        }
        #endregion
        #region Control Event test
        /// <summary>
        /// Maps the absolute per-move pixel delta to a factor: 0–2 gives 1, 3–4 gives 1.5, 5–9
        /// gives 2, and 10 or more gives 3. For example, a 6-pixel move with Step 64 gives
        /// (int)(6*2)*64 = 768.
        /// </summary>
        private double MouseAccele(int n)
        {
            double ret = 1;
            if (n < 3)
            {
                ret = 1;
            }
            else if (n < 5)
            {
                ret = 1.5;
            }
            else if (n < 10)
            {
                ret = 2;
            }
            else
            {
                ret = 3;
            }
            return ret;
        }

        /// <summary>
        /// Maps the repeat tick count, which starts at 1, to a factor: 1–24 gives 1, 25–49 gives
        /// 1.5, 50–74 gives 2, and 75 or more gives 2.5. At a 50 ms interval, tick 25 comes at
        /// least 1.2 s after the press.
        /// </summary>
        private double ButtonAccele(int n)
        {
            double ret = 1;
            if (n < 25)
            {
                ret = 1;
            }
            else if (n < 50)
            {
                ret = 1.5;
            }
            else if (n < 75)
            {
                ret = 2;
            }
            else
            {
                ret = 2.5;
            }
            return ret;
        }

        /// <summary>
        /// Property-changed callback. It reads the new value back from the object and applies it.
        /// </summary>
        private static void OnEnableChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpAnalogItemControl ctl = obj as RcpAnalogItemControl;
            ctl.EnableControl((bool)obj.GetValue(EnableProperty));
        }

        /// <summary>
        /// Switches the buttons, the value box, its cursor and the label brush together. Disabling
        /// also cancels any drag capture, both repeat timers, the input overlay and the cmTbValue
        /// context menu, so no offsets keep flowing.
        /// </summary>
        private void EnableControl(bool onoff)
        {
            this.buttonDown.IsEnabled = onoff;
            this.buttonUp.IsEnabled = onoff;
            this.textBoxValue.IsEnabled = onoff;
            System.Windows.Input.Cursor cu_textbox;
            Brush fi_label;
            if (onoff)
            {
                cu_textbox = Cursors.ScrollWE;
                fi_label = (Brush)Application.Current.FindResource("rcpBrushForeground");
            }
            else
            {
                cu_textbox = Cursors.No;
                fi_label = (Brush)Application.Current.FindResource("rcpBrushFgDisable");
                if (this.textBoxValue.IsMouseCaptured)
                {
                    this.textBoxValue.ReleaseMouseCapture();
                }
                if (this.m_AutoDownTimer != null && this.m_AutoDownTimer.IsEnabled)
                {
                    this.m_AutoDownTimer.Stop();
                }
                if (this.m_AutoUpTimer != null && this.m_AutoUpTimer.IsEnabled)
                {
                    this.m_AutoUpTimer.Stop();
                }
                this.HideInput();
                this.cmTbValue.IsOpen = false;
            }
            this.textBoxValue.Cursor = cu_textbox;
            this.labelName.Foreground = fi_label;
        }
        #endregion
        #region プレビューイベントハンドラ
        /// <summary>
        /// Records the press point, raises ChangeRelStart and captures the mouse so moves outside
        /// the control still arrive. Marking the event handled keeps the text box from starting its
        /// own selection.
        /// </summary>
        private void textBoxValue_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this.IsEnabled && e.LeftButton == MouseButtonState.Pressed)
            {
                this.m_ptStart = e.GetPosition(this.Parent as IInputElement);
                this.m_ptPrev = this.m_ptStart;
                this.m_bMouseMove = false;

                this.buttonUp.Focus();   //テキストボックスからボタンにフォーカスを移しておく

                this.FireChangeRelStartEvent();
                this.textBoxValue.CaptureMouse();
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseDown(e);
            }
        }

        /// <summary>
        /// A release within 5 pixels of the press, with no dead-zone exit, counts as a click. For
        /// example, a press at (100,40) and a release at (103,42) fall inside the rectangle 95–105
        /// by 35–45. ChangeRelEnd is raised only while capture is held, so it pairs with a captured
        /// press.
        /// </summary>
        private void textBoxValue_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            if (this.Enable && this.IsInput)
            {
                Point ptr_rel = e.GetPosition(this.Parent as IInputElement);
                Rect rec_start = new Rect(this.m_ptStart.X - 5, this.m_ptStart.Y - 5, 10, 10);
                if (rec_start.Contains(ptr_rel))
                {
                    if (!this.m_bMouseMove)
                    {
                        this.ShowInput();
                    }
                }
            }

            if (this.textBoxValue.IsMouseCaptured)
            {
                this.FireChangeRelEndEvent();
                this.textBoxValue.ReleaseMouseCapture();
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseUp(e);
            }
        }

        /// <summary>
        /// Only horizontal movement matters. Moves that arrive inside the throttle interval are
        /// skipped without updating m_ptPrev, so their distance adds into the next processed delta.
        /// </summary>
        private void textBoxValue_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Enable && this.textBoxValue.IsMouseCaptured)
            {
                Point ptr_rel = e.GetPosition(this.Parent as IInputElement);
                if (!this.m_bMouseMove)
                {
                    Rect rec_start = new Rect(this.m_ptStart.X - 5, this.m_ptStart.Y - 5, 10, 10);
                    if (!rec_start.Contains(ptr_rel))
                    {
                        this.m_bMouseMove = true;
                    }
                }

                //メッセージビューの高負荷が原因と思われる異常動作の回避
                //マウス操作の最小インターバル(指定しない場合は常に処理する)
                if (!m_bEnableMouseInterval ||
                    (this.m_prevChangeRelMouseTime.Ticks == 0L) ||
                    ((DateTime.Now - m_prevChangeRelMouseTime).TotalMilliseconds >= this.m_tsMouseInterval.TotalMilliseconds))
                {
                    //イベント処理
                {
                    // The cast truncates toward zero. A 2.7-pixel move gives 2, and the fraction
                    // is lost because m_ptPrev takes the exact position.
                    short diff = (short)(ptr_rel.X - this.m_ptPrev.X);
                    double accele = 1;
                    if (this.IsAccele)
                    {
                        accele = this.MouseAccele(Math.Abs(diff));
                    }
                    // The factor product is truncated before multiplying by Step. A delta of -3
                    // gives -4.5, then -4, then -256 with Step 64.
                    int mul = (int)(diff * accele) * this.Step;
                    short val = 0;
                    // For example, a 200-pixel delta gives 600*64 = 38400, which is sent as 32767.
                    if (mul > Int16.MaxValue)
                    {
                        val = Int16.MaxValue;
                    }
                    else if (mul < Int16.MinValue)
                    {
                        val = Int16.MinValue;
                    }
                    else
                    {
                        val = (short)mul;
                    }
                    this.FireChangeRelEvent(val);
                }                
                // The time is stamped only when throttling is on, so the Ticks test stays true
                // otherwise.
                if(m_bEnableMouseInterval)
                {
                    this.m_prevChangeRelMouseTime = DateTime.Now;
                }
                this.m_ptPrev = new Point(ptr_rel.X, ptr_rel.Y);
                }
                e.Handled = true;
            }
            else
            {
                base.OnMouseMove(e);
            }
        }

        /// <summary>
        /// Return commits and Escape cancels. Other keys reach the text box normally.
        /// </summary>
        private void textBoxInput_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key == Key.Return)
            {
                this.EnterInput();
            }
            else if (e.Key == Key.Escape)
            {
                this.HideInput();
            }
        }

        /// <summary>
        /// Moving focus away discards typed text without committing it.
        /// </summary>
        private void textBoxInput_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.HideInput();
        }
        #endregion
        #region 入力表示関係
        /// <summary>
        /// Seeds the overlay with the displayed text and selects it all so typing replaces it. The
        /// visibility guard keeps an open box from being reseeded.
        /// </summary>
        private void ShowInput()
        {
            if (this.textBoxInput.Visibility != Visibility.Visible)
            {
                this.textBoxInput.Text = this.textBoxValue.Text;
                this.textBoxInput.Visibility = Visibility.Visible;
                this.textBoxInput.Focus();
                this.textBoxInput.SelectAll();
            }
        }

        /// <summary>
        /// Clears the text so the next ShowInput starts from the current value.
        /// </summary>
        private void HideInput()
        {
            if (this.textBoxInput.Visibility != Visibility.Hidden)
            {
                this.textBoxInput.Visibility = Visibility.Hidden;
                this.textBoxInput.Text = string.Empty;
            }
        }

        /// <summary>
        /// On rejection the box stays open with the displayed value restored and selected for
        /// another try.
        /// </summary>
        private void EnterInput()
        {
            if (this._EnterInput())
            {
                this.HideInput();
            }
            else
            {
                this.textBoxInput.Text = this.textBoxValue.Text;
                this.textBoxInput.SelectAll();
            }
        }

        /// <summary>
        /// Empty text, no binding, no converter, or an invalid result returns false. The
        /// converter's ConvertBack is called with null target type, parameter and culture, and its
        /// result must cast to CnaShortValue. Any exception from the subscriber, the converter or
        /// the cast is swallowed and also yields false.
        /// </summary>
        private bool _EnterInput()
        {
            try
            {
                string input = this.textBoxInput.Text;
                if (!string.IsNullOrEmpty(input))
                {
                    if (this.FireChangeValEvent(input))
                    {
                        return true;
                    }
                    else
                    {
                        Binding bnd = BindingOperations.GetBinding(this.textBoxValue, TextBox.TextProperty);
                        if (bnd != null)
                        {
                            if (bnd.Converter != null)
                            {
                                CnaShortValue val = (CnaShortValue)bnd.Converter.ConvertBack(input, null, null, null);
                                if (val.m_valid)
                                {
                                    this.FireChangeAbsEvent(val.m_value);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }
        #endregion
        #region マウストグル制御
        /// <summary>
        /// Each timer is created on first press and reused. Its Tag holds the repeat count as a
        /// boxed int.
        /// </summary>
        DispatcherTimer m_AutoUpTimer = null;
        DispatcherTimer m_AutoDownTimer = null;

        /// <summary>
        /// A zero interval fires the first step on the next dispatcher pass. Resetting Tag to 1
        /// restarts acceleration on every press.
        /// </summary>
        private void buttonUp_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.Enable)
            {
                if (this.m_AutoUpTimer == null)
                {
                    this.m_AutoUpTimer = new DispatcherTimer();
                    this.m_AutoUpTimer.Tick += new EventHandler(this.AutoUpTimer_Tick);
                }
                this.m_AutoUpTimer.Interval = TimeSpan.FromMilliseconds(0.0);
                this.m_AutoUpTimer.Tag = 1;	//マウスダウン経過回数
                this.m_AutoUpTimer.Start();
            }
        }

        /// <summary>
        /// Stops repeats on release over the button. A release elsewhere is caught by the
        /// pressed-state check in the tick handler.
        /// </summary>
        private void buttonUp_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.m_AutoUpTimer != null && this.m_AutoUpTimer.IsEnabled)
            {
                this.m_AutoUpTimer.Stop();
            }
        }

        private void buttonDown_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.Enable)
            {
                if (this.m_AutoDownTimer == null)
                {
                    this.m_AutoDownTimer = new DispatcherTimer();
                    this.m_AutoDownTimer.Tick += new EventHandler(this.AutoDownTimer_Tick);
                }
                this.m_AutoDownTimer.Interval = TimeSpan.FromMilliseconds(0.0);
                this.m_AutoDownTimer.Tag = 1;	//マウスダウン経過回数
                this.m_AutoDownTimer.Start();
            }
        }

        private void buttonDown_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.m_AutoDownTimer != null && this.m_AutoDownTimer.IsEnabled)
            {
                this.m_AutoDownTimer.Stop();
            }
        }

        /// <summary>
        /// Stopping before firing prevents ticks from stacking while subscribers run. The timer is
        /// rearmed only if the left button is still down. For example, Step 64 at tick 80 sends
        /// (int)(64*2.5) = 160. Only the upper clamp is checked because the offset is Step times a
        /// positive factor.
        /// </summary>
        private void AutoUpTimer_Tick(object sender, EventArgs e)
        {
            DispatcherTimer timer = sender as DispatcherTimer;
            timer.Stop();	//イベントハンドラ呼出しでタイマーイベントが重ならないようにする
            if (Mouse.LeftButton != MouseButtonState.Pressed)
                return;
            int cnt = (int)timer.Tag;
            double accele = 1;
            if (this.IsAccele)
            {
                accele = this.ButtonAccele(cnt);
            }
            int mul = (int)(this.Step * accele);
            short val = 0;
            if (mul > Int16.MaxValue)
            {
                val = Int16.MaxValue;
            }
            else
            {
                val = (short)mul;
            }
            this.FireChangeRelEvent(val);
            timer.Interval = this.m_tsButtonInterval;
            timer.Tag = cnt + 1;
            timer.Start();
        }

        /// <summary>
        /// Mirror of the up tick with a negated offset and the lower clamp.
        /// </summary>
        private void AutoDownTimer_Tick(object sender, EventArgs e)
        {
            DispatcherTimer timer = sender as DispatcherTimer;
            timer.Stop();	//イベントハンドラ呼出しでタイマーイベントが重ならないようにする
            if (Mouse.LeftButton != MouseButtonState.Pressed)
                return;
            int cnt = (int)timer.Tag;
            double accele = 1;
            if (this.IsAccele)
            {
                accele = this.ButtonAccele(cnt);
            }
            int mul = -(int)(this.Step * accele);
            short val = 0;
            if (mul < Int16.MinValue)
            {
                val = Int16.MinValue;
            }
            else
            {
                val = (short)mul;
            }
            this.FireChangeRelEvent(val);
            timer.Interval = this.m_tsButtonInterval;
            timer.Tag = cnt + 1;
            timer.Start();
        }
        #endregion
        #region ClearCommand
        /// <summary>
        /// Static command shared by all instances. It can execute only when Enable and IsClear are
        /// both true, and executing it raises Clear.
        /// </summary>
        public static RoutedCommand ClearCommand = new RoutedCommand();

        private void ClearCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            FireClearEvent();
        }

        private void ClearCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.Enable && this.IsClear;
        }
        #endregion
        #region ClearPanelCommand
        /// <summary>
        /// Same pattern as ClearCommand, gated by IsClearPanel and raising ClearPanel.
        /// </summary>
        public static RoutedCommand ClearPanelCommand = new RoutedCommand();

        private void ClearPanelCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            FireClearPanelEvent();
        }

        private void ClearPanelCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.Enable && this.IsClearPanel;
        }
        #endregion
    }
}
