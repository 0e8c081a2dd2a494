using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Media;
using System.Reflection;
using System.Windows;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpControls.RcpWindows;

namespace Telririx.PcRcp
{
    public partial class App : Application
    {
        /// <summary>
        /// Which of a button's two handlers acts: Down the PreviewMouseLeftButtonDown one, Click
        /// the Click one. Down must stay 0 (blackgamma_header compares the value with 0).
        /// </summary>
        public enum ButtonExecType
        {
            Down = 0,
            Click,
        }

        private RcpSettings m_settings = new RcpSettings();

        // Channel 0: call alert (RcpWindow), channel 1: test button of the options window.
        private SoundPlayer[] m_soundPlayers = new SoundPlayer[] { new SoundPlayer(), new SoundPlayer() };

        // The call sounds shipped in the Sounds folder beside the program.
        private static readonly string[] m_callSoundList = new string[]
        {
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sounds", "Call1.wav"),
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sounds", "Call2.wav"),
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sounds", "Call3.wav"),
        };

        // --------------------------------------------------------------
        #region プロパティ

        public Cnalib Cna { get; private set; }

        /// <summary>
        /// CCP shows one panel numbered 0; the other modes show panels 1..CameraCount.
        /// </summary>
        public CnsConnectionSetting CnsMode { get { return m_settings.CnsMode; } }

        public int CameraCount { get { return m_settings.CameraCount; } }

        public int RcpCameraNo { get { return m_settings.RcpCameraNo; } set { m_settings.RcpCameraNo = value; } }

        /// <summary>
        /// The saved ReservePanelActive of RcpCameraNo.
        /// </summary>
        public bool Active { get { return m_settings.Active; } set { m_settings.Active = value; } }

        public int MainTabSelectIndex { get { return m_settings.MainTabSelectIndex; } set { m_settings.MainTabSelectIndex = value; } }

        public double WindowScale { get { return m_settings.WindowScale; } set { m_settings.WindowScale = value; } }

        public WindowState WindowState { get { return m_settings.WindowState; } set { m_settings.WindowState = value; } }

        public int WindowPosX { get { return m_settings.WindowPosX; } set { m_settings.WindowPosX = value; } }

        public int WindowPosY { get { return m_settings.WindowPosY; } set { m_settings.WindowPosY = value; } }

        public int WindowSizeW { get { return m_settings.WindowSizeW; } set { m_settings.WindowSizeW = value; } }

        public int WindowSizeH { get { return m_settings.WindowSizeH; } set { m_settings.WindowSizeH = value; } }

        /// <summary>
        /// Forwarded to Cna, whose active senders read it.
        /// </summary>
        public bool SendActiveOff
        {
            get { return m_settings.SendActiveOff; }
            set
            {
                m_settings.SendActiveOff = value;
                Cna.SendActiveOff = value;
            }
        }

        public ButtonExecType ButtonTrigger { get { return m_settings.ButtonTrigger; } set { m_settings.ButtonTrigger = value; } }

        public bool StandardDialogShowing { get { return m_settings.StandardDialogShowing; } set { m_settings.StandardDialogShowing = value; } }

        public bool AutoSetupDialogShowing { get { return m_settings.AutoSetupDialogShowing; } set { m_settings.AutoSetupDialogShowing = value; } }

        public bool SDDetailControl { get { return m_settings.SDDetailControl; } set { m_settings.SDDetailControl = value; } }

        public bool CallSoundOn { get { return m_settings.CallSoundOn; } set { m_settings.CallSoundOn = value; } }

        /// <summary>
        /// 1-based: 1 is CallSoundList[0].
        /// </summary>
        public int CallSoundSelect { get { return m_settings.CallSoundSelect; } set { m_settings.CallSoundSelect = value; } }

        public string[] CallSoundList { get { return m_callSoundList; } }

        /// <summary>
        /// A change takes effect at the next start (InitCna reads it).
        /// </summary>
        public bool ReserveInterfaceAddressAll { get { return m_settings.ReserveInterfaceAddressAll; } set { m_settings.ReserveInterfaceAddressAll = value; } }

        public string ReserveInterfaceAddressIp { get { return m_settings.ReserveInterfaceAddressIp; } set { m_settings.ReserveInterfaceAddressIp = value; } }

        /// <summary>
        /// Set before Quit to start the program again once it has ended.
        /// </summary>
        public bool AppRestart { get; set; }

