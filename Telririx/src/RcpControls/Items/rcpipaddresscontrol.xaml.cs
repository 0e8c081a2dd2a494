/*
 * Provides a four-box address entry control whose value can be read per box or joined with dots
 * through Ip, and written back by splitting a dotted string. The Enable dependency property drives
 * EnableControl, which sets the boxes' colors and IsEnabled. The focus handlers set IsFocuse,
 * which sets a highlight palette, and the mouse handlers add a hover shade only when the control
 * is enabled and not focused. Each box has a PreviewKeyDown handler that moves focus between boxes
 * on Tab, arrows and Backspace and blocks keys outside two numeric Key ranges. Boxes 1 to 3 also
 * jump to the next box once the caret reaches MaxLength.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Telririx.RcpControls.Items
{
    /// <summary>
    /// RcpIPAddressControl.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpIPAddressControl : UserControl
    {
        /// <summary>
        /// Defaults to false with OnEnableChanged as the change callback, so every assignment that
        /// changes the value restyles the control through EnableControl.
        /// </summary>
        public static readonly DependencyProperty EnableProperty = DependencyProperty.Register("Enable", typeof(bool), typeof(RcpIPAddressControl), new FrameworkPropertyMetadata(false, OnEnableChanged));
        public bool Enable
        {
            get { return (bool)GetValue(EnableProperty); }
            set { SetValue(EnableProperty, value); }
        }

        /// <summary>
        /// Ip1 to Ip4 return each box's raw text with no checks, so a box may be empty or hold any
        /// text that got through the key filter.
        /// </summary>
        public string Ip1
        {
            get { return textBoxAddress1.Text; }
        }

        public string Ip2
        {
            get { return textBoxAddress2.Text; }
        }

        public string Ip3
        {
            get { return textBoxAddress3.Text; }
        }

        public string Ip4
        {
            get { return textBoxAddress4.Text; }
        }

        /// <summary>
        /// Backing value for Ip; the getter overwrites it on every read, so a value stored by the
        /// setter is never returned as given.
        /// </summary>
        string m_Ip = string.Empty;
        public string Ip
        {
            get
            {
                if ( (!string.IsNullOrEmpty(textBoxAddress1.Text)) && (!string.IsNullOrEmpty(textBoxAddress2.Text)) && (!string.IsNullOrEmpty(textBoxAddress3.Text)) && ( !string.IsNullOrEmpty(textBoxAddress4.Text)) ) {
                    m_Ip = string.Join(".", new string[] { textBoxAddress1.Text, textBoxAddress2.Text, textBoxAddress3.Text, textBoxAddress4.Text });
                }
                else {
                    m_Ip = "";
                }

                return m_Ip;
            }

            set 
            {
                m_Ip = value;
                // A null or empty value leaves all four boxes unchanged rather than clearing them.
                if (!string.IsNullOrEmpty(value)) {
                    string[] ips = m_Ip.Split(new char[] { '.' }) ;
                    for (int i = 0; i < ips.Length; i++) {
                        switch (i) { 
                            case 0:
                                textBoxAddress1.Text = ips[i];
                                break ;
                            case 1:
                                textBoxAddress2.Text = ips[i];
                                break;
                            case 2:
                                textBoxAddress3.Text = ips[i];
                                break;
                            case 3:
                                textBoxAddress4.Text = ips[i];
                                break;
                        }
                    }
                }
            }
        }

        bool m_IsFocuse ;
        /// <summary>
        /// Setting this recolors immediately; it records the visual state and is driven by the
        /// preview focus handlers, not read from actual keyboard focus.
        /// </summary>
        public bool IsFocuse
        {
            get { return m_IsFocuse; }
            set
            {
                m_IsFocuse = value;
                if (m_IsFocuse)
                {
                    // The focused palette is a light grey background with black text, inverting
                    // the dark unfocused look.
                    grdMain.Background = new SolidColorBrush(Color.FromRgb(200, 200, 200));
                    bdrShadow.BorderBrush = new SolidColorBrush(Color.FromRgb(100, 100, 100));
                    textBoxAddress1.Foreground = Brushes.Black;
                    textBoxAddress2.Foreground = Brushes.Black;
                    textBoxAddress3.Foreground = Brushes.Black;
                    textBoxAddress4.Foreground = Brushes.Black;
                    labelDot1.Foreground = Brushes.Black;
                    labelDot2.Foreground = Brushes.Black;
                    labelDot3.Foreground = Brushes.Black;
                }
                else
                {
                    // The unfocused colors match the enabled colors in EnableControl and the
                    // MouseLeave color, so losing focus returns the enabled look.
                    grdMain.Background = new SolidColorBrush(Color.FromRgb(78, 78, 78));
                    bdrShadow.BorderBrush = new SolidColorBrush(Color.FromRgb(57, 57, 57));
                    textBoxAddress1.Foreground = Brushes.White;
                    textBoxAddress2.Foreground = Brushes.White;
                    textBoxAddress3.Foreground = Brushes.White;
                    textBoxAddress4.Foreground = Brushes.White;
                    labelDot1.Foreground = Brushes.White;
                    labelDot2.Foreground = Brushes.White;
                    labelDot3.Foreground = Brushes.White;
                
                }
            }
        }
 
        public RcpIPAddressControl()
        {
            InitializeComponent();

            // Clearing ContextMenu removes the text box's right-click menu, so text can't be
            // pasted that way past the key filter.
            textBoxAddress1.ContextMenu = null;
            textBoxAddress2.ContextMenu = null;
            textBoxAddress3.ContextMenu = null;
            textBoxAddress4.ContextMenu = null;

            // Applies the style for the property's current value, the default false unless already
            // set, because the change callback runs only when the value changes.
            EnableControl( (bool)GetValue(EnableProperty));
        }

        /// <summary>
        /// Static callback registered with EnableProperty; it casts the sender back to this control
        /// and reapplies the style from the new value.
        /// </summary>
        static void OnEnableChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpIPAddressControl ctrl = (RcpIPAddressControl)obj;
            ctrl.EnableControl((bool)obj.GetValue(EnableProperty));
        }

        /// <summary>
        /// Sets only background, border visibility, foregrounds and IsEnabled; it does not read
        /// IsFocuse, so a focused control being re-enabled is drawn with the unfocused palette.
        /// </summary>
        void EnableControl(bool onoff)
        {
            if (onoff)
            {
                grdMain.Background = new SolidColorBrush(Color.FromRgb(78, 78, 78));
                bdrShadow.Visibility = System.Windows.Visibility.Visible;
                textBoxAddress1.Foreground  = Brushes.White; 
                textBoxAddress2.Foreground  = Brushes.White;
                textBoxAddress3.Foreground  = Brushes.White;
                textBoxAddress4.Foreground  = Brushes.White;
                textBoxAddress1.IsEnabled   = true; 
                textBoxAddress2.IsEnabled   = true;
                textBoxAddress3.IsEnabled   = true;
                textBoxAddress4.IsEnabled   = true;
                labelDot1.Foreground = Brushes.White;
                labelDot2.Foreground = Brushes.White;
                labelDot3.Foreground = Brushes.White;
            }
            else
            {
                // The disabled look hides the border and greys all text and dots, and IsEnabled
                // false keeps the boxes from taking input or focus.
                grdMain.Background = new SolidColorBrush(Color.FromRgb(65, 65, 65));
                bdrShadow.Visibility = System.Windows.Visibility.Hidden;
                textBoxAddress1.Foreground = new SolidColorBrush(Color.FromRgb(142, 142, 142));
                textBoxAddress2.Foreground = new SolidColorBrush(Color.FromRgb(142, 142, 142));
                textBoxAddress3.Foreground = new SolidColorBrush(Color.FromRgb(142, 142, 142));
                textBoxAddress4.Foreground = new SolidColorBrush(Color.FromRgb(142, 142, 142));
                textBoxAddress1.IsEnabled = false ;
                textBoxAddress2.IsEnabled = false ;
                textBoxAddress3.IsEnabled = false ;
                textBoxAddress4.IsEnabled = false ;
                labelDot1.Foreground = new SolidColorBrush(Color.FromRgb(142, 142, 142));
                labelDot2.Foreground = new SolidColorBrush(Color.FromRgb(142, 142, 142));
                labelDot3.Foreground = new SolidColorBrush(Color.FromRgb(142, 142, 142));

            }
        }

        /// <summary>
        /// Box 1 has no left neighbour, so Left, Back and Delete keep their normal editing
        /// behaviour; Shift+Tab wraps to box 4.
        /// </summary>
        private void textBoxAddress1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            { 
                // Tab is handled here so focus cycles among the four boxes and the whole segment
                // is selected for overwriting, instead of moving to the next control in the
                // window.
                case Key.Tab:
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        Keyboard.Focus(textBoxAddress4);
                        textBoxAddress4.SelectAll();
                    }
                    else {
                        Keyboard.Focus(textBoxAddress2);
                        textBoxAddress2.SelectAll();
                    }
                    e.Handled = true;
                    break;

                // Moves to the next box only when the caret is already at the end of the text;
                // otherwise Right moves within the box as usual.
                case Key.Right:
                    if (textBoxAddress1.SelectionStart == textBoxAddress1.Text.Length)
                    {
                        Keyboard.Focus(textBoxAddress2);
                        textBoxAddress2.Select(0, 0);
                        e.Handled = true;
                    }
                    break;

                // Listed cases break without setting Handled, so the text box performs its normal
                // editing action.
                case Key.Back:
                case Key.Left:
                case Key.Delete:
                    break;
                // Up shares the default path. A key passes only if its Key value is in 34–43 or
                // 74–83 and no modifier is held; every other key, including those in range with
                // Shift or Ctrl, is marked handled and so dropped.
                case Key.Up:
                default:
                    if (( 34 <= (int)e.Key && (int)e.Key <= 43) || ( 74 <= (int)e.Key && (int)e.Key <= 83))   {
                        if ((int)Keyboard.Modifiers == 0x00) {
                            return ;
                        }
                    }
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Auto-advance: once the caret sits at MaxLength, for example after typing the third
        /// character when MaxLength is 3, focus moves to box 2 with the caret at its start.
        /// </summary>
        private void textBoxAddress1_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (textBoxAddress1.SelectionStart == textBoxAddress1.MaxLength)
            {
                Keyboard.Focus(textBoxAddress2);
                textBoxAddress2.Select(0, 0);
            }

        }

        /// <summary>
        /// Same key scheme as box 1, plus Left and Backspace at position 0 step back into box 1 at
        /// index 3.
        /// </summary>
        private void textBoxAddress2_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Tab:
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        Keyboard.Focus(textBoxAddress1);
                        textBoxAddress1.SelectAll();
                    }
                    else
                    {
                        Keyboard.Focus(textBoxAddress3);
                        textBoxAddress3.SelectAll();
                    }
                    e.Handled = true;
                    break;
                // Left is consumed only when it crosses into box 1; inside the text it moves the
                // caret normally.
                case Key.Left:
                    if (textBoxAddress2.SelectionStart == 0)
                    {
                        Keyboard.Focus(textBoxAddress1);
                        textBoxAddress1.Select(3, 0);
                        e.Handled = true;
                    }
                    break;
                case Key.Right:
                    if (textBoxAddress2.SelectionStart == textBoxAddress2.Text.Length)
                    {
                        Keyboard.Focus(textBoxAddress3);
                        textBoxAddress3.Select(0, 0);
                        e.Handled = true;
                    }
                    break;
                // Handled is not set here, so after focus moves to box 1 the key event is still
                // left unhandled.
                case Key.Back:
                    if (textBoxAddress2.SelectionStart == 0)
                    {
                        Keyboard.Focus(textBoxAddress1);
                        textBoxAddress1.Select(3, 0);
                    }
                    break;

                case Key.Delete:
                    break;
                case Key.Up:
                default:
                    if ((34 <= (int)e.Key && (int)e.Key <= 43) || (74 <= (int)e.Key && (int)e.Key <= 83))
                    {
                        if ((int)Keyboard.Modifiers == 0x00)
                        {
                            return;
                        }
                    }
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Advances to box 3 under the same MaxLength rule as box 1.
        /// </summary>
        private void textBoxAddress2_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (textBoxAddress2.SelectionStart == textBoxAddress2.MaxLength)
            {
                Keyboard.Focus(textBoxAddress3);
                textBoxAddress3.Select(0, 0);
            }
        }

        /// <summary>
        /// Mirrors box 2's handling, with neighbours box 2 on the left and box 4 on the right.
        /// </summary>
        private void textBoxAddress3_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Tab:
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        Keyboard.Focus(textBoxAddress2);
                        textBoxAddress2.SelectAll();
                    }
                    else
                    {
                        Keyboard.Focus(textBoxAddress4);
                        textBoxAddress4.SelectAll();
                    }
                    e.Handled = true;
                    break;

                case Key.Left:
                    if (textBoxAddress3.SelectionStart == 0)
                    {
                        Keyboard.Focus(textBoxAddress2);
                        textBoxAddress2.Select(3, 0);
                        e.Handled = true;
                    }
                    break;
                case Key.Right:
                    if (textBoxAddress3.SelectionStart == textBoxAddress3.Text.Length)
                    {
                        Keyboard.Focus(textBoxAddress4);
                        textBoxAddress4.Select(0, 0);
                        e.Handled = true;
                    }
                    break;
                case Key.Back:
                    if (textBoxAddress3.SelectionStart == 0)
                    {
                        Keyboard.Focus(textBoxAddress2);
                        textBoxAddress2.Select(3, 0);
                    }
                    break;
                case Key.Delete:
                    break;
                case Key.Up:
                default:
                    if ((34 <= (int)e.Key && (int)e.Key <= 43) || (74 <= (int)e.Key && (int)e.Key <= 83))
                    {
                        if ((int)Keyboard.Modifiers == 0x00)
                        {
                            return;
                        }
                    }
                    e.Handled = true;
                    break;
            }
        }


        /// <summary>
        /// Advances to box 4 under the same MaxLength rule; box 4 has no auto-advance handler here,
        /// so typing stops there.
        /// </summary>
        private void textBoxAddress3_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (textBoxAddress3.SelectionStart == textBoxAddress3.MaxLength)
            {
                Keyboard.Focus(textBoxAddress4);
                textBoxAddress4.Select(0,0);
            }
        }

        /// <summary>
        /// As the last box, Tab wraps forward to box 1, so with the Tab handling in the other boxes
        /// focus cycles inside the control rather than leaving it by Tab.
        /// </summary>
        private void textBoxAddress4_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Tab:
                    if (Keyboard.Modifiers == ModifierKeys.Shift)
                    {
                        Keyboard.Focus(textBoxAddress3);
                        textBoxAddress3.SelectAll();
                    }
                    else
                    {
                        Keyboard.Focus(textBoxAddress1);
                        textBoxAddress1.SelectAll();
                    }
                    e.Handled = true;
                    break;

                // Unlike the other boxes, stepping left selects from index 3 with a length equal
                // to box 3's text length instead of placing a bare caret.
                case Key.Left:
                    if (textBoxAddress4.SelectionStart == 0)
                    {
                        Keyboard.Focus(textBoxAddress3);
                        textBoxAddress3.Select(3, textBoxAddress3.Text.Length);
                        e.Handled = true;
                    }
                    break;


                case Key.Back:
                    if (textBoxAddress4.SelectionStart == 0)
                    {
                        Keyboard.Focus(textBoxAddress3);
                        textBoxAddress3.Select(3, 0);
                    }
                    break;


                // Box 4 has no right neighbour, so Right is left to the text box's normal caret
                // movement.
                case Key.Right:
                case Key.Delete:
                    break;
                case Key.Up:
                default:
                    if ((34 <= (int)e.Key && (int)e.Key <= 43) || (74 <= (int)e.Key && (int)e.Key <= 83))
                    {
                        if ((int)Keyboard.Modifiers == 0x00)
                        {
                            return;
                        }
                    }
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Hover shading applies only when enabled and not focused, so it never overrides the
        /// disabled or focused palette.
        /// </summary>
        private void grdMain_MouseEnter(object sender, MouseEventArgs e)
        {
            if (Enable)
            {
                if (!IsFocuse) {
                    grdMain.Background = new SolidColorBrush(Color.FromRgb(110, 110, 110));
                }
            }
        }

        /// <summary>
        /// Restores the enabled, unfocused background under the same conditions that allowed the
        /// hover color.
        /// </summary>
        private void grdMain_MouseLeave(object sender, MouseEventArgs e)
        {
            if (Enable)
            {
                if (!IsFocuse) {
                    grdMain.Background = new SolidColorBrush(Color.FromRgb(78, 78, 78));
                }
            }

        }

        /// <summary>
        /// Any of the boxes that is about to get focus turns the highlight on; moving between boxes
        /// keeps it on.
        /// </summary>
        private void TextBox_PreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            IsFocuse = true;
        }

        /// <summary>
        /// The highlight is cleared only when focus is moving somewhere other than the four boxes,
        /// which avoids clearing it while focus moves between boxes inside the control.
        /// </summary>
        private void TextBox_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus != textBoxAddress1 &&
                e.NewFocus != textBoxAddress2 &&
                e.NewFocus != textBoxAddress3 &&
                e.NewFocus != textBoxAddress4)
            {
                IsFocuse = false;
            }

        }
    }
}
