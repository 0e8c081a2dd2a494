/*
 * Replaces the standard message box with a custom window holding up to three buttons. The static
 * ShowV method creates the window, fills in the message and caption, and lays out and labels the
 * buttons for the requested MessageBoxButton style. It then shows the window modally. Each click
 * handler records which physical button was pressed before setting DialogResult. ShowV reads that
 * record after ShowDialog returns and maps left, center or right back to a MessageBoxResult that
 * depends on the style.
 */
using System;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;

namespace Telririx.RcpControls.RcpWindows
{
    public partial class RcpMessageBoxBlackWindow : Window
    {
        /// <summary>
        /// Records the physical position of the button that closed the window, independent of its
        /// caption.
        /// </summary>
        private enum ButtonId
        {
            ButtonLeft,
            ButtonCenter,
            ButtonRight
        }

        private string MessageText
        {
            set
            {
                tbkMessage.Text = value;
            }
        }

        private string Caption
        {
            set
            {
                Title = value;
            }
        }

        public string LeftButtonContent
        {
            set
            {
                btnLeft.Content = value;
            }
        }

        public string CenterButtonContent
        {
            set
            {
                btnCenter.Content = value;
            }
        }

        public string RightButtonContent
        {
            set
            {
                btnRight.Content = value;
            }
        }

        /// <summary>
        /// Written by the click handlers just before DialogResult closes the window. It is only
        /// meaningful when ShowDialog returned true.
        /// </summary>
        private ButtonId MbResult
        {
            get;
            set;
        }

        public RcpMessageBoxBlackWindow()
        {
            InitializeComponent();
        }

        // --------------------------------------------------------------
        #region private メソッド

        private void btnLeft_Click(object sender, RoutedEventArgs e)
        {
            MbResult = ButtonId.ButtonLeft;
            DialogResult = true;
        }

        private void btnCenter_Click(object sender, RoutedEventArgs e)
        {
            MbResult = ButtonId.ButtonCenter;
            DialogResult = true;
        }

        private void btnRight_Click(object sender, RoutedEventArgs e)
        {
            MbResult = ButtonId.ButtonRight;
            DialogResult = true;
        }

        #endregion

        /// <summary>
        /// Passes null captions so every button falls back to its default text.
        /// </summary>
        public static MessageBoxResult Show(string message, string caption = "", MessageBoxButton button = MessageBoxButton.OK)
        {
            return ShowV(message, caption, null, null, null, button);
        }

