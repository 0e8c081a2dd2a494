/*
 * Modal yes/no style prompt with a message, an optional check box and two captioned buttons. The
 * caller sets the texts and the check state, shows the dialog, then reads CheckBoxIsChecked
 * afterwards. A null (indeterminate) check state reads as false.
 */
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;

namespace Telririx.RcpControls.RcpWindows
{
    public partial class RcpCheckWindow : Window
    {
        public string MessageText
        {
            set
            {
                tbkMessage.Text = value;
            }
        }

        public string CheckBoxMessage
        {
            set
            {
                cbCheck.Content = value;
            }
        }

        public bool CheckBoxIsChecked
        {
            get
            {
                if (cbCheck.IsChecked == null)
                {
                    return false;
                }
                else
                {
                    return (bool)cbCheck.IsChecked;
                }
            }
            set
            {
                cbCheck.IsChecked = value;
            }
        }

        public string LeftButtonContent
        {
            set
            {
                btnLeft.Content = value;
            }
        }

        public string RightButtonContent
        {
            set
            {
                btnRight.Content = value;
            }
        }

        public RcpCheckWindow()
        {
            InitializeComponent();
        }

        // --------------------------------------------------------------
        #region private メソッド

        private void btnLeft_Click(object sender, RoutedEventArgs e)
        {
            // A true result closes a dialog opened with ShowDialog, and that value is what
            // ShowDialog returns to the caller.
            DialogResult = true;
        }

        #endregion

    }
}
