/*
 * Edits the application's remote-control preferences through a modal dialog. The caller writes the
 * current settings into the public properties before showing it and reads them back after a true
 * result. Every property maps straight onto a check box, radio button, step control or IP-address
 * control, and an indeterminate (null) check state reads as false. The constructor builds the
 * call-sound choices from the App's sound list. The OK button rejects an invalid interface IP
 * unless "all interfaces" is checked.
 */
using System;
using System.Linq;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using Telririx.RcpCommon.RcpResources;
using Telririx.RcpControls.RcpWindows;

namespace Telririx.PcRcp
{
    public partial class RcpPropertyWindow : Window
    {
        public bool SendActiveOff
        {
            get
            {
                if (cbActive.IsChecked == null)
                {
                    return false;
                }
                else
                {
                    return (bool)cbActive.IsChecked;
                }
            }
            set
            {
                cbActive.IsChecked = value;
            }
        }

        /// <summary>
        /// Returns Down only when the down radio button is checked, and Click in every other case,
        /// including null. The setter ignores values other than Click and Down, leaving the radio
        /// buttons as they were.
        /// </summary>
        public App.ButtonExecType ButtonTrigger
        {
            get
            {
                if (rdoButtonDown.IsChecked == null)
                {
                    return App.ButtonExecType.Click;
                }
                else
                {
                    return (bool)rdoButtonDown.IsChecked ? App.ButtonExecType.Down : App.ButtonExecType.Click;
                }
            }
            set
            {
                switch (value)
                {
                    case App.ButtonExecType.Click:
                        rdoButtonClick.IsChecked = true;
                        break;
                    case App.ButtonExecType.Down:
                        rdoButtonDown.IsChecked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        public bool CallSoundOn
        {
            get
            {
                if (cbCallSoundOn.IsChecked == null)
                {
                    return false;
                }
                else
                {
                    return (bool)cbCallSoundOn.IsChecked;
                }
            }
            set
            {
                cbCallSoundOn.IsChecked = value;
            }
        }

        /// <summary>
        /// The selection is stored as text in the step button and parsed back, so it is the 1-based
        /// number from the labels built in the constructor. Content that is not an integer makes
        /// the getter throw.
        /// </summary>
        public int CallSoundSelect
        {
            get
            {
                return int.Parse(stepCallSound.ButtonContent.ToString());
            }
            set
            {
                stepCallSound.ButtonContent = value.ToString();
            }
        }

        public bool StandardDialogShowing
        {
            get
            {
                if (cbStandardDialogShow.IsChecked == null)
                {
                    return false;
                }
                else
                {
                    return (bool)cbStandardDialogShow.IsChecked;
                }
            }
            set
            {
                cbStandardDialogShow.IsChecked = value;
            }
        }

        public bool AutoSetupDialogShowing
        {
            get
            {
                if (cbAutoSetupDialogShow.IsChecked == null)
                {
                    return false;
                }
                else
                {
                    return (bool)cbAutoSetupDialogShow.IsChecked;
                }
            }
            set
            {
                cbAutoSetupDialogShow.IsChecked = value;
            }
        }

        /// <summary>
        /// True means the SD radio button is checked. Setting false checks the HD radio button
        /// instead of clearing SD.
        /// </summary>
        public bool SDDetailControl
        {
            get
            {
                if (rdoButtonSd.IsChecked == null)
                {
                    return false;
                }
                else
                {
                    return (bool)rdoButtonSd.IsChecked;
                }
            }
            set
            {
                if (value)
                {
                    rdoButtonSd.IsChecked = true;
                }
                else
                {
                    rdoButtonHd.IsChecked = true;
                }    
            }
        }

        /// <summary>
        /// App.CallSoundList must be populated before this window is constructed.
        /// </summary>
        public RcpPropertyWindow()
        {
            InitializeComponent();
            
            App app = (App)(Application.Current);

            // 呼び出し音リストの初期化
            stepCallSound.Enable = true;
            // One step entry is created per call sound, numbered from 1. For example, three sounds
            // give labels "1", "2", "3" with values 1 to 3. The byte cast wraps once the list
            // exceeds 255 entries.
            stepCallSound.StepDataArray = new RcpCommon.RcpConverter.StepData[app.CallSoundList.Count()];
            for (int i = 0; i < app.CallSoundList.Count(); i++)
            {
                RcpCommon.RcpConverter.StepData stepdata = new RcpCommon.RcpConverter.StepData();
                stepdata.m_label = (i + 1).ToString();
                stepdata.m_value = (byte)(i + 1);
                stepCallSound.StepDataArray[i] = stepdata;
            }

            EnableControl();
        }

        /// <summary>
        /// Checking "all interfaces" disables the specific-IP input and its label. The same rule is
        /// applied on user clicks in cbInterfaceAddAll_Click.
        /// </summary>
        public bool InterfaceAddressAll
        {
            get
            {
                if (cbInterfaceAddAll.IsChecked == null)
                {
                    return false;
                }
                else
                {
                    return (bool)cbInterfaceAddAll.IsChecked;
                }
            }
            set
            {
                cbInterfaceAddAll.IsChecked = value;
                InterfaceAddIPControl.Enable = !value;
                lblInterfaceAddIp.IsEnabled = !value;
            }
        }

        public string InterfaceAddressIp
        {
            get
            {
                return InterfaceAddIPControl.Ip;
            }
            set
            {
                InterfaceAddIPControl.Ip = value;
            }
        }

        // --------------------------------------------------------------
        #region private メソッド

        // RCP画面更新
        private void EnableControl()
        {
        }

        /// <summary>
        /// Validates the four octets of an IPv4 address control. An octet that is empty or fails to
        /// parse stays at -1, which fails the range check below.
        /// </summary>
        private bool CheckIp(RcpControls.Items.RcpIPAddressControl ctrl)
        {
            int ip1 = -1;
            int ip2 = -1;
            int ip3 = -1;
            int ip4 = -1;

            try { if (!string.IsNullOrEmpty(ctrl.Ip1)) { ip1 = int.Parse(ctrl.Ip1); } }
            catch { ip1 = -1; }
            try { if (!string.IsNullOrEmpty(ctrl.Ip2)) { ip2 = int.Parse(ctrl.Ip2); } }
            catch { ip2 = -1; }
            try { if (!string.IsNullOrEmpty(ctrl.Ip3)) { ip3 = int.Parse(ctrl.Ip3); } }
            catch { ip3 = -1; }
            try { if (!string.IsNullOrEmpty(ctrl.Ip4)) { ip4 = int.Parse(ctrl.Ip4); } }
            catch { ip4 = -1; }

            // Any empty octet fails immediately, even if the others are valid.
            if (string.IsNullOrEmpty(ctrl.Ip1) || string.IsNullOrEmpty(ctrl.Ip2) || string.IsNullOrEmpty(ctrl.Ip3) || string.IsNullOrEmpty(ctrl.Ip4))
            {
                return false;
            }

            if (ip1 < 1 || ip1 > 223 || ip2 < 0 || ip2 > 255 || ip3 < 0 || ip3 > 255 || ip4 < 0 || ip4 > 255)
            {
                return false;
            }

            // 1ケタの0は0表示
            ctrl.Ip = ip1 + "." + ip2 + "." + ip3 + "." + ip4;
            return true;
        }

        #endregion

        // --------------------------------------------------------------
        #region RCP操作

        // マスタ
        private void MasterClient_Checked(object sender, RoutedEventArgs e)
        {
            EnableControl();
        }

        /// <summary>
        /// Stores the picked value as the button text, which is what CallSoundSelect parses.
        /// </summary>
        private void stepCallSound_ChangeStep(RcpControls.Items.RcpStepItemControl sender, byte value)
        {
            stepCallSound.ButtonContent = value.ToString();
        }

        /// <summary>
        /// The step control receives 3 for every item and 19 (3 with 16 added) for the item
        /// matching the current selection.
        /// </summary>
        private byte stepCallSound_CheckItem(RcpControls.Items.RcpStepItemControl sender, byte value)
        {
            byte res = 3;
            if (CallSoundSelect == value)
            {
                res |= 16;
            }
            return res;
        }

        private void btnCallSoundTest_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            App app = (App)(Application.Current);
            // The selection is 1-based, so 1 is subtracted to index the sound list. The sound
            // plays on channel 1 while the button is held down.
            app.PlaySound(1, app.CallSoundList[CallSoundSelect - 1]);
        }

        private void btnCallSoundTest_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            App app = (App)(Application.Current);
            // Releasing the button stops the same channel 1 started on press.
            app.StopSound(1);
        }

        private void cbInterfaceAddAll_Click(object sender, RoutedEventArgs e)
        {
            InterfaceAddIPControl.Enable = !InterfaceAddressAll;
            lblInterfaceAddIp.IsEnabled = !InterfaceAddressAll;
        }

        /// <summary>
        /// Message strings come from application resources and must exist there. An invalid IP
        /// shows an error and returns without setting DialogResult, so the dialog stays open for
        /// correction.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            string _caption = (string)Application.Current.FindResource("ErrorCaption");
            string _message_001 = (string)Application.Current.FindResource("InterfaceIpErrorMessage");
            if (InterfaceAddressAll == false)
            {
                if (CheckIp(InterfaceAddIPControl) == false)
                {
                    RcpMessageBoxBlackWindow.Show(_message_001, _caption, MessageBoxButton.OK);
                    return;
                }
            }
            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        #endregion
    }
}
