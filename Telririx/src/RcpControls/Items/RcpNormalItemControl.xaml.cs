/*
 * A spin-box style input that never holds a value itself: the up and down buttons and horizontal
 * drags over the text box raise ChangeRel with a signed relative delta, and the listener applies
 * it. A left press on the text box, when mouse input is on, records the start point and captures
 * the mouse. Each captured move then turns the horizontal distance since the previous move into a
 * delta, optionally accelerated and multiplied by Step, clamps it to the short range and throttles
 * it by the mouse interval. Releasing the button drops the capture. Enable and the layout setters
 * keep the label, text box and buttons consistent with each other.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using Telririx.RcpCommon;
using Telririx.RcpCommon.RcpResources;

namespace Telririx.RcpControls.Items
{
    /// <summary>
    /// RcpNormalItemControl.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpNormalItemControl : UserControl
    {
        /// <summary>
        /// Top puts the label in a row above the spin box; Left puts it beside the spin box with
        /// right-aligned content.
        /// </summary>
        public enum Alignment
        {
            Top,Left
        }
        public delegate void ChangeRelEventHandler(short value);

        #region private member
        private Point m_ptStart;
        private Point m_ptPrev;
        /// <summary>
        /// Set to true once a drag leaves the 10x10 box around the press point, and reset on each
        /// press.
        /// </summary>
        private bool m_bMouseMove;
        private bool m_bIsAccele;
        /// <summary>
        /// Time of the last drag-generated event; a zero Ticks value means no event yet, so the
        /// first move fires at once.
        /// </summary>
        private DateTime m_prevChangeRelMouseTime;
        private int m_nStep = 1;
        /// <summary>
        /// Minimum gap between drag-generated ChangeRel events, 30 ms by default.
        /// </summary>
        private TimeSpan m_tsMouseInterval = TimeSpan.FromMilliseconds(30);
        /// <summary>
        /// When false, every captured move fires and the timestamp is left untouched.
        /// </summary>
        private bool m_bEnableMouseInterval = true;
        private bool m_bIsMouseInput;
        private Alignment m_lblAlign;
        private double m_spinboxwidht = 100.0;
        #endregion
        #region property
        public static readonly DependencyProperty EnableProperty =
                        DependencyProperty.Register("Enable", typeof(bool), typeof(RcpNormalItemControl), 
                        new FrameworkPropertyMetadata( false, new PropertyChangedCallback(OnEnableChanged)));
        public bool Enable
        {
            get { return (bool)GetValue(EnableProperty); }
            set { SetValue(EnableProperty, value); }
        }
        public bool IsAccele
        {
            get { return m_bIsAccele; }
            set { m_bIsAccele = value; }
        }
        public int Step
        {
            get { return m_nStep; }
            set { m_nStep = value; }
        }
        /// <summary>
        /// Write-only; the value is in milliseconds, and setting it also turns throttling on.
        /// </summary>
        public int MouseInterval
        {
            set
            {
                m_tsMouseInterval = TimeSpan.FromMilliseconds(value);
                m_bEnableMouseInterval = true;
            }
        }
        /// <summary>
        /// The ScrollWE cursor shows only while both this and Enable are true; EnableControl
        /// applies the same rule, so the order of setting them does not matter.
        /// </summary>
        public bool IsMouseInput
        {
            get { return m_bIsMouseInput; }
            set
            {
                m_bIsMouseInput = value;
                if (m_bIsMouseInput && Enable)
                {
                    textBoxValue.Cursor = System.Windows.Input.Cursors.ScrollWE;
                }
                else
                {
                    textBoxValue.Cursor = null;
                }
            }
        }
        public Label      LabelControl { get { return labelName; } }
        public object     LabelContent { get { return labelName.Content; } set { labelName.Content = value; } }
        public Visibility LabelVisibility { get { return labelName.Visibility; } set { labelName.Visibility = value; } }
        public TextBox    TextBoxControl { get { return textBoxValue; } }
        public double TextBoxFontSize { set { textBoxValue.FontSize = value; } }
        /// <summary>
        /// Write-only; the value is stored so SpinboxWidth can reapply the layout after a width
        /// change, because the margins below come from the current control sizes.
        /// </summary>
        public Alignment LabelAlignment
        {
            set
            {
                m_lblAlign = value;
                switch (m_lblAlign)
                {
                case Alignment.Top:
                    labelName.Margin = new Thickness(0,0,0,textBoxValue.Height);
                    labelName.Padding = new Thickness(0,0,0,2);
                    labelName.VerticalContentAlignment = VerticalAlignment.Bottom;
                    labelName.HorizontalContentAlignment = HorizontalAlignment.Left;
                    textBoxValue.HorizontalAlignment = HorizontalAlignment.Left;
                    buttonUp.HorizontalAlignment = HorizontalAlignment.Left;
                    // The left margin equal to the text box width places the button just right of
                    // the text box, and the bottom margin of the down button's height stacks it
                    // above that button.
                    buttonUp.Margin = new Thickness(textBoxValue.Width,0,0,buttonDown.Height);
                    buttonDown.HorizontalAlignment = HorizontalAlignment.Left;
                    buttonDown.Margin = new Thickness(textBoxValue.Width,0,0,0);
                    break;
                case Alignment.Left:
                    // A right margin of the whole spin box width keeps the label clear of the
                    // right-aligned text box and buttons.
                    labelName.Margin = new Thickness(0,0,SpinboxWidth,0);
                    labelName.Padding = new Thickness(0,0,4,0);
                    labelName.VerticalContentAlignment = VerticalAlignment.Center;
                    labelName.HorizontalContentAlignment = HorizontalAlignment.Right;
                    textBoxValue.HorizontalAlignment = HorizontalAlignment.Right;
                    buttonUp.HorizontalAlignment = HorizontalAlignment.Right;
                    buttonUp.Margin = new Thickness(0,0,0,buttonDown.Height);
                    buttonDown.HorizontalAlignment = HorizontalAlignment.Right;
                    buttonDown.Margin = new Thickness(0,0,0,0);
                    break;
                }
            }
        }
        /// <summary>
        /// Total width of the text box plus buttons; for example, 100 with buttons 20 wide leaves
        /// the text box 80 wide.
        /// </summary>
        public double SpinboxWidth
        {
            get { return m_spinboxwidht; }
            set
            {
                m_spinboxwidht = value;
                textBoxValue.Width = m_spinboxwidht - buttonUp.Width;
                LabelAlignment = m_lblAlign;
            }
        }

        static private void OnEnableChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpNormalItemControl ctrl = (RcpNormalItemControl)obj;
            ctrl.EnableControl((bool)obj.GetValue(EnableProperty));
        }
        /// <summary>
        /// Enables or disables the three inputs together, picks the label brush from application
        /// resources (both keys must exist) and recomputes the drag cursor.
        /// </summary>
        private void EnableControl(bool onoff)
        {
            buttonDown.IsEnabled     = onoff;
            buttonUp.IsEnabled       = onoff;
            textBoxValue.IsEnabled   = onoff;
            if (onoff)
            {
                labelName.Foreground     = (Brush)Application.Current.FindResource("rcpBrushForeground");
            }
            else
            {
                labelName.Foreground     = (Brush)Application.Current.FindResource("rcpBrushFgDisable");
            }
            if (onoff && IsMouseInput)
            {
                textBoxValue.Cursor = System.Windows.Input.Cursors.ScrollWE;
            }
            else
            {
                textBoxValue.Cursor = null;
            }
        }
        #endregion

        #region custom event
        public event ChangeRelEventHandler ChangeRel;
        private void FireChangeRelEvent(short value)
        {
            if (ChangeRel != null)
            {
                ChangeRel(value);
            }
        }
        #endregion

        #region constructor
        public RcpNormalItemControl()
        {
            InitializeComponent();

            // 背面のtextBoxにContextMenuを持たせない
            textBoxValue.ContextMenu = null;
            // The change callback never runs for the default value false, so the initial disabled
            // state is applied here explicitly.
            EnableControl((bool)this.GetValue(EnableProperty));
        }
        #endregion

        #region event handle
        /// <summary>
        /// Each click sends +Step as a one-off delta, with Step cast to short.
        /// </summary>
        private void buttonUp_Click(object sender, RoutedEventArgs e)
        {
            short v = 0;

            v += (short)Step;

            FireChangeRelEvent(v);
        }

        private void buttonDown_Click(object sender, RoutedEventArgs e)
        {
            short v = 0;

            v -= (short)Step;

            FireChangeRelEvent(v);
        }
        /// <summary>
        /// Maps the pixel distance of one move to a multiplier: 0 to 2 give 1.0, 3 to 4 give 1.5, 5
        /// to 9 give 2.0, and 10 or more give 3.0.
        /// </summary>
        private double MouseAccele(int n)
        {
            double v = 1.0;

            if (n < 3)
            {
                v = 1.0;
            }
            else if (n < 5)
            {
                v = 1.5;
            }
            else if (n < 10)
            {
                v = 2.0;
            }
            else
            {
                v = 3.0;
            }
            return v;
        }


        // textBoxValue上でのマウス移動量でスワイプ操作を実装
        private void textBoxValue_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Positions are taken relative to Parent, so they stay comparable between moves. Focus
            // goes to buttonUp, and the event is marked handled so the text box does not start a
            // text selection or get a caret.
            if (IsEnabled &&
                IsMouseInput && 
                e.LeftButton == MouseButtonState.Pressed)
            {
                m_ptStart             = e.GetPosition(this.Parent as IInputElement);
                m_ptPrev              = m_ptStart;
                m_bMouseMove          = false;
                buttonUp.Focus();
                textBoxValue.CaptureMouse();
                e.Handled             = true;
                return;
            }
            else
            {
                base.OnPreviewMouseDown(e);
            }
        }
        private void textBoxValue_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // The release is consumed only when this text box holds the capture, which ends the
            // drag.
            if (textBoxValue.IsMouseCaptured)
            {
                textBoxValue.ReleaseMouseCapture();
                e.Handled           = true;
                return;
            }
            else
            {
                base.OnPreviewMouseUp(e);
            }
        }
        private void textBoxValue_MouseMove(object sender, MouseEventArgs e)
        {
            if (Enable && IsMouseInput && textBoxValue.IsMouseCaptured)
            {
                Point pt = e.GetPosition(this.Parent as IInputElement);
                if (!m_bMouseMove)
                {
                    // A 5-pixel dead zone around the press point.
                    Rect rc = new Rect(m_ptStart.X - 5, m_ptStart.Y - 5, 10, 10);
                    if (!rc.Contains(pt))
                    {
                        m_bMouseMove = true;
                    }
                }
                // The event fires when throttling is off, on the first event, or once the interval
                // has elapsed. Moves in between fire nothing, and because m_ptPrev still advances,
                // their distance is dropped rather than carried over.
                if (  false == m_bEnableMouseInterval 
                    || m_prevChangeRelMouseTime.Ticks == 0 
                    || (DateTime.Now - m_prevChangeRelMouseTime).TotalMilliseconds >= m_tsMouseInterval.TotalMilliseconds)
                {
                    Int16   nCursorDist  = (Int16)(pt.X - m_ptPrev.X);
                    double  dblAccele    = 1.0;
                    if ( IsAccele)
                    {
                        dblAccele = MouseAccele(Math.Abs(nCursorDist));
                    }
                    // Example: a 6 px move with acceleration on and Step 10 gives 6 * 2.0 = 12,
                    // then 120. A -3 px move gives -4.5, truncated to -4, then -40 with Step 10.
                    Int32 n = (int)((double)nCursorDist * dblAccele)*Step;
                    Int16    n16 = 0;
                    // A large Step can push the product past the short range, so the delta is
                    // clamped to the Int16 limits instead of wrapping.
                    if (n > Int16.MaxValue)
                    {
                        n16 = Int16.MaxValue;
                    }
                    else if (n < Int16.MinValue)
                    {
                        n16 = Int16.MinValue;
                    }
                    else
                    {
                        n16 = (Int16)n;
                    }
                    FireChangeRelEvent(n16);
                    if (m_bEnableMouseInterval)
                    {
                        m_prevChangeRelMouseTime = DateTime.Now;
                    }
                }
                // Advanced on every captured move, so each delta measures only the distance since
                // the last move.
                m_ptPrev        = new Point(pt.X, pt.Y);
                e.Handled       = true;
                return;
            }
            else
            {
                base.OnMouseMove(e);
            }
        }




        #endregion

    }
}
