/*
 * Code-behind for a WPF user control that serves as the main control panel for one camera number.
 * It exposes a fixed list of command ids through ScanCommands and keeps the lit state of the
 * standard button in step with that button's image status. For a non-negative camera number it
 * also prepares a five-second dispatcher timer. The arrays at the end are layout tables: each
 * Rcp7SegItemData entry places one sign, digit, dot or dB glyph at a top/left offset with a given
 * image set, and every table lists its entries in increasing left offset. For example, the iris
 * table puts digits at 17 and 40, a dot at 60 and a digit at 69, so it reads as two digits, a
 * point and one decimal.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Telririx.PcRcp;
using Telririx.Common.CnaClassLibrary;
using Telririx.RcpCommon.RcpResources;
using Telririx.RcpControls.Items;
namespace Telririx.RcpControls.ControlPanel
{
    public partial class RcpControlPanel_Main : UserControl
    {
        /// <summary>
        /// The explicit cast runs once, when the control is constructed, and throws
        /// InvalidCastException if the running application object is not an App.
        /// </summary>
        App app = (App)Application.Current;
        /// <summary>
        /// Cached lit state; StandardLighted refreshes it from btnStandard every time it is read.
        /// </summary>
        private bool m_standardLighted;
        private DispatcherTimer m_CallTimer;
        /// <summary>
        /// Created only when the constructor receives a non-negative camera number; otherwise it
        /// stays null.
        /// </summary>
        private DispatcherTimer m_standardTimer;
        private Thumb m_thmIris;
        private double m_irisOffset;
        /// <summary>
        /// A fixed set of 21 command ids, in which paired actions such as menu open and close, pair
        /// OK and NG, and gain up and down are separate entries.
        /// </summary>
        private CommandId[] m_scan_commands =
        {
            CommandId.RCP_CMD_CAMERA_POWER,
            CommandId.RCP_CMD_CANCEL_TALLY_LAMP_FLASH,
            CommandId.RCP_CMD_CANCEL_PED_TALLY,
            CommandId.RCP_CMD_OPERATION_MENU_OPEN,
            CommandId.RCP_CMD_OPERATION_MENU_CLOSE,
            CommandId.RCP_CMD_TO_PAIR_OK,
            CommandId.RCP_CMD_TO_PAIR_NG,
            CommandId.RCP_CMD_BRIDGE_UNIT_CAMERA_NO_SELECT,
            CommandId.RCP_CMD_ENGINEERING_MENU_OPEN,
            CommandId.RCP_CMD_ENGINEERING_MENU_CLOSE,
            CommandId.RCP_CMD_URC_MODE_TYPE_STANDARD,
            CommandId.RCP_CMD_URC_MODE_TYPE_BARS,
            CommandId.RCP_CMD_URC_MODE_TYPE_CHARACTER,
            CommandId.RCP_CMD_URC_MODE_TYPE_ATW,
            CommandId.RCP_CMD_MASTER_GAIN_UP,
            CommandId.RCP_CMD_MASTER_GAIN_DOWN,
            CommandId.RCP_CMD_AUTO_IRIS,
            CommandId.RCP_CMD_IRIS_ND,
            CommandId.RCP_CMD_IRIS_CC_UP,
            CommandId.RCP_CMD_IRIS_CC_DOWN,
            CommandId.RCP_CMD_BACK_LIGHT_COMP  // back_light_comp
        };
                
        public CommandId[] ScanCommands
        {
            // Returns the same array instance, not a copy, so a caller that changes an element
            // changes what this panel reports.
            get { return m_scan_commands; }
        }
                    
        private bool StandardLighted
        {
            // Reading resyncs from the button: Off gives false and On gives true. Any other status
            // keeps the previously cached value, so the getter then returns whatever was last set
            // or observed.
            get 
            {
                if (btnStandard.Status == RcpCustomImageButton.ButtonStatus.Off)
                {
                    m_standardLighted = false;
                }
                else if (btnStandard.Status == RcpCustomImageButton.ButtonStatus.On)
                {
                    m_standardLighted = true;
                }
                return m_standardLighted;
            }
            set
            {
                // The field is stored before the button is driven, so a set followed by a get
                // returns the same value as long as the button status stays On or Off.
                m_standardLighted = value;
                if (m_standardLighted)
                {
                    btnStandard.Status = RcpCustomImageButton.ButtonStatus.On;
                }
                else
                {
                    btnStandard.Status = RcpCustomImageButton.ButtonStatus.Off;                    
                }        
            }
        }

        public RcpControlPanel_Main(int cam_no)
        {
            // Must run first because it creates the XAML-defined elements, including btnStandard,
            // that StandardLighted reads and writes.
            InitializeComponent();
            // With a negative cam_no, m_panelcameraNo keeps its default of -1 and no standard
            // timer is created.
            if (cam_no >= 0)
            {
                m_panelcameraNo = cam_no;

                m_standardTimer = new DispatcherTimer();
                // The timer is only configured here, not started, so Tick does not fire until
                // Start is called.
                m_standardTimer.Tick += new EventHandler(StandardTimer_Tick);
                // 5000 ms is a five-second gap between ticks.
                m_standardTimer.Interval = TimeSpan.FromMilliseconds(5000);
            }
        }

        private bool IsPanelInitialized { get; set; }

        /// <summary>
        /// Set by the constructor for a non-negative cam_no, so new RcpControlPanel_Main(3) gives
        /// 3, while new RcpControlPanel_Main(-2) leaves -1.
        /// </summary>
        private int m_panelcameraNo = -1;

        //文字Meta
        //ブライトニング中
        private Rcp7SegItemData[] m_normalItemData = new Rcp7SegItemData[] 
        {
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Sign, m_top = 17, m_left = 6, m_image = m_signImage_SmallWhite },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 8, m_left = 18, m_image = m_alnumImage_SmallWhite },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 8, m_left = 31, m_image = m_alnumImage_SmallWhite },            
        };
        //ND
        private Rcp7SegItemData[] m_NdItemData = new Rcp7SegItemData[] 
        {
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 8, m_left = 5, m_image = m_alnumImage_SmallGreen },
        };
        //CC
        private Rcp7SegItemData[] m_CcItemData = new Rcp7SegItemData[] 
        {
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 8, m_left = 5, m_image = m_alnumImage_SmallGreen },
        };
        //ディテールEtc
        private Rcp7SegItemData[] m_normalBigItemData = new Rcp7SegItemData[] 
        {
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Sign, m_top = 17, m_left = 0, m_image = m_signImage_SmallWhite },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 7, m_left = 9, m_image = m_alnumImage_SmallWhite },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 7, m_left = 22, m_image = m_alnumImage_SmallWhite },            
        };
        //アイ絞り
        private Rcp7SegItemData[] m_irisItemData = new Rcp7SegItemData[]
        {
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 10, m_left = 17, m_image = m_alnumImage_MiddleGreen },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 10, m_left = 40, m_image = m_alnumImage_MiddleGreen },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Dot,   m_top = 40, m_left = 60, m_image = m_dotImage_MiddleGreen },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 10, m_left = 69, m_image = m_alnumImage_MiddleGreen },           
        };
        //MWG, MB
        private Rcp7SegItemData[] m_mwgItemData = new Rcp7SegItemData[] 
        {
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Sign, m_top = 17, m_left = 5, m_image = m_signImage_SmallWhite },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 7, m_left = 18, m_image = m_alnumImage_SmallWhite },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 7, m_left = 29, m_image = m_alnumImage_SmallWhite },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Dot,   m_top = 24, m_left = 41, m_image = m_dotImage_SmallWhite },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 7, m_left = 45, m_image = m_alnumImage_SmallWhite },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.dB,    m_top = 11, m_left = 57, m_image = m_dbImage_SmallWhite },   
        };
        //カメラ№
        private Rcp7SegItemData[] m_CameraNoItemData = new Rcp7SegItemData[]
        {
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 14, m_left = 43, m_image = m_alnumImage_BigOrange },
        };
        //ブリッジカメラ№
        private Rcp7SegItemData[] m_BridgeCameraNoItemData = new Rcp7SegItemData[]
        {
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 14, m_left = 22, m_image = m_alnumImage_BigOrange },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 14, m_left = 68, m_image = m_alnumImage_BigOrange },
        };

        //MG
        private Rcp7SegItemData[] m_MasterGainItemData = new Rcp7SegItemData[] 
        {
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Sign, m_top = 27, m_left = 10, m_image = m_signImage_MiddleGreen },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 12, m_left = 23, m_image = m_alnumImage_MiddleGreen },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.Alnum, m_top = 12, m_left = 46, m_image = m_alnumImage_MiddleGreen },
            new Rcp7SegItemData() { m_type = Rcp7SegItem_Type.dB,    m_top = 30, m_left = 69, m_image = m_dbImagem_MiddleGreen },   
        };
    }
}
