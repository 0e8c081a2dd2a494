/*
 * Holds the shared state of Cnalib and exposes it as properties, most of which raise
 * PropertyChanged. The constructor sizes every per-camera array to MAX_CAMERA_NO + 1 so that a
 * camera number indexes it directly, and sizes the panel arrays by DEFAULT_RCPA_MAX_NO + 1. The
 * wrapped-value properties CameraNo, RcpaEnableCamera, RcpaEnablePanel and RcpaAssign copy
 * validity and value from what is assigned, flip m_fource, then notify. The update callback writes
 * received values back through these setters.
 */
using System.ComponentModel;

namespace Telririx.Common.CnaClassLibrary
{
    public partial class Cnalib : INotifyPropertyChanged
    {
        /// <summary>
        /// カメラ番号の上限。CnaValueArray は 0..MAX_CAMERA_NO を持ち、0 はカメラ無し（CCP）。
        /// </summary>
        public const int MAX_CAMERA_NO = 96;

        //接続設定
        private CnsConnectionSetting m_cns_mode;
        private CnsConnectionSetting m_mc_mode;
        private string m_target_ip;
        private string m_master_ip;
        private int m_msu_no;

        //キャプチャデータ（アドレス 0..255）
        private CaptData[] m_chu_sw_data = new CaptData[256];
        private CaptData[] m_chu_an_data = new CaptData[256];
        private CaptData[] m_chu_an_ext_data = new CaptData[256];
        private CaptData[] m_chu_an_trim_data = new CaptData[256];
        private CaptData[] m_ccu_sw_data = new CaptData[256];
        private CaptData[] m_ccu_an_data = new CaptData[256];
        private CaptData[] m_ccu_an_ext_data = new CaptData[256];
        private CaptData[] m_ccu_an_trim_data = new CaptData[256];
        private CaptData[] m_cnu_sw_data = new CaptData[256];
        private CaptData[] m_cnu_an_data = new CaptData[256];

        private CnaIntValue m_cameraNo;
        private double m_zoomScale = 1.0;
        private CnaBoolArrayValue m_rcpa_enable_camera;
        private CnaBoolArrayValue m_rcpa_enable_panel;
        private CnaByteArrayValue m_rcpa_assign;

        /// <summary>
        /// CnaValue creates DispatcherTimers, so this is called on the UI thread.
        /// </summary>
        public Cnalib(int camera_count)
        {
            m_cameraCount = camera_count;
            // -1 marks that no camera is selected; m_valid is left at its default, so the value
            // also starts out invalid.
            m_cameraNo.m_value = -1;

            // 97 entries cover camera numbers 0..96, so CnaValueArray[cameraNo] needs no offset,
            // and entry 0 is allocated as well.
            m_cnaValueArray = new CnaValue[MAX_CAMERA_NO + 1];
            for (int i = 0; i < m_cnaValueArray.Length; i++)
            {
                m_cnaValueArray[i] = new CnaValue(this);
            }

            m_rcpa_enable_camera.m_value = new bool[MAX_CAMERA_NO + 1];
            m_rcpa_enable_panel.m_value = new bool[DEFAULT_RCPA_MAX_NO + 1];
            // Each panel keeps one camera number, indexed by the same panel number as
            // RcpaEnablePanel.
            m_rcpa_assign.m_value = new byte[DEFAULT_RCPA_MAX_NO + 1];
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyChanged(string property)
        {
            // A null event means there are no subscribers, and the check keeps a null delegate
            // from being invoked.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        public CnaValue[] CnaValueArray
        {
            get { return m_cnaValueArray; }
        }

        /// <summary>
        /// 選択中のカメラ番号。未選択は -1（無効）。
        /// </summary>
        public CnaIntValue CameraNo
        {
            get { return m_cameraNo; }
            set
            {
                m_cameraNo.m_valid = value.m_valid;
                // Flipping m_fource makes every assignment differ from the previously stored
                // value, even when validity and value repeat.
                m_cameraNo.m_fource = !m_cameraNo.m_fource;
                m_cameraNo.m_value = value.m_value;
                NotifyChanged("CameraNo");
            }
        }

        public int CameraCount
        {
            get { return m_cameraCount; }
        }

        public bool AllOn
        {
            get { return m_all_on; }
            set
            {
                m_all_on = value;
                NotifyChanged("AllOn");
            }
        }

        public bool ShutterAngleOn
        {
            get { return m_shutter_angle_on; }
            set
            {
                m_shutter_angle_on = value;
                NotifyChanged("ShutterAngleOn");
            }
        }

        public bool SendActiveOff
        {
            get { return m_send_active_off; }
            // Unlike the neighbouring flags, this setter raises no PropertyChanged.
            set { m_send_active_off = value; }
        }

        public byte MatrixPhase
        {
            get { return m_matrix_phase; }
            set
            {
                m_matrix_phase = value;
                NotifyChanged("MatrixPhase");
            }
        }

        public double ZoomScale
        {
            get { return m_zoomScale; }
            // This setter also raises no notification, so bindings do not see zoom changes.
            set { m_zoomScale = value; }
        }

        /// <summary>
        /// 操作可能なカメラ（カメラ番号で引く）
        /// </summary>
        public CnaBoolArrayValue RcpaEnableCamera
        {
            get { return m_rcpa_enable_camera; }
            set
            {
                m_rcpa_enable_camera.m_valid = value.m_valid;
                m_rcpa_enable_camera.m_fource = !m_rcpa_enable_camera.m_fource;
                // The array reference is taken over, not copied, so later writes into
                // value.m_value also show up in the stored value.
                m_rcpa_enable_camera.m_value = value.m_value;
                NotifyChanged("RcpaEnableCamera");
            }
        }

        /// <summary>
        /// 有効なパネル（パネル番号で引く）
        /// </summary>
        public CnaBoolArrayValue RcpaEnablePanel
        {
            get { return m_rcpa_enable_panel; }
            set
            {
                m_rcpa_enable_panel.m_valid = value.m_valid;
                m_rcpa_enable_panel.m_fource = !m_rcpa_enable_panel.m_fource;
                m_rcpa_enable_panel.m_value = value.m_value;
                NotifyChanged("RcpaEnablePanel");
            }
        }

        /// <summary>
        /// パネルに割り当てられたカメラ番号（パネル番号で引く）
        /// </summary>
        public CnaByteArrayValue RcpaAssign
        {
            get { return m_rcpa_assign; }
            set
            {
                m_rcpa_assign.m_valid = value.m_valid;
                m_rcpa_assign.m_fource = !m_rcpa_assign.m_fource;
                m_rcpa_assign.m_value = value.m_value;
                NotifyChanged("RcpaAssign");
            }
        }
    }
}
