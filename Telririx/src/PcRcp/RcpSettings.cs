/*
 * Each property reads and writes one user-scoped entry through the ApplicationSettingsBase
 * indexer. The indexer key is the property's own name, which is the name the base class gives the
 * setting, so renaming one without the other makes the indexer throw
 * SettingsPropertyNotFoundException. The getter unboxes the stored object to the declared type,
 * and the setter boxes the new value. Each DefaultSettingValue is text that the settings system
 * converts to the property type when nothing is stored, so an enum default must be the name of one
 * of its members. The entries fall into connection, camera, window and option groups.
 */
using System.Configuration;
using System.Windows;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.PcRcp
{
    /// <summary>
    /// The program's saved settings. .NET keeps them in the user's user.config; a value missing
    /// there takes the default written here. App reads them at start and saves them on exit.
    /// </summary>
    internal sealed class RcpSettings : ApplicationSettingsBase
    {
        // --------------------------------------------------------------
        #region 接続設定

        [UserScopedSetting, DefaultSettingValue("0")]
        public uint SerialNo
        {
            // The direct cast unboxes, which works because the stored object already has the
            // property type uint; casting it to int instead would throw InvalidCastException.
            get { return (uint)this["SerialNo"]; }
            set { this["SerialNo"] = value; }
        }

        /// <summary>
        /// The default text becomes a CnsConnectionSetting by name, so it must stay the exact name
        /// of one of that enum's members.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("CNS_MCS")]
        public CnsConnectionSetting CnsMode
        {
            get { return (CnsConnectionSetting)this["CnsMode"]; }
            set { this["CnsMode"] = value; }
        }

        /// <summary>
        /// ConMode and McMode have the same CnsConnectionSetting type as CnsMode but keep separate
        /// entries and separate defaults.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("CNS_PASSIVE")]
        public CnsConnectionSetting ConMode
        {
            get { return (CnsConnectionSetting)this["ConMode"]; }
            set { this["ConMode"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("CNS_MASTER")]
        public CnsConnectionSetting McMode
        {
            get { return (CnsConnectionSetting)this["McMode"]; }
            set { this["McMode"] = value; }
        }

        /// <summary>
        /// Addresses are kept as plain strings, and nothing here checks that they parse as IP
        /// addresses.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("127.0.0.1")]
        public string TargetIp
        {
            get { return (string)this["TargetIp"]; }
            set { this["TargetIp"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("127.0.0.1")]
        public string MasterIp
        {
            get { return (string)this["MasterIp"]; }
            set { this["MasterIp"] = value; }
        }

        /// <summary>
        /// The setter stores any int as given; no range is enforced here.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public int MsuNo
        {
            get { return (int)this["MsuNo"]; }
            set { this["MsuNo"] = value; }
        }

        /// <summary>
        /// Nothing here keeps RcpCameraNo within 1..CameraCount when this value is lowered.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("4")]
        public int CameraCount
        {
            get { return (int)this["CameraCount"]; }
            set { this["CameraCount"] = value; }
        }

        /// <summary>
        /// True listens on every interface; false uses ReserveInterfaceAddressIp.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ReserveInterfaceAddressAll
        {
            get { return (bool)this["ReserveInterfaceAddressAll"]; }
            set { this["ReserveInterfaceAddressAll"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("127.0.0.1")]
        public string ReserveInterfaceAddressIp
        {
            get { return (string)this["ReserveInterfaceAddressIp"]; }
            set { this["ReserveInterfaceAddressIp"] = value; }
        }

        #endregion

        // --------------------------------------------------------------
        #region カメラ

        /// <summary>
        /// 0 is no camera (CCP); otherwise 1..CameraCount.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int RcpCameraNo
        {
            // The setter accepts any int, including values outside 0 and 1..CameraCount.
            get { return (int)this["RcpCameraNo"]; }
            set { this["RcpCameraNo"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Active
        {
            get { return (bool)this["Active"]; }
            set { this["Active"] = value; }
        }

        #endregion

        // --------------------------------------------------------------
        #region ウインドウ

        [UserScopedSetting, DefaultSettingValue("0")]
        public int MainTabSelectIndex
        {
            get { return (int)this["MainTabSelectIndex"]; }
            set { this["MainTabSelectIndex"] = value; }
        }

        /// <summary>
        /// The default 1.0 means unscaled. No range is enforced, so a stored 0 or negative value
        /// reaches the reader unchanged.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1.0")]
        public double WindowScale
        {
            get { return (double)this["WindowScale"]; }
            set { this["WindowScale"] = value; }
        }

        /// <summary>
        /// The type is the System.Windows enum, and the default names its Normal member. The
        /// property may share the enum's name, which C# allows inside the class.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Normal")]
        public WindowState WindowState
        {
            get { return (WindowState)this["WindowState"]; }
            set { this["WindowState"] = value; }
        }

        /// <summary>
        /// Position and size are whole numbers, and the defaults place a 1024 by 768 window at 0,0.
        /// Nothing here checks that a saved position still lies on a screen.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int WindowPosX
        {
            get { return (int)this["WindowPosX"]; }
            set { this["WindowPosX"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("0")]
        public int WindowPosY
        {
            get { return (int)this["WindowPosY"]; }
            set { this["WindowPosY"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1024")]
        public int WindowSizeW
        {
            get { return (int)this["WindowSizeW"]; }
            set { this["WindowSizeW"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("768")]
        public int WindowSizeH
        {
            get { return (int)this["WindowSizeH"]; }
            set { this["WindowSizeH"] = value; }
        }

        #endregion

        // --------------------------------------------------------------
        #region オプション

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SendActiveOff
        {
            get { return (bool)this["SendActiveOff"]; }
            set { this["SendActiveOff"] = value; }
        }

        /// <summary>
        /// App.ButtonExecType is nested in App, and the default text must name one of its members,
        /// here Click.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Click")]
        public App.ButtonExecType ButtonTrigger
        {
            get { return (App.ButtonExecType)this["ButtonTrigger"]; }
            set { this["ButtonTrigger"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool StandardDialogShowing
        {
            get { return (bool)this["StandardDialogShowing"]; }
            set { this["StandardDialogShowing"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AutoSetupDialogShowing
        {
            get { return (bool)this["AutoSetupDialogShowing"]; }
            set { this["AutoSetupDialogShowing"] = value; }
        }

        /// <summary>
        /// True: the control panel's detail works on SD detail; false: on HD detail.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SDDetailControl
        {
            get { return (bool)this["SDDetailControl"]; }
            set { this["SDDetailControl"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool CallSoundOn
        {
            get { return (bool)this["CallSoundOn"]; }
            set { this["CallSoundOn"] = value; }
        }

        /// <summary>
        /// 1-based number of the call sound in App.CallSoundList.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public int CallSoundSelect
        {
            // The value is kept as stored, and nothing here checks it against the length of
            // App.CallSoundList.
            get { return (int)this["CallSoundSelect"]; }
            set { this["CallSoundSelect"] = value; }
        }

        /// <summary>
        /// Only shown in About.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string InstallKey
        {
            get { return (string)this["InstallKey"]; }
            set { this["InstallKey"] = value; }
        }

        #endregion
    }
}