        public static MessageBoxResult ShowV(string message, string caption = "", string leftButtonContent = "",
            string centerButtonContent = "", string rightButtonContent = "", MessageBoxButton button = MessageBoxButton.OK)
        {
            MessageBoxResult mr = MessageBoxResult.None;
        
            RcpMessageBoxBlackWindow w = new RcpMessageBoxBlackWindow();
            // Literal backslash-n sequences become real line breaks, so message text taken from
            // resources can contain multiple lines.
            w.MessageText = message.Replace("\\n", "\n");
            w.Caption = caption;
            try
            {
                // When assigning the main window as owner throws, the catch shows the dialog in
                // the taskbar instead, so it can still be found.
                w.Owner = Application.Current.MainWindow;
                w.ShowInTaskbar = false;
            }
            catch
            {
                w.ShowInTaskbar = true;
            }

            w.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // Unrecognised styles share the OK layout through the default label. Buttons fill from
            // the left: center and right are collapsed when unused.
            switch (button)
            {
                case MessageBoxButton.OK:
                default:
                    if (!string.IsNullOrEmpty(leftButtonContent))
                    {
                        w.LeftButtonContent = leftButtonContent;
                    }
                    else
                    {
                        w.LeftButtonContent = "OK";
                    }
                    // IsDefault lets Enter press the left button. No cancel button is set here, so
                    // Esc does nothing.
                    w.btnLeft.IsDefault = true;

                    w.btnCenter.Visibility = Visibility.Collapsed;
                    w.btnRight.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.OKCancel:
                    if (!string.IsNullOrEmpty(leftButtonContent))
                    {
                        w.LeftButtonContent = leftButtonContent;
                    }
                    else
                    {
                        w.LeftButtonContent = "OK";
                    }
                    if (!string.IsNullOrEmpty(centerButtonContent))
                    {
                        w.CenterButtonContent = centerButtonContent;
                    }
                    else
                    {
                        w.CenterButtonContent = "Cancel";
                    }
                    w.btnLeft.IsDefault = true;
                    // IsCancel makes Esc close the window with a false result, which becomes
                    // Cancel below.
                    w.btnCenter.IsCancel = true;
                    w.btnRight.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.YesNo:
                    if (!string.IsNullOrEmpty(leftButtonContent))
                    {
                        w.LeftButtonContent = leftButtonContent;
                    }
                    else
                    {
                        w.LeftButtonContent = "Yes";
                    }
                    if (!string.IsNullOrEmpty(centerButtonContent))
                    {
                        w.CenterButtonContent = centerButtonContent;
                    }
                    else
                    {
                        w.CenterButtonContent = "No";
                    }
                    w.btnLeft.IsDefault = true;
                    w.btnCenter.IsCancel = true;
                    w.btnRight.Visibility = Visibility.Collapsed;
                    break;
                case MessageBoxButton.YesNoCancel:
                    if (!string.IsNullOrEmpty(leftButtonContent))
                    {
                        w.LeftButtonContent = leftButtonContent;
                    }
                    else
                    {
                        w.LeftButtonContent = "Yes";
                    }
                    if (!string.IsNullOrEmpty(centerButtonContent))
                    {
                        w.CenterButtonContent = centerButtonContent;
                    }
                    else
                    {
                        w.CenterButtonContent = "No";
                    }
                    if (!string.IsNullOrEmpty(rightButtonContent))
                    {
                        w.RightButtonContent = rightButtonContent;
                    }
                    else
                    {
                        w.RightButtonContent = "Cancel";
                    }
                    w.btnLeft.IsDefault = true;
                    // With three buttons, the right one is the cancel button, and the center one
                    // is the plain No.
                    w.btnRight.IsCancel = true;
                    break;
            }

            // Maps the pressed position to a result per style. For example, under YesNoCancel the
            // center gives No and the right gives Cancel, while under OKCancel the center gives
            // Cancel.
            if (w.ShowDialog() == true)
            {
                switch (w.MbResult)
                {
                    case ButtonId.ButtonLeft:
                        // MessageBoxButton毎で左ボタンの戻り値を決める
                        switch (button)
                        {
                            case MessageBoxButton.OK: mr = MessageBoxResult.OK; break;
                            case MessageBoxButton.OKCancel: mr = MessageBoxResult.OK; break;
                            case MessageBoxButton.YesNo: mr = MessageBoxResult.Yes; break;
                            case MessageBoxButton.YesNoCancel: mr = MessageBoxResult.Yes; break;
                            default: mr = MessageBoxResult.None; break;
                        }
                        break;

                    // 中央、右は左端詰めなので
                    // 中央はIDの1
                    // 右はIDの2

                    case ButtonId.ButtonCenter:
                        // MessageBoxButton毎で中央ボタンの戻り値を決める
                        switch (button)
                        {
                            // Entries yielding None belong to positions that the layout collapses
                            // for that style.
                            case MessageBoxButton.OK: mr = MessageBoxResult.None; break;
                            case MessageBoxButton.OKCancel: mr = MessageBoxResult.Cancel; break;
                            case MessageBoxButton.YesNo: mr = MessageBoxResult.No; break;
                            case MessageBoxButton.YesNoCancel: mr = MessageBoxResult.No; break;
                            default: mr = MessageBoxResult.None; break;
                        }
                        break;
                    case ButtonId.ButtonRight:
                        // MessageBoxButton毎で右ボタンの戻り値を決める
                        switch (button)
                        {
                            case MessageBoxButton.OK: mr = MessageBoxResult.None; break;
                            case MessageBoxButton.OKCancel: mr = MessageBoxResult.None; break;
                            case MessageBoxButton.YesNo: mr = MessageBoxResult.None; break;
                            case MessageBoxButton.YesNoCancel: mr = MessageBoxResult.Cancel; break;
                            default: mr = MessageBoxResult.None; break;
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Any close without a button click, such as Esc or the title-bar close button,
                // yields Cancel, even for an OK-only box.
                mr = MessageBoxResult.Cancel;
            }
            w = null;
            return mr;
        }
    }
}