        /// <summary>
        /// The user's display language; the help file is chosen by it.
        /// </summary>
        public CultureInfo SysCulture { get { return CultureInfo.CurrentUICulture; } }

        public string InstallKey { get { return m_settings.InstallKey; } }

        #endregion

        // --------------------------------------------------------------
        #region 起動・終了

        /// <summary>
        /// The resources of App.xaml are loaded before this runs, so the panels' static
        /// initialisers find them.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            Cna = new Cnalib(CameraCount);

            // "All" listens on every interface of this PC.
            string serverIp = ReserveInterfaceAddressAll ? "0.0.0.0" : ReserveInterfaceAddressIp;
            if (!Cna.InitCna(m_settings.SerialNo, CnsMode, m_settings.ConMode, m_settings.McMode,
                             m_settings.TargetIp, m_settings.MasterIp, m_settings.MsuNo, serverIp))
            {
                RcpMessageBoxBlackWindow.Show((string)FindResource("CnaInitErrorMessage"), (string)FindResource("ErrorCaption"), MessageBoxButton.OK);
                Shutdown();
                return;
            }
            Cna.SendActiveOff = SendActiveOff;
            Cna.CnaValueArray[RcpCameraNo].ReservePanelActive = Active;
            Cna.CnaValueArray[RcpCameraNo].ReserveIrisMbActive = Active;

            RcpWindow window = new RcpWindow();
            window.WindowPosX = WindowPosX;
            window.WindowPosY = WindowPosY;
            window.WindowSizeW = WindowSizeW;
            window.WindowSizeH = WindowSizeH;
            window.WindowState = WindowState;
            MainWindow = window;
            window.Show();
        }

        /// <summary>
        /// Ends the program. The end itself is done in OnExit, so that closing the main window
        /// (ShutdownMode is OnMainWindowClose) ends it the same way.
        /// </summary>
        public void Quit()
        {
            Shutdown();
        }

        /// <summary>
        /// Stops the sounds, closes the camera network, saves the settings and, when AppRestart is
        /// set, starts the program again.
        /// </summary>
        protected override void OnExit(ExitEventArgs e)
        {
            StopSound(0);
            StopSound(1);
            Cna.TermCna();
            m_settings.Save();

            if (AppRestart)
            {
                Process.Start(Assembly.GetEntryAssembly().Location);
            }

            base.OnExit(e);
        }

        #endregion

        // --------------------------------------------------------------
        #region サウンド

        /// <summary>
        /// Plays soundFile over and over on the channel until StopSound.
        /// </summary>
        public void PlaySound(int channel, string soundFile)
        {
            m_soundPlayers[channel].SoundLocation = soundFile;
            m_soundPlayers[channel].PlayLooping();
        }

        public void StopSound(int channel)
        {
            m_soundPlayers[channel].Stop();
        }

        #endregion

        // --------------------------------------------------------------
        #region カメラ選択・アクティブ

        /// <summary>
        /// Records the camera the panels select (before its camsel is sent). The camera left
        /// behind loses its sent active state, so it is sent again when that camera comes back.
        /// </summary>
        public void SetCameraNo(int cam_no)
        {
            if (RcpCameraNo != cam_no)
            {
                Cna.CnaValueArray[RcpCameraNo].SentReservePanelActive = false;
                Cna.CnaValueArray[RcpCameraNo].SentReserveIrisMbActive = false;
            }
            RcpCameraNo = cam_no;
        }

        /// <summary>
        /// The Active button: keeps the panel and iris/MB active state of the selected camera
        /// and sends it.
        /// </summary>
        public void SetReserveActive(bool active)
        {
            Cna.CnaValueArray[RcpCameraNo].ReservePanelActive = active;
            Cna.CnaValueArray[RcpCameraNo].ReserveIrisMbActive = active;
            SetActive();
        }

        /// <summary>
        /// Sends the kept active state of the selected camera (Cna sends an off only when
        /// SendActiveOff is set) and marks it sent.
        /// </summary>
        public void SetActive()
        {
            Cna.SendActiveCom(Cna.CnaValueArray[RcpCameraNo].ReservePanelActive);
            Cna.CnaValueArray[RcpCameraNo].SentReservePanelActive = true;
            Cna.CnaValueArray[RcpCameraNo].SentReserveIrisMbActive = true;
        }

        #endregion
    }
}
