/*
 * Draws a segmented-display value as a row of images and turns horizontal mouse drags into signed
 * step events. Assigning Data creates one Image per non-null entry at that entry's offset inside
 * grdMain. ShowValue then walks the entries in order, consuming characters of Value and picking
 * each entry's bitmap by the character matched and by Enable. Changes to Value or Enable rerun
 * ShowValue through their property callbacks. When IsMouseInput is on, a press captures the grid
 * and raises ChangeRelStart, each throttled move raises ChangeRel with a clamped short step, and
 * the release raises ChangeRelEnd; a routed clear command raises Clear when Enable and IsClear are
 * both true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace Telririx.RcpControls.Items
{
    /// <summary>
    /// Rcp7SegItemControl.xaml 的交互逻辑
    /// </summary>
    public partial class Rcp7SegItemControl : UserControl
    {
        #region 属性

        /// <summary>值
        /// </summary>
        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        /// <summary>
        /// Registered with an empty-string default and OnValueChanged, so assigning a different
        /// string redraws the images through ShowValue; until Data is assigned that redraw has no
        /// entries to walk and does nothing.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
                DependencyProperty.Register("Value", typeof(string), typeof(Rcp7SegItemControl)
                , new FrameworkPropertyMetadata(string.Empty, OnValueChanged));

        /// <summary>有效/无效
        /// </summary>
        public bool Enable
        {
            get { return (bool)GetValue(EnableProperty); }
            set { SetValue(EnableProperty, value); }
        }
        /// <summary>
        /// Defaults to false, so a freshly created control shows the disabled image set. The
        /// callback closes the context menu, updates the cursor and redraws.
        /// </summary>
        public static readonly DependencyProperty EnableProperty =
                DependencyProperty.Register("Enable", typeof(bool), typeof(Rcp7SegItemControl)
                , new FrameworkPropertyMetadata(false, OnEnableChanged));
        #endregion

        #region 事件

        /// <summary>
        /// Raised on a left-button press while mouse input is on, after the grid takes focus and
        /// before it captures the mouse.
        /// </summary>
        public delegate void ChangeRelStartEventHandler();
        /// <summary>更改开始事件
        /// </summary>
        public event ChangeRelStartEventHandler ChangeRelStart;
        private void FireChangeRelStartEvent()
        {
            // The null check skips raising when nothing is subscribed; the other Fire methods
            // below follow the same pattern.
            if (ChangeRelStart != null)
            {
                ChangeRelStart();
            }
        }

        /// <summary>
        /// The argument is the drag distance in pixels, scaled by the acceleration rate and Step,
        /// then clamped to the short range before it is raised.
        /// </summary>
        public delegate void ChangeRelEventHandler(short value);
        /// <summary>更改事件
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
        /// Raised on release only while the grid still holds the capture taken on press, so each
        /// ChangeRelEnd pairs with an earlier ChangeRelStart.
        /// </summary>
        public delegate void ChangeRelEndEventHandler();
        /// <summary>更改结束事件
        /// </summary>
        public event ChangeRelEndEventHandler ChangeRelEnd;
        private void FireChangeRelEndEvent()
        {
            if (ChangeRelEnd != null)
            {
                ChangeRelEnd();
            }
        }
        #endregion

        #region 数据

        /// <summary>
        /// Layout entries in display order. A null entry keeps its index but gets no image and
        /// consumes no character of Value.
        /// </summary>
        private Rcp7SegItemData[] m_data;
        /// <summary>
        /// Parallel to m_data: index i holds the Image built for m_data[i], or null where that
        /// entry is null, so ShowValue can use one index for both arrays.
        /// </summary>
        private Image[] m_ctrls;
        private BitmapImage m_filter;
        /// <summary>
        /// Press position relative to Parent, used as the centre of the dead-zone square checked in
        /// MouseMove.
        /// </summary>
        private Point m_ptStart;
        /// <summary>
        /// Position at the last raised ChangeRel, not at the last mouse event, so movement during
        /// throttled moves adds up into the next step instead of being lost.
        /// </summary>
        private Point m_ptPrev;
        /// <summary>
        /// Reset to false on each press and set true once the pointer leaves the 10 by 10 square
        /// around m_ptStart.
        /// </summary>
        private bool m_bMouseMove;
        private bool m_bIsMouseInput;
        /// <summary>
        /// The three handlers are cached so that the -= and += in IsMouseInput always refer to the
        /// same delegate instances.
        /// </summary>
        private MouseButtonEventHandler m_PreviewMouseDownEh;
        private MouseButtonEventHandler m_PreviewMouseUpEh;
        private MouseEventHandler m_MouseMoveEh;
        /// <summary>
        /// Time of the last raised ChangeRel. Its default value has zero Ticks, which MouseMove
        /// treats as "none yet", so the first move after construction is never throttled.
        /// </summary>
        private DateTime m_prevChangeRelMouseTime;

        /// <summary>数据
        /// </summary>
        public Rcp7SegItemData[] Data
        {
            get
            {
                return m_data;
            }
            set
            {
                m_data = value;

                // A null entry adds a null placeholder, so m_ctrls keeps the same indexes as
                // m_data.
                List<Image> listCtrls = new List<Image>();

                foreach (Rcp7SegItemData data in m_data)
                {
                    if (data == null)
                    {
                        listCtrls.Add(null);
                        continue;
                    }
                    // Stretch.None with top-left alignment and a margin of (m_left, m_top) draws
                    // each bitmap at its natural size at that offset from the grid's corner.
                    Image image = new Image();
                    image.Stretch = Stretch.None;
                    image.VerticalAlignment = VerticalAlignment.Top;
                    image.HorizontalAlignment = HorizontalAlignment.Left;
                    image.Margin = new Thickness(data.m_left, data.m_top, 0, 0);
                    // The image is appended to grdMain's children; its Source stays empty until
                    // ShowValue assigns one.
                    grdMain.Children.Add(image);

                    listCtrls.Add(image);
                }

                m_ctrls = listCtrls.ToArray();

                // Renders the current Value at once, because the Value callback only fires when
                // Value itself changes.
                ShowValue();
            }
        }

        public BitmapImage Filter
        {
            get
            {
                return m_filter;
            }
            set
            {
                // A non-null bitmap is added as one more child at the grid origin. In a Grid,
                // later children draw over earlier ones, so setting Filter after Data lays it over
                // the segment images.
                m_filter = value;
                if (m_filter != null)
                {
                    Image image = new Image();
                    image.Stretch = Stretch.None;
                    image.VerticalAlignment = VerticalAlignment.Top;
                    image.HorizontalAlignment = HorizontalAlignment.Left;
                    image.Margin = new Thickness(0, 0, 0, 0);
                    image.Source = m_filter;
                    grdMain.Children.Add(image);
                }
            }
        }

        public bool IsMouseInput
        {
            get { return m_bIsMouseInput; }
            set
            {
                // Handlers are always removed before being added again, so setting true twice
                // still leaves one subscription for each event, and setting false detaches all
                // three.
                m_bIsMouseInput = value;

                if(m_PreviewMouseDownEh == null)
                {
                    m_PreviewMouseDownEh = Rcp7SegItemControl_PreviewMouseDown;
                }
                if(m_PreviewMouseUpEh == null)
                {
                    m_PreviewMouseUpEh = Rcp7SegItemControl_PreviewMouseUp;
                }
                if(m_MouseMoveEh == null)
                {
                    m_MouseMoveEh = Rcp7SegItemControl_MouseMove;
                }

                PreviewMouseDown -= m_PreviewMouseDownEh;
                PreviewMouseUp -= m_PreviewMouseUpEh;
                MouseMove -= m_MouseMoveEh;
                if (m_bIsMouseInput)
                {
                    PreviewMouseDown += m_PreviewMouseDownEh;
                    PreviewMouseUp += m_PreviewMouseUpEh;
                    MouseMove += m_MouseMoveEh;
                }
            }
        }

        /// <summary>
        /// When true, MouseMove scales each step by MouseAccele; defaults to true.
        /// </summary>
        public bool IsAccele
        {
            get { return m_bIsAccele; }
            set { m_bIsAccele = value; }
        }
        private bool m_bIsAccele = true;

        /// <summary>
        /// Multiplier applied after acceleration. It defaults to 64, so a one-pixel move with rate
        /// 1 gives a ChangeRel value of 64.
        /// </summary>
        public int Step
        {
            get { return m_nStep; }
            set { m_nStep = value; }
        }
        private int m_nStep = 64;
        /// <summary>
        /// Write-only, in milliseconds: the shortest gap between two ChangeRel events. It also
        /// switches the throttle on; the default gap is 30 ms.
        /// </summary>
        public int MouseInterval
        {
            set 
            {
                m_tsMouseInterval = TimeSpan.FromMilliseconds(value);
                m_bEnableMouseInterval = true;
            }
        }
        private TimeSpan m_tsMouseInterval = TimeSpan.FromMilliseconds(30);
        private bool m_bEnableMouseInterval = true;

        #endregion

        #region クリアライズ

        public event ClearEventHandler Clear;
        public delegate void ClearEventHandler();
        
        /// <summary>
        /// Also gates ClearCommandCanExecute. Setting it to false removes the ContextMenu; setting
        /// it back to true does not restore one.
        /// </summary>
        public bool IsClear
        {
            get 
            {
                return m_bIsClear;
            }
            set
            {
                m_bIsClear = value;
                if (!IsClear)
                {
                    ContextMenu = null;
                }
            }
        }
        private bool m_bIsClear = true;
        /// <summary>
        /// Static and shared by all instances; ClearCommandExecuted and ClearCommandCanExecute
        /// below are this control's handlers for it.
        /// </summary>
        public static RoutedCommand ClearCommand = new RoutedCommand();
        #endregion

        #region コンストラクタ

        public Rcp7SegItemControl()
        {
            InitializeComponent();
        }

        #endregion

        #region 属性変更

        /// <summary>値変更
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private static void OnValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            // The callback is registered only on this type's property, so the cast matches the
            // owner.
            Rcp7SegItemControl ctrl = (Rcp7SegItemControl)obj;
            ctrl.ShowValue();
        }

        /// <summary>有効/無効
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="args"></param>
        private static void OnEnableChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            Rcp7SegItemControl ctrl = (Rcp7SegItemControl)obj;
            // Closes the context menu when disabled so it cannot stay open after Enable turns off.
            if (!ctrl.Enable)
            {
                ctrl.mnu7SegCtrl.IsOpen = false;
            }
            // The drag cursor appears only when both flags are true. The IsMouseInput setter never
            // touches Cursor, so IsMouseInput must be set before Enable changes for the cursor to
            // reflect it.
            if (ctrl.Enable && ctrl.IsMouseInput)
            {
                ctrl.Cursor = Cursors.ScrollWE;
            }
            else
            {
                ctrl.Cursor = null;
            }
            ctrl.ShowValue();
        }

        #endregion

        #region 表示メソッド

        /// <summary>情報作成
        /// </summary>
        private void ShowValue()
        {
            // Read position in Value, kept apart from dataIdx because null entries consume no
            // character, the dB entry consumes two when matched, and every other entry consumes
            // one.
            int valIdx = 0;

            if (Data != null)
            {
                // Example with Data [Sign, Alnum, Alnum, Dot, Alnum] and Value "-12.5": Sign takes
                // '-', the Alnums take '1' and '2', Dot takes '.', and the last Alnum takes '5'.
                // With Value "12.5" instead, Sign consumes '1' and shows its unlit image, so every
                // later entry reads one position too far. Value therefore needs one character for
                // each slot.
                for (int dataIdx = 0; dataIdx < Data.Count(); dataIdx++)
                {
                    if (Data[dataIdx] == null)
                    {
                        continue;
                    }
                    switch (Data[dataIdx].m_type)
                    {
                        // Sign: '-' selects image 3 when enabled or 1 when disabled; any other
                        // character, or the end of Value, selects 2 or 0. The character is
                        // consumed either way.
                        case Rcp7SegItem_Type.Sign:
                            {
                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '-')
                                    {

                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[3];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[1];
                                        }
                                        valIdx++;
                                        // This break leaves the switch, skipping the fallback
                                        // assignment below.
                                        break;
                                    }
                                }
                                if (Enable)
                                {
                                    m_ctrls[dataIdx].Source = Data[dataIdx].m_image[2];
                                }
                                else
                                {
                                    m_ctrls[dataIdx].Source = Data[dataIdx].m_image[0];
                                }
                                valIdx++;
                            }
                            break;
                        // Dot uses the same four images as Sign, matched on '.' instead of '-'.
                        case Rcp7SegItem_Type.Dot:
                            {
                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '.')
                                    {

                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[3];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[1];
                                        }
                                        valIdx++;
                                        break;
                                    }
                                }
                                if (Enable)
                                {
                                    m_ctrls[dataIdx].Source = Data[dataIdx].m_image[2];
                                }
                                else
                                {
                                    m_ctrls[dataIdx].Source = Data[dataIdx].m_image[0];
                                }
                                valIdx++;
                            }
                            break;
                        // Alnum tests '0' to '9', then '-', then C, L, S, A, B, D and E (either
                        // case), in that order. The k-th candidate, counting from 0, selects image
                        // 20+k when enabled or 1+k when disabled. For example, '7' gives 27 or 8,
                        // and 'b' gives 35 or 16.
                        case Rcp7SegItem_Type.Alnum:
                            {
                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '0')
                                    {
                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[20];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[1];
                                        }
                                        valIdx++;
                                        break;
                                    }
                                }

                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '1')
                                    {
                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[21];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[2];
                                        }
                                        valIdx++;
                                        break;
                                    }
                                }

                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '2')
                                    {
                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[22];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[3];
                                        }
                                        valIdx++;
                                        break;
                                    }
                                }

                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '3')
                                    {
                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[23];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[4];
                                        }
                                        valIdx++;
                                        break;
                                    }
                                }

                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '4')
                                    {
                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[24];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[5];
                                        }
                                        valIdx++;
                                        break;
                                    }
                                }

                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '5')
                                    {
                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[25];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[6];
                                        }
                                        valIdx++;
                                        break;
                                    }
                                }

                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '6')
                                    {
                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[26];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[7];
                                        }
                                        valIdx++;
                                        break;
                                    }
                                }

                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '7')
                                    {
                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[27];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[8];
                                        }
                                        valIdx++;
                                        break;
                                    }
                                }

                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '8')
                                    {
                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[28];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[9];
                                        }
                                        valIdx++;
                                        break;
                                    }
                                }

                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '9')
                                    {
                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[29];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[10];
                                        }
                                        valIdx++;
                                        break;
                                    }
                                }

                                if (Value != null && Value.Length > valIdx)
                                {
                                    if (Value[valIdx] == '-')
                                    {
                                        if (Enable)
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[30];
                                        }
                                        else
                                        {
                                            m_ctrls[dataIdx].Source = Data[dataIdx].m_image[11];
                                        }
                                        valIdx++;
                                        break;
                                    }
                                }

                                if (Value != null && Value.Length > valIdx && (Value[valIdx] == 'C' || Value[valIdx] == 'c'))
                                {
                                    if (Enable)
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[31];
                                    }
                                    else
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[12];
                                    }
                                    valIdx++;
                                    break;
                                }

                                if (Value != null && Value.Length > valIdx && (Value[valIdx] == 'L' || Value[valIdx] == 'l'))
                                {
                                    if (Enable)
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[32];
                                    }
                                    else
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[13];
                                    }
                                    valIdx++;
                                    break;
                                }

                                if (Value != null && Value.Length > valIdx && (Value[valIdx] == 'S' || Value[valIdx] == 's'))
                                {
                                    if (Enable)
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[33];
                                    }
                                    else
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[14];
                                    }
                                    valIdx++;
                                    break;
                                }

                                if (Value != null && Value.Length > valIdx && (Value[valIdx] == 'A' || Value[valIdx] == 'a'))
                                {
                                    if (Enable)
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[34];
                                    }
                                    else
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[15];
                                    }
                                    valIdx++;
                                    break;
                                }

                                if (Value != null && Value.Length > valIdx && (Value[valIdx] == 'B' || Value[valIdx] == 'b'))
                                {
                                    if (Enable)
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[35];
                                    }
                                    else
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[16];
                                    }
                                    valIdx++;
                                    break;
                                }

                                if (Value != null && Value.Length > valIdx && (Value[valIdx] == 'D' || Value[valIdx] == 'd'))
                                {
                                    if (Enable)
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[36];
                                    }
                                    else
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[17];
                                    }
                                    valIdx++;
                                    break;
                                }

                                if (Value != null && Value.Length > valIdx && (Value[valIdx] == 'E' || Value[valIdx] == 'e'))
                                {
                                    if (Enable)
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[37];
                                    }
                                    else
                                    {
                                        m_ctrls[dataIdx].Source = Data[dataIdx].m_image[18];
                                    }
                                    valIdx++;
                                    break;
                                }

                                // Reached for an unlisted character or past the end of Value:
                                // image 19 when enabled or 0 when disabled. One character is still
                                // consumed.
                                if (Enable)
                                {
                                    m_ctrls[dataIdx].Source = Data[dataIdx].m_image[19];
                                }
                                else
                                {
                                    m_ctrls[dataIdx].Source = Data[dataIdx].m_image[0];
                                }
                                valIdx++;

                            }
                            break;
                        // dB needs two characters: "dB" in any case selects 3 or 1 and consumes
                        // both. Anything else, including a single remaining character, selects 2
                        // or 0 and consumes one.
                        case Rcp7SegItem_Type.dB:
                            {
                                if (Value != null && Value.Length > valIdx + 1)
                                {
                                    if (Value[valIdx] == 'D' || Value[valIdx] == 'd')
                                    {

                                        if (Value[valIdx + 1] == 'B' || Value[valIdx + 1] == 'b')
                                        {

                                            if (Enable)
                                            {
                                                m_ctrls[dataIdx].Source = Data[dataIdx].m_image[3];
                                            }
                                            else
                                            {
                                                m_ctrls[dataIdx].Source = Data[dataIdx].m_image[1];
                                            }
                                            valIdx += 2;
                                            break;
                                        }
                                    }
                                }

                                if (Enable)
                                {
                                    m_ctrls[dataIdx].Source = Data[dataIdx].m_image[2];
                                }
                                else
                                {
                                    m_ctrls[dataIdx].Source = Data[dataIdx].m_image[0];
                                }
                                valIdx++;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion

        #region マウスイベント

        /// <summary>マウス加速度
        /// </summary>
        /// <param name="move"></param>
        /// <returns></returns>
        private double MouseAccele(int move)
        {
            // Maps the absolute pixel move to a rate: 0 to 2 gives 1, 3 to 4 gives 1.5, 5 to 9
            // gives 2, and 10 or more gives 3.
            double rate = 1;
            if (move < 3)
            {
                rate = 1;
            }
            else if (move < 5)
            {
                rate = 1.5;
            }
            else if (move < 10)
            {
                rate = 2;
            }
            else
            {
                rate = 3;
            }
            return rate;
        }

        /// <summary>マウスが押された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rcp7SegItemControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Checks the element's IsEnabled here, while MouseMove checks the Enable property. A
            // press can start and capture while Enable is false, but no ChangeRel is raised until
            // Enable is true.
            if (IsEnabled && e.LeftButton == MouseButtonState.Pressed)
            {
                // Positions are taken relative to Parent, so the parent must be an IInputElement
                // for the cast to succeed.
                m_ptStart = e.GetPosition((IInputElement)Parent);
                m_ptPrev = m_ptStart;
                m_bMouseMove = false;
                grdMain.Focus();
                FireChangeRelStartEvent();
                // Capturing the grid keeps move and release events coming to this control while
                // the pointer is outside it; both handlers below check this capture.
                grdMain.CaptureMouse();
                // Marking the press handled stops it from reaching later handlers, such as the
                // ones that open the context menu.
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseDown(e);
            }
        }

        /// <summary>マウスが離された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rcp7SegItemControl_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // Only a release that ends a capture raises ChangeRelEnd, so a release without an
            // earlier captured press is passed on.
            if (grdMain.IsMouseCaptured)
            {
                FireChangeRelEndEvent();
                grdMain.ReleaseMouseCapture();
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseUp(e);
            }
        }

        /// <summary>マウス移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rcp7SegItemControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Needs both Enable and the capture from a press; otherwise the move falls through to
            // the base handling.
            if (Enable && grdMain.IsMouseCaptured)
            {
                Point ptCur = e.GetPosition((IInputElement)Parent);

                if (!m_bMouseMove)
                {
                    // A 10 by 10 square centred on the press point: the pointer must move more
                    // than 5 pixels away on either axis to set m_bMouseMove.
                    Rect rcRange = new Rect(m_ptStart.X - 5, m_ptStart.Y - 5, 10, 10);
                    if (!rcRange.Contains(ptCur))
                    {
                        m_bMouseMove = true;
                    }
                }

                //鼠标时间间隔检查
                if(!m_bEnableMouseInterval
                    || m_prevChangeRelMouseTime.Ticks == 0
                    || (DateTime.Now - m_prevChangeRelMouseTime).TotalMilliseconds >= m_tsMouseInterval.TotalMilliseconds)
                {
                    //加速度
                    short moveX = (short)(ptCur.X - m_ptPrev.X);
                    double rate = 1;
                    // Example with acceleration on: a move of 7 px gives rate 2, so (int)(7*2)=14
                    // and 14*64=896. A move of -3 px gives rate 1.5, so -4.5 truncates toward zero
                    // to -4, giving -256.
                    if (IsAccele)
                    {
                        rate = MouseAccele(Math.Abs(moveX));
                    }
                    //ステップ計算
                    int step = (int)(moveX * rate) * Step;
                    // The product is computed in int and clamped to the short range. For example,
                    // moveX 600 at rate 3 gives 1800*64 = 115200, which is sent as 32767.
                    short stepVal = 0;
                    //オーバー、アンダーフロー
                    if (step > short.MaxValue)
                    {
                        stepVal = short.MaxValue;
                    }
                    else if (step < short.MinValue)
                    {
                        stepVal = short.MinValue;
                    }
                    else
                    {
                        stepVal = (short)step;
                    }
                    FireChangeRelEvent(stepVal);
                    // The time is recorded only while throttling is on, so with it off every move
                    // raises ChangeRel.
                    if (m_bEnableMouseInterval)
                    {
                        m_prevChangeRelMouseTime = DateTime.Now;
                    }
                    // Updated only after an event is raised, so a later step measures from the
                    // last reported position.
                    m_ptPrev = new Point(ptCur.X, ptCur.Y);
                }
                 
                // Handled while dragging so other MouseMove handlers do not also react to the
                // drag.
                e.Handled = true;
            }
            else
            {
                base.OnMouseMove(e);
            }
        }
        #endregion

        #region 差分クリア

        /// <summary>差分クリア要求
        /// </summary>
        private void ClearCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            FireClearEvent();
        }

        /// <summary>実施可能判定
        /// </summary>
        private void ClearCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The command is available only while the control is enabled and clearing is allowed,
            // which also controls whether bound menu items are active.
            e.CanExecute = Enable && IsClear;
        }

        /// <summary>差分クリアイベント発行
        /// </summary>
        private void FireClearEvent()
        {
            if (Clear != null)
            {
                Clear();
            }
        }
        #endregion
    }

    /// <summary>
    /// One display slot: m_type chooses the ShowValue branch, m_left and m_top become the image
    /// margin, and m_image must hold at least 4 bitmaps for Sign, Dot and dB, or 38 for Alnum, to
    /// cover every index ShowValue reads.
    /// </summary>
    public class Rcp7SegItemData
    {
        public Rcp7SegItem_Type m_type;
        public double m_top;
        public double m_left;

        public BitmapImage[] m_image;
    }
}
