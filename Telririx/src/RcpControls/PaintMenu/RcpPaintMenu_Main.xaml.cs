/*
 * Builds and runs the paint menu for one camera. It has a fixed top strip (camera number, tally,
 * alarm, call, preview, auto iris, master black and iris) above a stack of expandable command
 * panels. The constructor only creates the panel objects. The Loaded handler then, once, gives
 * each panel the camera index, places it in an expander and binds every strip control one-way to
 * that camera's entry in app.Cna.CnaValueArray. User input travels the other way, as commands sent
 * through app.Cna, and the screen changes only when the bound values come back.
 * Dependency-property callbacks react to the selected camera, tally and auto-iris state, and
 * DispatcherTimers stagger expanding, call repeats and scrolling.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpControls.Items;
using Telririx.PcRcp;
using Telririx.RcpCommon.RcpResources;
using Telririx.RcpCommon.RcpConverter;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpControls.PaintMenu
{
    public partial class RcpPaintMenu_Main : UserControl
    {
        /* Static Const */
        CommandId[] m_scan_commands = { CommandId.CAM_NO_REQ, CommandId.SCENE_FILE_REQ, CommandId.SCENE_FILE_ACK };

        /* Private Var */
        private App app = (App)Application.Current;
        /// <summary>
        /// Camera index this menu serves, or -1 when the constructor gets a negative cam_no. It is
        /// used directly as an index into app.Cna.CnaValueArray, and the value 0 selects the
        /// two-digit camera-number layout in PaintMenu_Loaded. While it stays negative, no panels
        /// are created, no bindings are made and IsPanelInitialized never becomes true.
        /// </summary>
        private int m_panelcameraNo = -1;

        /* Expander Collection */
        private RcpCustomExpander[] m_arrayExpander = new RcpCustomExpander[Enum.GetValues(typeof(CommandPanelId)).Length];
        /// <summary>
        /// Body panel for each expander, at the same index as m_arrayExpander. The constructor
        /// fills indices 0 to 15, so the CommandPanelId enum must have at least 16 values or those
        /// writes throw IndexOutOfRangeException. Index 3 is the scene-file panel, which
        /// OnCameraNoChanged reaches by that fixed index.
        /// </summary>
        private PaintMenu_CommandPanelIF[] m_arrayCommandPanel = new PaintMenu_CommandPanelIF[Enum.GetValues(typeof(CommandPanelId)).Length];
        /// <summary>
        /// Optional control shown in an expander's header next to the panel name, at the same index
        /// as its body panel. A null slot makes AddPanel use the plain PanelName text as the header
        /// instead of a Grid.
        /// </summary>
        private PaintMenu_CommandPanelIF[] m_arrayHeaderPanel = new PaintMenu_CommandPanelIF[Enum.GetValues(typeof(CommandPanelId)).Length];

        /* 7 SEG DATA */
        private Rcp7SegItemData[] m_CameraNoItemData =
        {
			new Rcp7SegItemData {m_type = Rcp7SegItem_Type.Alnum, m_top = 14.0, m_left = 43.0, m_image = m_alnumImage_BigOrange},
        };

        /// <summary>
        /// Camera-number layout used only when this menu serves camera 0: two large orange digit
        /// cells side by side, fed by BridgeCameraNoMultiValueConverter. m_CameraNoItemData just
        /// above is the one-cell layout used for every other camera.
        /// </summary>
        private Rcp7SegItemData[] m_BridgeCameraNoItemData =
        {
			new Rcp7SegItemData {m_type = Rcp7SegItem_Type.Alnum, m_top = 14.0, m_left = 22.0, m_image = m_alnumImage_BigOrange},
			new Rcp7SegItemData {m_type = Rcp7SegItem_Type.Alnum, m_top = 14.0, m_left = 68.0, m_image = m_alnumImage_BigOrange},
        };

        /// <summary>
        /// Master-black readout layout: a sign cell set lower (top 17), then two digit cells at
        /// left 33 and 46. Each item's m_image points at a shared static image table, not at a
        /// single image.
        /// </summary>
        private Rcp7SegItemData[] m_WhiteMBItemData =
        {
			new Rcp7SegItemData {m_type = Rcp7SegItem_Type.Sign, m_top = 17.0, m_left = 25.0, m_image = m_signImage_SmallWhite},
			new Rcp7SegItemData {m_type = Rcp7SegItem_Type.Alnum, m_top = 7.0, m_left = 33.0, m_image = m_alnumImage_SmallWhite},
			new Rcp7SegItemData {m_type = Rcp7SegItem_Type.Alnum, m_top = 7.0, m_left = 46.0, m_image = m_alnumImage_SmallWhite},
		};

        /// <summary>
        /// Iris readout layout: two digit cells, a dot cell set lower at top 24 and fitted in at
        /// left 45, then one more digit cell.
        /// </summary>
        private Rcp7SegItemData[] m_WhiteIrisItemData =
        {
			new Rcp7SegItemData {m_type = Rcp7SegItem_Type.Alnum, m_top = 7.0, m_left = 20.0, m_image = m_alnumImage_SmallWhite},
			new Rcp7SegItemData {m_type = Rcp7SegItem_Type.Alnum, m_top = 7.0, m_left = 33.0, m_image = m_alnumImage_SmallWhite},
			new Rcp7SegItemData {m_type = Rcp7SegItem_Type.Dot, m_top = 24.0, m_left = 45.0, m_image = m_dotImage_SmallWhite},
			new Rcp7SegItemData {m_type = Rcp7SegItem_Type.Alnum, m_top = 7.0, m_left = 49.0, m_image = m_alnumImage_SmallWhite},
		};

        /* 7 SEG IMAGE */
        private static BitmapImage[] m_alnumImage_BigOrange =
        {
            null, null, null, null, null, null, null, null, null, null,
            null, null, null, null, null, null, null, null, null,
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_off"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_0"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_1"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_2"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_3"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_4"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_5"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_6"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_7"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_8"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_9"),
            null, null, null, null, null, null, null, null,
        };

        /// <summary>
        /// The sign, dot and dB tables share one four-slot order: dark off, dark on, light off,
        /// light on.
        /// </summary>
        private static BitmapImage[] m_signImage_SmallWhite =
        {
            (BitmapImage)Application.Current.FindResource("small_dark_white_sign_off"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_sign_on"),
            (BitmapImage)Application.Current.FindResource("small_light_white_sign_off"),
            (BitmapImage)Application.Current.FindResource("small_light_white_sign_on"),
        };

        private static BitmapImage[] m_dotImage_SmallWhite =
        {
            (BitmapImage)Application.Current.FindResource("small_dark_white_dot_off"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_dot_on"),
            (BitmapImage)Application.Current.FindResource("small_light_white_dot_off"),
            (BitmapImage)Application.Current.FindResource("small_light_white_dot_on"),
        };

        /// <summary>
        /// Same four-slot dark/light, off/on order as the sign and dot tables.
        /// </summary>
        private static BitmapImage[] m_dbImage_SmallWhite =
        {
            (BitmapImage)Application.Current.FindResource("small_dark_white_db_off"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_db_on"),
            (BitmapImage)Application.Current.FindResource("small_light_white_db_off"),
            (BitmapImage)Application.Current.FindResource("small_light_white_db_on"),
        };

        /// <summary>
        /// Digit table of 38 slots in two halves of 19. The first half holds dark images and the
        /// second half light ones. Within a half, slot 0 is the off image, slots 1 to 10 the digits
        /// 0 to 9, slot 11 is empty, slots 12 to 14 hold C, L and S, and slots 15 to 18 are empty.
        /// m_alnumImage_BigOrange has the same 38-slot shape but fills only its second half, so a
        /// lookup in its first 19 slots yields null. All these static tables call FindResource when
        /// the class is first used, and FindResource throws if a key is absent.
        /// </summary>
        private static BitmapImage[] m_alnumImage_SmallWhite =
        {
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_off"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_0"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_1"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_2"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_3"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_4"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_5"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_6"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_7"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_8"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_9"),
            null,
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_C"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_L"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_S"),
            null, null, null, null,
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_off"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_0"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_1"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_2"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_3"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_4"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_5"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_6"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_7"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_8"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_9"),
            null,
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_C"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_L"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_S"),
            null, null, null, null,
        };

        /// <summary>
        /// Highlight image laid over the camera-number display. PaintMenu_Loaded assigns it to
        /// CameraNo.Filter on every run, even when no camera index is set.
        /// </summary>
        private static BitmapImage m_filterImage_CameraNo = (BitmapImage)Application.Current.FindResource("base_orange_highlight");

        /* ===================================================================================================
		   Public
		 ===================================================================================================== */
        public RcpPaintMenu_Main(int cam_no)
        {
            // InitializeComponent runs first so that the XAML elements exist. The panels are only
            // constructed here; they are not yet initialized or placed in the visual tree.
            InitializeComponent();

            // A negative cam_no leaves every array slot null. ScanCommands then returns only the
            // three commands in m_scan_commands, and PaintMenu_Loaded skips all panels and
            // bindings.
            if (cam_no >= 0)
            {
                m_panelcameraNo = cam_no;

                /* Create Pant UI */
                m_arrayExpander[0]  = new RcpCustomExpander();
                m_arrayExpander[1]  = new RcpCustomExpander();
                m_arrayExpander[2]  = new RcpCustomExpander();
                m_arrayExpander[3]  = new RcpCustomExpander();
                m_arrayExpander[4]  = new RcpCustomExpander();
                m_arrayExpander[5]  = new RcpCustomExpander();
                m_arrayExpander[6]  = new RcpCustomExpander();
                m_arrayExpander[7]  = new RcpCustomExpander();
                m_arrayExpander[8]  = new RcpCustomExpander();
                m_arrayExpander[9]  = new RcpCustomExpander();
                m_arrayExpander[10] = new RcpCustomExpander();
                m_arrayExpander[11] = new RcpCustomExpander();
                m_arrayExpander[12] = new RcpCustomExpander();
                m_arrayExpander[13] = new RcpCustomExpander();
                m_arrayExpander[14] = new RcpCustomExpander();
                m_arrayExpander[15] = new RcpCustomExpander();

                // This order sets both the on-screen order, because AddPanel appends expanders in
                // index order, and the indices used elsewhere. Slot 3 must stay the scene-file
                // panel for OnCameraNoChanged.
                m_arrayCommandPanel[0]  = new RcpPaintMenu_ModeSwitch();
                m_arrayCommandPanel[1]  = new RcpPaintMenu_AutoSetup();
                m_arrayCommandPanel[2]  = new RcpPaintMenu_Gain();
                m_arrayCommandPanel[3]  = new RcpPaintMenu_SceneFile();
                m_arrayCommandPanel[4]  = new RcpPaintMenu_Shutter();
                m_arrayCommandPanel[5]  = new RcpPaintMenu_White();
                m_arrayCommandPanel[6]  = new RcpPaintMenu_Black();
                m_arrayCommandPanel[7]  = new RcpPaintMenu_Flare();
                m_arrayCommandPanel[8]  = new RcpPaintMenu_Knee();
                m_arrayCommandPanel[9]  = new RcpPaintMenu_Gamma();
                m_arrayCommandPanel[10] = new RcpPaintMenu_BlackGamma();
                m_arrayCommandPanel[11] = new RcpPaintMenu_Detail();
                m_arrayCommandPanel[12] = new RcpPaintMenu_SDDetail();
                m_arrayCommandPanel[13] = new RcpPaintMenu_SkinDetail();
                m_arrayCommandPanel[14] = new RcpPaintMenu_Matrix();
                m_arrayCommandPanel[15] = new RcpPaintMenu_Saturation();

                // Header controls exist only for these ten indices. Slots 0 to 3, 5 and 6 stay
                // null and get a text-only header.
                m_arrayHeaderPanel[4]   = new RcpPaintMenu_Shutter_Header();
                m_arrayHeaderPanel[7]   = new RcpPaintMenu_Flare_Header();
                m_arrayHeaderPanel[8]   = new RcpPaintMenu_Knee_Header();
                m_arrayHeaderPanel[9]   = new RcpPaintMenu_Gamma_Header();
                m_arrayHeaderPanel[10]  = new RcpPaintMenu_BlackGamma_Header();
                m_arrayHeaderPanel[11]  = new RcpPaintMenu_Detail_Header();
                m_arrayHeaderPanel[12]  = new RcpPaintMenu_SDDetail_Header();
                m_arrayHeaderPanel[13]  = new RcpPaintMenu_SkinDetail_Header();
                m_arrayHeaderPanel[14]  = new RcpPaintMenu_Matrix_Header();
                m_arrayHeaderPanel[15]  = new RcpPaintMenu_Saturation_Header();
            }
        }

        /// <summary>
        /// Returns the command ids this menu needs. It merges m_scan_commands with the ScanCommands
        /// of every non-null body and header panel, sorts them ascending and drops duplicates. For
        /// example, if two panels both report SCENE_FILE_REQ it appears once. The list is rebuilt
        /// on every get.
        /// </summary>
        public CommandId[] ScanCommands
        {
            get
            {
                List<CommandId> list = new List<CommandId>();

                // Self
                list.AddRange(m_scan_commands);

                // CommandPanel
                if (m_arrayCommandPanel != null && m_arrayCommandPanel.Count() > 0)
                {
                    foreach (PaintMenu_CommandPanelIF panel in m_arrayCommandPanel)
                    {
                        if (panel != null)
                        {
                            // Lists from different panels may overlap; the duplicates are removed
                            // after sorting below.
                            list.AddRange(panel.ScanCommands);
                        }
                    }
                }

                // Header
                if (m_arrayHeaderPanel != null && m_arrayHeaderPanel.Count() > 0)
                {
                    foreach (PaintMenu_CommandPanelIF panel in m_arrayHeaderPanel)
                    {
                        if (panel != null)
                        {
                            list.AddRange(panel.ScanCommands);
                        }
                    }
                }

                // distinct
                if (list != null)
                {
                    // After sorting, equal ids sit next to each other, and Distinct keeps one of
                    // each, so the returned array is strictly ascending.
                    list.Sort();
                    return list.Distinct().ToArray();
                }
                return null;
            }
        }

        /* ===================================================================================================
		   Private
		 ===================================================================================================== */
        /* UIコントロール作成時
		 */
        private bool IsPanelInitialized
        {
            // Set at the end of the first Loaded run that has a camera index. Loaded can fire
            // again when the control re-enters the visual tree. Without this guard each expander
            // would be added to spPaintMenu again while it already has a parent, which WPF
            // rejects, and its Expanded handler would be hooked twice.
            get;
            set;
        }

        /// <summary>
        /// Does its work once per control when a camera index is set. The order is: 7-segment
        /// layouts, then the camera-number binding, then each panel is initialized before AddPanel
        /// places it, then old strip bindings are cleared and new one-way bindings made. The
        /// CameraNo binding comes after AddPanel because its change callback looks up the
        /// scene-file panel's parent expander, and that parent exists only once AddPanel has run.
        /// </summary>
        private void PaintMenu_Loaded(object sender, RoutedEventArgs e)
        {
            if (!IsPanelInitialized)
            {
                /* 7 SEG DATA をセット */
                MasterBlack.Data = m_WhiteMBItemData;
                Iris.Data = m_WhiteIrisItemData;

                if (m_panelcameraNo >= 0)
                {
                    /* カメラ番号表示 */
                    if (m_panelcameraNo == 0)
                    {
                        /* ブリッジカメラ　入力1 〜 入力2 */
                        CameraNo.Data = m_BridgeCameraNoItemData;
                        CameraNo.Enable = true;

                        // Any earlier binding on the display value is removed before the new one
                        // is set, so only the binding built here remains.
                        if (BindingOperations.IsDataBound(CameraNo, Rcp7SegItemControl.ValueProperty))
                        {
                            BindingOperations.ClearBinding(CameraNo, Rcp7SegItemControl.ValueProperty);
                        }

                        // For camera 0 the value is combined from CcuCameraNo and ChuCameraNo of
                        // entry 0. The converter receives them in that order.
                        MultiBinding bridge_binding = new MultiBinding();
                        bridge_binding.Bindings.Add(new Binding
                        {
                            Source = app.Cna.CnaValueArray[0],
                            Path = new PropertyPath("CcuCameraNo"),
                            Mode = BindingMode.OneWay
                        });
                        bridge_binding.Bindings.Add(new Binding
                        {
                            Source = app.Cna.CnaValueArray[0],
                            Path = new PropertyPath("ChuCameraNo"),
                            Mode = BindingMode.OneWay
                        });
                        bridge_binding.Converter = new BridgeCameraNoMultiValueConverter();
                        bridge_binding.Mode = BindingMode.OneWay;

                        BindingOperations.SetBinding(CameraNo, Rcp7SegItemControl.ValueProperty, bridge_binding);
                    }
                    else
                    {
                        CameraNo.Data = m_CameraNoItemData;
                        CameraNo.Enable = true;

                        if (BindingOperations.IsDataBound(CameraNo, Rcp7SegItemControl.ValueProperty))
                        {
                            BindingOperations.ClearBinding(CameraNo, Rcp7SegItemControl.ValueProperty);
                        }

                        // Other cameras show one digit driven by this camera's Connect value. The
                        // camera index goes in as ConverterParameter, so the converter gets both
                        // the connection value and the index.
                        BindingOperations.SetBinding(CameraNo, Rcp7SegItemControl.ValueProperty, new Binding
                        {
                            Source = app.Cna.CnaValueArray[m_panelcameraNo],
                            Path = new PropertyPath("Connect"),
                            Mode = BindingMode.OneWay,
                            Converter = new McsCameraNoConverter(),
                            ConverterParameter = m_panelcameraNo
                        });
                    }

                    /* EXPANDER */
                    for (int i = 0; i < m_arrayCommandPanel.Count(); ++i)
                    {
                        // m_arrayExpander and m_arrayCommandPanel share indices. A slot is used
                        // only when both are non-null; otherwise it is skipped and nothing is
                        // added to the stack.
                        RcpCustomExpander ex = m_arrayExpander[i];
                        PaintMenu_CommandPanelIF panel = m_arrayCommandPanel[i];

                        if (ex != null && panel != null)
                        {
                            // The panel and its header receive the camera index before AddPanel
                            // puts them into the visual tree.
                            panel.Initialize(m_panelcameraNo);

                            PaintMenu_CommandPanelIF header = m_arrayHeaderPanel[i];
                            if (header != null)
                            {
                                header.Initialize(m_panelcameraNo);
                            }

                            AddPanel(ex, panel, header);
                        }
                    }

                    /*
					 * カメラインデックス制御
					 */
                    if (BindingOperations.IsDataBound(this, CameraNoProperty))
                    {
                        // This block removes, group by group, every binding that the code below
                        // sets again, so each target ends with exactly the one binding made here.
                        BindingOperations.ClearBinding(this, CameraNoProperty);
                    }
                    if (BindingOperations.IsDataBound(this, TallyProperty))
                    {
                        BindingOperations.ClearBinding(this, TallyProperty);
                    }
                    if (BindingOperations.IsDataBound(this, AutoIrisOnProperty))
                    {
                        BindingOperations.ClearBinding(this, AutoIrisOnProperty);
                    }

                    /* CALLボタン */
                    if (BindingOperations.IsDataBound(btnActive, RcpCustomImageButton.StatusProperty))
                    {
                        BindingOperations.ClearBinding(btnActive, RcpCustomImageButton.StatusProperty);
                    }
                    if (BindingOperations.IsDataBound(imgPara, Image.SourceProperty))
                    {
                        BindingOperations.ClearBinding(imgPara, Image.SourceProperty);
                    }
                    if (BindingOperations.IsDataBound(btnCall, RcpCustomImageButton.StatusProperty))
                    {
                        BindingOperations.ClearBinding(btnCall, RcpCustomImageButton.StatusProperty);
                    }
                    if (BindingOperations.IsDataBound(btnCall, UIElement.IsEnabledProperty))
                    {
                        BindingOperations.ClearBinding(btnCall, UIElement.IsEnabledProperty);
                    }
                    if (BindingOperations.IsDataBound(lblCall, UIElement.IsEnabledProperty))
                    {
                        BindingOperations.ClearBinding(lblCall, UIElement.IsEnabledProperty);
                    }

                    /* プレビューランプボタン */
                    if (BindingOperations.IsDataBound(btnPreview, RcpCustomImageButton.StatusProperty))
                    {
                        BindingOperations.ClearBinding(btnPreview, RcpCustomImageButton.StatusProperty);
                    }
                    if (BindingOperations.IsDataBound(btnPreview, UIElement.IsEnabledProperty))
                    {
                        BindingOperations.ClearBinding(btnPreview, UIElement.IsEnabledProperty);
                    }
                    if (BindingOperations.IsDataBound(lblPreview, UIElement.IsEnabledProperty))
                    {
                        BindingOperations.ClearBinding(lblPreview, UIElement.IsEnabledProperty);
                    }

                    /* ALLボタン */
                    if (BindingOperations.IsDataBound(btnAutoIris, RcpCustomImageButton.StatusProperty))
                    {
                        BindingOperations.ClearBinding(btnAutoIris, RcpCustomImageButton.StatusProperty);
                    }
                    if (BindingOperations.IsDataBound(btnAutoIris, UIElement.IsEnabledProperty))
                    {
                        BindingOperations.ClearBinding(btnAutoIris, UIElement.IsEnabledProperty);
                    }
                    if (BindingOperations.IsDataBound(lblAutoIris, UIElement.IsEnabledProperty))
                    {
                        BindingOperations.ClearBinding(lblAutoIris, UIElement.IsEnabledProperty);
                    }

                    /* MASTER-BLACK 7 SEG と UP DOWN */
                    if (BindingOperations.IsDataBound(MasterBlack, Rcp7SegItemControl.ValueProperty))
                    {
                        BindingOperations.ClearBinding(MasterBlack, Rcp7SegItemControl.ValueProperty);
                    }
                    if (BindingOperations.IsDataBound(MasterBlack, Rcp7SegItemControl.EnableProperty))
                    {
                        BindingOperations.ClearBinding(MasterBlack, Rcp7SegItemControl.EnableProperty);
                    }
                    if (BindingOperations.IsDataBound(udMasterBlack, RcpUpDownItemControl.EnableProperty))
                    {
                        BindingOperations.ClearBinding(udMasterBlack, RcpUpDownItemControl.EnableProperty);
                    }

                    /* MASTER-BLACK SLIDER */
                    if (BindingOperations.IsDataBound(sldMasterBlack, Slider.ValueProperty))
                    {
                        BindingOperations.ClearBinding(sldMasterBlack, Slider.ValueProperty);
                    }
                    if (BindingOperations.IsDataBound(sldMasterBlack, UIElement.IsEnabledProperty))
                    {
                        BindingOperations.ClearBinding(sldMasterBlack, UIElement.IsEnabledProperty);
                    }

                    /* MASTER-BLACK TICK */
                    if (BindingOperations.IsDataBound(imgMasterBlackTick, Image.SourceProperty))
                    {
                        BindingOperations.ClearBinding(imgMasterBlackTick, Image.SourceProperty);
                    }
                    if (BindingOperations.IsDataBound(lblMasterBlackName, UIElement.IsEnabledProperty))
                    {
                        BindingOperations.ClearBinding(lblMasterBlackName, UIElement.IsEnabledProperty);
                    }

                    /* IRIS 7 SEG と UP DOWN */
                    if (BindingOperations.IsDataBound(Iris, Rcp7SegItemControl.ValueProperty))
                    {
                        BindingOperations.ClearBinding(Iris, Rcp7SegItemControl.ValueProperty);
                    }
                    if (BindingOperations.IsDataBound(Iris, Rcp7SegItemControl.EnableProperty))
                    {
                        BindingOperations.ClearBinding(Iris, Rcp7SegItemControl.EnableProperty);
                    }
                    if (BindingOperations.IsDataBound(udIris, RcpUpDownItemControl.EnableProperty))
                    {
                        BindingOperations.ClearBinding(udIris, RcpUpDownItemControl.EnableProperty);
                    }

                    /* IRIS SLIDER */
                    if (BindingOperations.IsDataBound(sldIris, Slider.ValueProperty))
                    {
                        BindingOperations.ClearBinding(sldIris, Slider.ValueProperty);
                    }
                    if (BindingOperations.IsDataBound(sldIris, UIElement.IsEnabledProperty))
                    {
                        BindingOperations.ClearBinding(sldIris, UIElement.IsEnabledProperty);
                    }

                    /* IRIS TICK */
                    if (BindingOperations.IsDataBound(imgIrisTick, Image.SourceProperty))
                    {
                        BindingOperations.ClearBinding(imgIrisTick, Image.SourceProperty);
                    }
                    if (BindingOperations.IsDataBound(lblIrisName, UIElement.IsEnabledProperty))
                    {
                        BindingOperations.ClearBinding(lblIrisName, UIElement.IsEnabledProperty);
                    }

                    /*
					 * カメラインデックス制御
					 */
                    BindingOperations.SetBinding(this, CameraNoProperty, new Binding
                    {
                        Source = app.Cna,
                        Path = new PropertyPath("CameraNo"),
                        Mode = BindingMode.OneWay
                    });

                    /* TALLY-INDICATOR */
                    MultiBinding multi_tally = new MultiBinding();
                    // TallyR and TallyG are combined into one byte for the Tally property.
                    // OnTallyChanged then turns that byte into the two lamp images.
                    multi_tally.Bindings.Add(new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("TallyR"),
                        Mode = BindingMode.OneWay,
                    });
                    multi_tally.Bindings.Add(new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("TallyG"),
                        Mode = BindingMode.OneWay,
                    });
                    multi_tally.Converter = new TallyIndicatorMultiValueConverter();
                    multi_tally.Mode = BindingMode.OneWay;
                    BindingOperations.SetBinding(this, TallyProperty, multi_tally);

                    /* AUTO-IRIS-ON */
                    BindingOperations.SetBinding(this, AutoIrisOnProperty, new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("AutoIrisOn"),
                        Mode = BindingMode.OneWay
                    });

                    // The alarm image is chosen from the connection state and both diagnosis
                    // statuses. The converter receives them in the order Connect,
                    // CcuDiagnosisStatus, ChuDiagnosisStatus.
                    MultiBinding multi_diagnosis = new MultiBinding();
                    multi_diagnosis.Bindings.Add(new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("Connect"),
                        Mode = BindingMode.OneWay
                    });
                    multi_diagnosis.Bindings.Add(new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("CcuDiagnosisStatus"),
                        Mode = BindingMode.OneWay
                    });
                    multi_diagnosis.Bindings.Add(new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("ChuDiagnosisStatus"),
                        Mode = BindingMode.OneWay
                    });
                    multi_diagnosis.Converter = new DiagnosisStatusToAlarmIndicatorMultiValueConverter();
                    multi_diagnosis.Mode = BindingMode.OneWay;
                    BindingOperations.SetBinding(imgAlarm, Image.SourceProperty, multi_diagnosis);

                    /* CALLボタン */
                    BindingOperations.SetBinding(btnActive, RcpCustomImageButton.StatusProperty, new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("ReservePanelActive"),
                        Mode = BindingMode.OneWay,
                        Converter = new BoolToButtonStatusConverter()
                    });
                    // The parallel indicator image follows this camera's Parallel value through
                    // its own converter.
                    BindingOperations.SetBinding(imgPara, Image.SourceProperty, new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("Parallel"),
                        Mode = BindingMode.OneWay,
                        Converter = new BoolToParallelIndicatorConverter()
                    });
                    BindingOperations.SetBinding(btnCall, RcpCustomImageButton.StatusProperty, new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("Call"),
                        Mode = BindingMode.OneWay,
                        Converter = new BoolToButtonStatusConverter()
                    });
                    // Enable state for the call button. AddBindingCollection supplies six shared
                    // inputs, plus Call as a seventh. ConverterParameter (byte)1 reaches
                    // EnableMultiValueConverter unchanged. The label below gets its own
                    // MultiBinding built the same way.
                    MultiBinding call_enable = new MultiBinding();
                    AddBindingCollection(call_enable.Bindings, "Call");
                    call_enable.Converter = new EnableMultiValueConverter();
                    call_enable.Mode = BindingMode.OneWay;
                    call_enable.ConverterParameter = (byte)1;
                    BindingOperations.SetBinding(btnCall, UIElement.IsEnabledProperty, call_enable);

                    MultiBinding call_lbl_enable = new MultiBinding();
                    AddBindingCollection(call_lbl_enable.Bindings, "Call");
                    call_lbl_enable.Converter = new EnableMultiValueConverter();
                    call_lbl_enable.Mode = BindingMode.OneWay;
                    call_lbl_enable.ConverterParameter = (byte)1;
                    BindingOperations.SetBinding(lblCall, UIElement.IsEnabledProperty, call_lbl_enable);

                    /* プレビューランプボタン */
                    BindingOperations.SetBinding(btnPreview, RcpCustomImageButton.StatusProperty, new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("PreviewLedOn"),
                        Mode = BindingMode.OneWay,
                        Converter = new CnaBoolValueToButtonStatusConverter(),
                    });
                    MultiBinding preview_enable = new MultiBinding();
                    // Passing null adds no seventh value, so the preview button and its label are
                    // enabled from the six shared inputs alone.
                    AddBindingCollection(preview_enable.Bindings, null);
                    preview_enable.Converter = new EnableMultiValueConverter();
                    preview_enable.Mode = BindingMode.OneWay;
                    preview_enable.ConverterParameter = (byte)1;
                    BindingOperations.SetBinding(btnPreview, UIElement.IsEnabledProperty, preview_enable);

                    MultiBinding preview_lbl_enable = new MultiBinding();
                    AddBindingCollection(preview_lbl_enable.Bindings, null);
                    preview_lbl_enable.Converter = new EnableMultiValueConverter();
                    preview_lbl_enable.Mode = BindingMode.OneWay;
                    preview_lbl_enable.ConverterParameter = (byte)1;
                    BindingOperations.SetBinding(lblPreview, UIElement.IsEnabledProperty, preview_lbl_enable);

                    /* ALLボタン */
                    BindingOperations.SetBinding(btnAutoIris, RcpCustomImageButton.StatusProperty, new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("AutoIrisOn"),
                        Mode = BindingMode.OneWay,
                        Converter = new CnaBoolValueToButtonStatusConverter(),
                    });
                    MultiBinding auto_iris_enable = new MultiBinding();
                    AddBindingCollection(auto_iris_enable.Bindings, "AutoIrisOn");
                    auto_iris_enable.Converter = new EnableMultiValueConverter();
                    auto_iris_enable.Mode = BindingMode.OneWay;
                    // The auto-iris, master-black and iris controls pass
                    // PanelEnableMode.PARALLEL_OK as the parameter, where the call and preview
                    // controls pass (byte)1.
                    auto_iris_enable.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(btnAutoIris, UIElement.IsEnabledProperty, auto_iris_enable);

                    MultiBinding auto_iris_lbl_enable = new MultiBinding();
                    AddBindingCollection(auto_iris_lbl_enable.Bindings, "AutoIrisOn");
                    auto_iris_lbl_enable.Converter = new EnableMultiValueConverter();
                    auto_iris_lbl_enable.Mode = BindingMode.OneWay;
                    auto_iris_lbl_enable.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(lblAutoIris, UIElement.IsEnabledProperty, auto_iris_lbl_enable);

                    /* MASTER-BLACK 7 SEG */
                    BindingOperations.SetBinding(MasterBlack, Rcp7SegItemControl.ValueProperty, new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("BlackMaster"),
                        Mode = BindingMode.OneWay,
                        Converter = new ShortToNormalPaintData7SegConverter()
                    });
                    // The 7-segment readout and the up/down control each get their own enable
                    // MultiBinding, both built from the shared inputs plus BlackMaster.
                    MultiBinding mb_enable = new MultiBinding();
                    AddBindingCollection(mb_enable.Bindings, "BlackMaster");
                    mb_enable.Converter = new EnableMultiValueConverter();
                    mb_enable.Mode = BindingMode.OneWay;
                    mb_enable.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(MasterBlack, Rcp7SegItemControl.EnableProperty, mb_enable);

                    MultiBinding mb_enable_up_down = new MultiBinding();
                    AddBindingCollection(mb_enable_up_down.Bindings, "BlackMaster");
                    mb_enable_up_down.Converter = new EnableMultiValueConverter();
                    mb_enable_up_down.Mode = BindingMode.OneWay;
                    mb_enable_up_down.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(udMasterBlack, RcpUpDownItemControl.EnableProperty, mb_enable_up_down);

                    /* MASTER-BLACK SLIDER */
                    BindingOperations.SetBinding(sldMasterBlack, Slider.ValueProperty, new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("BlackMaster"),
                        Mode = BindingMode.OneWay,
                        Converter = new CnaShortValueToSliderValueConverter(),
                    });
                    // The master-black slider value uses the same converter as the iris slider but
                    // with no converter parameter, while the iris slider passes 16384.
                    MultiBinding mb_slider_enable = new MultiBinding();
                    AddBindingCollection(mb_slider_enable.Bindings, "BlackMaster");
                    mb_slider_enable.Converter = new EnableMultiValueConverter();
                    mb_slider_enable.Mode = BindingMode.OneWay;
                    mb_slider_enable.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(sldMasterBlack, UIElement.IsEnabledProperty, mb_slider_enable);

                    /* MASTER-BLACK TICK */
                    MultiBinding mb_tick = new MultiBinding();
                    AddBindingCollection(mb_tick.Bindings, "BlackMaster");
                    mb_tick.Converter = new SliderTickEnableMultiValueConverter();
                    mb_tick.Mode = BindingMode.OneWay;
                    // The tick converter receives a two-element parameter: the tick style first,
                    // then the enable mode.
                    mb_tick.ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_DARK_LONG, (byte)PanelEnableMode.PARALLEL_OK };
                    BindingOperations.SetBinding(imgMasterBlackTick, Image.SourceProperty, mb_tick);

                    MultiBinding mb_lblname = new MultiBinding();
                    AddBindingCollection(mb_lblname.Bindings, "BlackMaster");
                    mb_lblname.Converter = new EnableMultiValueConverter();
                    mb_lblname.Mode = BindingMode.OneWay;
                    mb_lblname.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(lblMasterBlackName, UIElement.IsEnabledProperty, mb_lblname);

                    /* IRIS 7 SEG */
                    BindingOperations.SetBinding(Iris, Rcp7SegItemControl.ValueProperty, new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("Iris"),
                        Mode = BindingMode.OneWay,
                        Converter = new ShortToIrisFPaintData7SegConverter()
                    });
                    MultiBinding iris_enable = new MultiBinding();
                    AddBindingCollection(iris_enable.Bindings, "Iris");
                    iris_enable.Converter = new EnableMultiValueConverter();
                    iris_enable.Mode = BindingMode.OneWay;
                    iris_enable.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(Iris, Rcp7SegItemControl.EnableProperty, iris_enable);

                    MultiBinding iris_enable_up_down = new MultiBinding();
                    AddBindingCollection(iris_enable_up_down.Bindings, "Iris");
                    iris_enable_up_down.Converter = new EnableMultiValueConverter();
                    iris_enable_up_down.Mode = BindingMode.OneWay;
                    iris_enable_up_down.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(udIris, RcpUpDownItemControl.EnableProperty, iris_enable_up_down);

                    /* IRIS SLIDER */
                    BindingOperations.SetBinding(sldIris, Slider.ValueProperty, new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("Iris"),
                        Mode = BindingMode.OneWay,
                        Converter = new CnaShortValueToSliderValueConverter(),
                        ConverterParameter = 16384
                    });
                    // The iris slider's enable uses a different converter and its own four inputs,
                    // Connect, ReserveIrisMbActive, Iris and AutoIrisOn in that order, instead of
                    // AddBindingCollection. So changes to the selected camera, CameraPower,
                    // ReservePanelActive or Parallel do not re-evaluate it.
                    MultiBinding iris_slider_enable = new MultiBinding();
                    iris_slider_enable.Bindings.Add(new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("Connect"),
                        Mode = BindingMode.OneWay
                    });
                    iris_slider_enable.Bindings.Add(new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("ReserveIrisMbActive"),
                        Mode = BindingMode.OneWay
                    });
                    iris_slider_enable.Bindings.Add(new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("Iris"),
                        Mode = BindingMode.OneWay
                    });
                    iris_slider_enable.Bindings.Add(new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path = new PropertyPath("AutoIrisOn"),
                        Mode = BindingMode.OneWay
                    });
                    iris_slider_enable.Converter = new AutoIrisModeEnableMultiValueConverter();
                    iris_slider_enable.Mode = BindingMode.OneWay;
                    iris_slider_enable.ConverterParameter = false;
                    BindingOperations.SetBinding(sldIris, UIElement.IsEnabledProperty, iris_slider_enable);

                    /* IRIS TICK */
                    MultiBinding iris_tick = new MultiBinding();
                    AddBindingCollection(iris_tick.Bindings, "Iris");
                    iris_tick.Converter = new SliderTickEnableMultiValueConverter();
                    iris_tick.Mode = BindingMode.OneWay;
                    iris_tick.ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_DARK_LONG, (byte)PanelEnableMode.PARALLEL_OK };
                    BindingOperations.SetBinding(imgIrisTick, Image.SourceProperty, iris_tick);

                    MultiBinding iris_lblname = new MultiBinding();
                    AddBindingCollection(iris_lblname.Bindings, "Iris");
                    iris_lblname.Converter = new EnableMultiValueConverter();
                    iris_lblname.Mode = BindingMode.OneWay;
                    iris_lblname.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(lblIrisName, UIElement.IsEnabledProperty, iris_lblname);

                    /* END */
                    IsPanelInitialized = true;
                }

                /* フィルター */
                CameraNo.Filter = m_filterImage_CameraNo;
            }
        }

        /// <summary>
        /// Appends, in fixed order, the inputs shared by the enable and tick converters:
        /// app.Cna.CameraNo, then this camera's Connect, CameraPower, ReservePanelActive, Parallel
        /// and ReserveIrisMbActive, then propertyName if it is non-empty. An IMultiValueConverter
        /// receives the values by position, so the order and the count (six, or seven with a
        /// property) must match what the converter reads. Adds nothing when no camera index is set.
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                // Including the global selected-camera value makes every control that uses these
                // inputs re-evaluate whenever another camera is selected.
                bindings.Add(new Binding
                {
                    Source = app.Cna,
                    Path   = new PropertyPath("CameraNo"),
                    Mode   = BindingMode.OneWay
                });

                bindings.Add(new Binding
                {
                    Source = app.Cna.CnaValueArray[m_panelcameraNo],
                    Path   = new PropertyPath("Connect"),
                    Mode   = BindingMode.OneWay
                });

                bindings.Add(new Binding
                {
                    Source = app.Cna.CnaValueArray[m_panelcameraNo],
                    Path   = new PropertyPath("CameraPower"),
                    Mode   = BindingMode.OneWay
                });

                bindings.Add(new Binding
                {
                    Source = app.Cna.CnaValueArray[m_panelcameraNo],
                    Path   = new PropertyPath("ReservePanelActive"),
                    Mode   = BindingMode.OneWay
                });

                bindings.Add(new Binding
                {
                    Source = app.Cna.CnaValueArray[m_panelcameraNo],
                    Path   = new PropertyPath("Parallel"),
                    Mode   = BindingMode.OneWay
                });

                bindings.Add(new Binding
                {
                    Source = app.Cna.CnaValueArray[m_panelcameraNo],
                    Path   = new PropertyPath("ReserveIrisMbActive"),
                    Mode   = BindingMode.OneWay
                });

                // A null or empty name adds nothing, leaving exactly six inputs.
                if (!string.IsNullOrEmpty(propertyName))
                {
                    bindings.Add(new Binding
                    {
                        Source = app.Cna.CnaValueArray[m_panelcameraNo],
                        Path   = new PropertyPath(propertyName),
                        Mode   = BindingMode.OneWay
                    });
                }
            }
        }

        /// <summary>
        /// Puts panel into exp as its content, builds the header, hooks Expanded and appends exp to
        /// spPaintMenu, so the stack order equals the order of calls. panel and header are cast to
        /// FrameworkElement, so every PaintMenu_CommandPanelIF passed here must be one, or the cast
        /// throws InvalidCastException. A null panel leaves exp unchanged and not shown.
        /// </summary>
        private void AddPanel(RcpCustomExpander exp, PaintMenu_CommandPanelIF panel, PaintMenu_CommandPanelIF header)
        {
            if (panel != null)
            {
                FrameworkElement panel_e = (FrameworkElement)panel;
                panel_e.HorizontalAlignment = HorizontalAlignment.Left;
                panel_e.VerticalAlignment = VerticalAlignment.Top;

                // Setting Content makes exp the panel's logical parent. OnCameraNoChanged later
                // relies on that to reach the scene-file expander.
                exp.Content = panel_e;
                exp.Margin = new Thickness(0.0, 4.0, 0.0, 0.0);

                if (header != null)
                {
                    Label lblHeader = new Label();
                    lblHeader.Style = (Style)Application.Current.FindResource("RcpExpanderHeaderLabelStyle");
                    lblHeader.Content = panel.PanelName;

                    FrameworkElement header_e = (FrameworkElement)header;
                    header_e.HorizontalAlignment = HorizontalAlignment.Right;
                    header_e.VerticalAlignment = VerticalAlignment.Top;

                    // The name label and the header control share the Grid's single cell. The
                    // header control is right-aligned, so it sits at the right end of the same row
                    // as the name.
                    Grid headerContainer = new Grid();
                    headerContainer.Children.Add(lblHeader);
                    headerContainer.Children.Add(header_e);
                    exp.Header = headerContainer;
                }
                else
                {
                    exp.Header = panel.PanelName;
                }

                // Hooked once per expander; the IsPanelInitialized guard keeps AddPanel from
                // running twice for the same expander.
                exp.Expanded += CommandPanelExpander_Expanded;

                spPaintMenu.Children.Add(exp);
            }
        }

        /* Scene File index
		*/
        public static readonly DependencyProperty CameraNoProperty = DependencyProperty.Register("CameraNo", typeof(CnaIntValue), typeof(RcpPaintMenu_Main), new PropertyMetadata(OnCameraNoChanged));

        /// <summary>
        /// Fires when the globally selected camera changes. If that value is valid and equals this
        /// menu's camera, it requests the scene file number, waits SEND_COMMAND_WAIT_TIME, then
        /// requests the scene data. Otherwise it collapses this menu's scene-file expander, so the
        /// scene-file panel stays open only in the selected camera's menu. Nothing happens while
        /// the value is invalid or slot 3 is empty.
        /// </summary>
        private static void OnCameraNoChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpPaintMenu_Main me = (RcpPaintMenu_Main)obj;
            CnaIntValue camera_no = (CnaIntValue)obj.GetValue(CameraNoProperty);

            if (camera_no.m_valid && me.m_arrayCommandPanel != null && me.m_arrayCommandPanel[3] != null)
            {
                if (camera_no.m_value == me.m_panelcameraNo)
                {
                    me.app.Cna.SendSceneFileNoCom(false, null, true);
                    // Thread.Sleep blocks the calling UI thread for this interval, which spaces
                    // the two commands apart.
                    System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                    me.app.Cna.SendSceneRequestCom(false, null, true);
                }
                else
                {
                    // The parent is the expander because AddPanel set the panel as that expander's
                    // Content.
                    RcpCustomExpander ex = (RcpCustomExpander)((FrameworkElement)me.m_arrayCommandPanel[3]).Parent;
                    ex.IsExpanded = false;
                }
            }
        }

        /* TALLY-INDICATOR
		*/
        public static readonly DependencyProperty TallyProperty = DependencyProperty.Register("Tally", typeof(byte), typeof(RcpPaintMenu_Main), new PropertyMetadata(OnTallyChanged));

        /// <summary>
        /// Maps the combined tally byte to the two lamp images: red only, green only, both on, or
        /// both off for any other value.
        /// </summary>
        private static void OnTallyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpPaintMenu_Main me = (RcpPaintMenu_Main)obj;
            byte tally = (byte)obj.GetValue(TallyProperty);

            switch (tally)
            {
            case (byte)Cc_tally_iris.TALLY_RED:
                /* READ ON */
                me.imgTallyR.Source = (ImageSource)Application.Current.FindResource("Tally_RedOn");
                me.imgTallyG.Source = (ImageSource)Application.Current.FindResource("Tally_Off");
                break;
            case (byte)Cc_tally_iris.TALLY_GREEN:
                /* REEN ON */
                me.imgTallyR.Source = (ImageSource)Application.Current.FindResource("Tally_Off");
                me.imgTallyG.Source = (ImageSource)Application.Current.FindResource("Tally_GreenOn");
                break;
            case (byte)Cc_tally_iris.TALLY_BOTH:
                /* READ AND GREEN ON */
                me.imgTallyR.Source = (ImageSource)Application.Current.FindResource("Tally_RedOn");
                me.imgTallyG.Source = (ImageSource)Application.Current.FindResource("Tally_GreenOn");
                break;
            default:
                me.imgTallyR.Source = (ImageSource)Application.Current.FindResource("Tally_Off");
                me.imgTallyG.Source = (ImageSource)Application.Current.FindResource("Tally_Off");
                break;
            }
        }

        /* AUTO-IRIS-ON
		*/
        public static readonly DependencyProperty AutoIrisOnProperty = DependencyProperty.Register(
            "AutoIrisOn", typeof(CnaBoolValue), typeof(RcpPaintMenu_Main), new PropertyMetadata(OnAutoIrisOnChanged));

        /// <summary>
        /// Sets the iris up/down step to 256 while auto iris is valid and on, and to 128 otherwise,
        /// including when the value is marked invalid.
        /// </summary>
        private static void OnAutoIrisOnChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpPaintMenu_Main me = (RcpPaintMenu_Main)obj;
            CnaBoolValue auto_iris_on = (CnaBoolValue)obj.GetValue(AutoIrisOnProperty);
            if (auto_iris_on.m_valid && auto_iris_on.m_value)
            {
                me.udIris.Step = 256;
            }
            else
            {
                me.udIris.Step = 128;
            }
        }

        /* Camera Select
		 */
        private void CameraSelect()
        {
            // Selects this menu's camera. It records the choice with app.SetCameraNo, sends the
            // camera-select command, then polls up to 10 times, sleeping SEND_COMMAND_WAIT_TIME
            // before each check, until app.Cna.CameraNo reports this camera as valid. The range
            // check accepts 0 through CameraCount inclusive.
            if (0 <= m_panelcameraNo && m_panelcameraNo <= app.Cna.CameraCount)
            {
                app.SetCameraNo(m_panelcameraNo);
                app.Cna.SendCamselCom(m_panelcameraNo);

                // In the worst case this loop blocks the UI thread for 10 wait periods. It returns
                // silently if the camera never confirms.
                for (int i = 0; i < 10; ++i)
                {
                    System.Threading.Thread.Sleep(Cnalib.SEND_COMMAND_WAIT_TIME);
                    if (app.Cna.CameraNo.m_valid && app.Cna.CameraNo.m_value == m_panelcameraNo)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Preview handler for the whole control. It sees a press anywhere in this menu, including
        /// on its buttons and sliders, and first selects this camera when it is not the current
        /// one. The comparison uses m_value without checking m_valid, so an invalid current value
        /// is still compared by its number.
        /// </summary>
        private void PaintMenu_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (0 <= m_panelcameraNo && m_panelcameraNo <= app.Cna.CameraCount)
            {
                if (app.Cna.CameraNo.m_value != m_panelcameraNo)
                {
                    CameraSelect();
                }
            }
        }

        /// <summary>
        /// The preview lamp is momentary: an absolute on is sent while the left button goes down,
        /// and the handler below sends absolute off on release.
        /// </summary>
        private void btnPreview_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            app.Cna.SendPreviewOnCom(CommandModifier.CM_ABS, true, null);
        }

        private void btnPreview_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            app.Cna.SendPreviewOnCom(CommandModifier.CM_ABS, false, null);
        }

        /// <summary>
        /// Toggles reserve-active from the value currently held for this camera. app.ButtonTrigger
        /// decides whether this Click handler or the mouse-down handler below acts, so one press
        /// toggles only once.
        /// </summary>
        private void btnActive_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                app.SetReserveActive(!app.Cna.CnaValueArray[m_panelcameraNo].ReservePanelActive);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Down-trigger counterpart of btnActive_Click. Unlike the Click path, it leaves the event
        /// unhandled.
        /// </summary>
        private void btnActive_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                app.SetReserveActive(!app.Cna.CnaValueArray[m_panelcameraNo].ReservePanelActive);
            }
        }

        /* CALL
		 */
        private void btnCall_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Call on is sent at the press and is then repeated by a 500 ms timer for as long as
            // the button stays pressed.
            app.Cna.SendCallCom(true);

            // Timer
            StartCallTimer();
        }

        private void btnCall_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The timer is stopped before call off is sent, so no later tick can send call on
            // again.
            StopCallTimer();

            // Cna
            app.Cna.SendCallCom(false);
        }

        /// <summary>
        /// Creates the 500 ms timer on first use and starts it only if it is not already running,
        /// so repeated presses never start it twice.
        /// </summary>
        private void StartCallTimer()
        {
            if (m_CallTimer == null)
            {
                m_CallTimer = new DispatcherTimer();
                m_CallTimer.Tick += CallTimer_Tick;
                m_CallTimer.Interval = TimeSpan.FromMilliseconds(500);
            }

            if (!m_CallTimer.IsEnabled)
            {
                m_CallTimer.Start();
            }
        }

        private void StopCallTimer()
        {
            if (m_CallTimer != null && m_CallTimer.IsEnabled)
            {
                m_CallTimer.Stop();
            }
        }

        /// <summary>
        /// Single repeat timer for the call button, created lazily by StartCallTimer and shared by
        /// every press.
        /// </summary>
        private DispatcherTimer m_CallTimer;

        /// <summary>
        /// Each tick stops the timer and, only if btnCall is still pressed, sends call on again and
        /// restarts. For example, holding for 1.2 s sends call on at 0, at about 0.5 s and at about
        /// 1.0 s, then call off at release.
        /// </summary>
        private void CallTimer_Tick(object sender, EventArgs e)
        {
            DispatcherTimer dt = sender as DispatcherTimer;

            // Stop
            dt.Stop();

            if (btnCall.IsPressed)
            {
                // Cna
                app.Cna.SendCallCom(true);

                // Restart
                dt.Start();
            }
        }

        /* AUTO-IRIS-ON
		 */
        private void btnAutoIris_Click(object sender, RoutedEventArgs e)
        {
            // Same Click/Down split as btnActive: only one of the two handlers sends for each
            // press.
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                SendAutoIris();
            }
        }

        private void btnAutoIris_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                SendAutoIris();
            }
        }

        /// <summary>
        /// With app.Cna.AllOn set, sends an absolute command with the inverse of this camera's
        /// current auto-iris value, and sends nothing if that value is invalid or no camera index
        /// is set. Without AllOn it sends a relative command through the four-argument overload
        /// with both flags false.
        /// </summary>
        private void SendAutoIris()
        {
            if (app.Cna.AllOn)
            {
                if (m_panelcameraNo >= 0 && app.Cna.CnaValueArray[m_panelcameraNo].AutoIrisOn.m_valid)
                {
                    app.Cna.SendIrisAutoIrisOnCom
                    (
                        true,
                        CommandModifier.CM_ABS,
                        !app.Cna.CnaValueArray[m_panelcameraNo].AutoIrisOn.m_value
                    );
                }
            }
            else
            {
                app.Cna.SendIrisAutoIrisOnCom(false, CommandModifier.CM_REL, false, false);
            }
        }

        /* IRIS-REL
		   VISUAL LOCAL AND CNA
		 */
        private void Iris_ChangeRel(short value)
        {
            // Relative iris change by value, with app.Cna.AllOn passed as the first argument.
            // MasterBlack_ChangeRel below does the same for master black.
            app.Cna.SendIrisCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null);
        }

        /// <summary>
        /// Captures the mouse and marks the press handled, so the Slider's own thumb and track
        /// handling does not move it. From here on the thumb moves only through the bound Iris
        /// value as commands take effect.
        /// </summary>
        private void sldIris_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                sldIris.CaptureMouse();
                e.Handled = true;
            }
            else
            {
                // Otherwise the event goes to this control's base preview handler and is left
                // unhandled.
                base.OnPreviewMouseDown(e);
            }
        }

        private void sldIris_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (sldIris.IsMouseCaptured)
            {
                // On release while captured, sends the final absolute iris value computed by
                // RcpWindow.GetSliderCommandData from the pointer position with arguments 19 and
                // 8, then releases capture.
                app.Cna.SendIrisCom(app.Cna.AllOn, CommandModifier.CM_ABS, RcpWindow.GetSliderCommandData(sldIris, e, 19, 8), null);
                sldIris.ReleaseMouseCapture();
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseUp(e);
            }
        }

        /// <summary>
        /// While captured, every mouse move sends an absolute iris command, so a drag sends one
        /// command per mouse event.
        /// </summary>
        private void sldIris_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (sldIris.IsMouseCaptured)
            {
                app.Cna.SendIrisCom(app.Cna.AllOn, CommandModifier.CM_ABS, RcpWindow.GetSliderCommandData(sldIris, e, 19, 8), null);
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseMove(e);
            }
        }

        /* MASTER-BLACK
		   VISUAL LOCAL AND CNA
		 */
        private void MasterBlack_ChangeRel(short value)
        {
            app.Cna.SendBlackMasterCom(app.Cna.AllOn, CommandModifier.CM_REL, value, null);
        }

        /// <summary>
        /// Same capture scheme as the iris slider, sending master-black commands instead.
        /// </summary>
        private void sldMasterBlack_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ButtonState == MouseButtonState.Pressed)
            {
                sldMasterBlack.CaptureMouse();
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseDown(e);
            }
        }

        private void sldMasterBlack_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (sldMasterBlack.IsMouseCaptured)
            {
                // Final absolute master-black value at release, computed the same way as for iris,
                // before capture is released.
                app.Cna.SendBlackMasterCom(app.Cna.AllOn, CommandModifier.CM_ABS, RcpWindow.GetSliderCommandData(sldMasterBlack, e, 19, 8), null);
                sldMasterBlack.ReleaseMouseCapture();
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseUp(e);
            }
        }

        private void sldMasterBlack_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (sldMasterBlack.IsMouseCaptured)
            {
                // Each move while captured sends an absolute master-black command.
                app.Cna.SendBlackMasterCom(app.Cna.AllOn, CommandModifier.CM_ABS, RcpWindow.GetSliderCommandData(sldMasterBlack, e, 19, 8), null);
                e.Handled = true;
            }
            else
            {
                base.OnPreviewMouseMove(e);
            }
        }

        private void MasterBlack_Clear()
        {
            // Sends CM_CLEAR with value 0 and false as the first argument, so unlike the other
            // master-black sends it does not follow app.Cna.AllOn.
            app.Cna.SendBlackMasterCom(false, CommandModifier.CM_CLEAR, 0, null, true);
        }

        /*
		 * Expand/Collapse
		 */
        public bool IsExpandCollapseAllRunning
        {
            // True from the start of ExpandCollapseAll until its last step.
            // CommandPanelExpander_Expanded ignores expansions while this is set, so a bulk expand
            // does not scroll to each panel in turn.
            get;
            set;
        }

        /// <summary>
        /// Expanding is staggered: one expander per 20 ms tick, in index order, driven by a lazily
        /// created timer whose Tag holds the next index. With 16 expanders the flag clears on the
        /// 17th tick, about 340 ms after the call. Collapsing happens at once in one loop. A new
        /// expand call resets Tag to 0 and starts again from the first expander.
        /// </summary>
        public void ExpandCollapseAll(bool expand)
        {
            IsExpandCollapseAllRunning = true;

            if (expand)
            {
                if (m_dtExpandCollapseAll == null)
                {
                    m_dtExpandCollapseAll = new DispatcherTimer();
                    m_dtExpandCollapseAll.Interval = TimeSpan.FromMilliseconds(20);
                    m_dtExpandCollapseAll.Tick += (obj, e) =>
                    {
                        // The timer stops itself on each tick and restarts only after advancing
                        // Tag, so only one step runs at a time.
                        m_dtExpandCollapseAll.Stop();

                        int index = (int)m_dtExpandCollapseAll.Tag;
                        // An index past the last expander ends the run and clears the busy flag
                        // without restarting the timer.
                        if (index >= m_arrayExpander.Count())
                        {
                            IsExpandCollapseAllRunning = false;
                            return;
                        }

                        RcpCustomExpander ex = m_arrayExpander[index];
                        if (ex != null)
                        {
                            // Content is the panel set by AddPanel; expanders that never received
                            // a panel are skipped but still use up one tick.
                            PaintMenu_CommandPanelIF panelIF = ex.Content as PaintMenu_CommandPanelIF;
                            if (panelIF != null)
                            {
                                // シーンファイルが無効の時は展開しない
                                if (panelIF.PanelId != CommandPanelId.PI_SCENE_FILE || app.RcpCameraNo == m_panelcameraNo)
                                {
                                    // The scene-file panel opens only when app.RcpCameraNo equals
                                    // this menu's camera; every other panel always opens.
                                    ex.IsExpanded = true;
                                }
                            }
                        }

                        m_dtExpandCollapseAll.Tag = ++index;
                        m_dtExpandCollapseAll.Start();
                    };
                }

                m_dtExpandCollapseAll.Tag = 0;
                m_dtExpandCollapseAll.Start();
            }
            else
            {
                // Collapsing needs no staggering, so the busy flag is cleared right after the
                // loop.
                for (int i = 0; i < m_arrayExpander.Count(); i++)
                {
                    RcpCustomExpander ex = m_arrayExpander[i];
                    if (ex != null)
                    {
                        ex.IsExpanded = false;
                    }
                }

                IsExpandCollapseAllRunning = false;
            }
        }

        /// <summary>
        /// Expand-all timer; its Tag holds the next expander index as a boxed int.
        /// </summary>
        private DispatcherTimer m_dtExpandCollapseAll;

        /// <summary>
        /// Handles a single panel expanded by the user. It first returns the view to the offset
        /// saved in svPaintMenu_ScrollChanged, then brings the expander into view 20 ms later. Tag
        /// is overwritten on each expansion, so when several panels expand within 20 ms only the
        /// last one is scrolled to.
        /// </summary>
        private void CommandPanelExpander_Expanded(object sender, RoutedEventArgs args)
        {
            if (!IsExpandCollapseAllRunning)
            {
                RcpCustomExpander ex = sender as RcpCustomExpander;
                if (ex != null)
                {
                    /* BringIntoViewによって勝手にスクロールされてしまうので、
					 * ScrollChangedイベント時に取得していた値を代入する
					 */
                    svPaintMenu.ScrollToVerticalOffset(PrevScrollPos);
                    
                    if (m_dtBringIntoView == null)
                    {
                        m_dtBringIntoView = new DispatcherTimer();
                        m_dtBringIntoView.Interval = TimeSpan.FromMilliseconds(20);
                        m_dtBringIntoView.Tick += (obj, e) =>
                        {
                            m_dtBringIntoView.Stop();

                            DoBringIntoView((RcpCustomExpander)m_dtBringIntoView.Tag);
                        };
                    }

                    m_dtBringIntoView.Tag = ex;
                    m_dtBringIntoView.Start();
                }
            }
        }

        /// <summary>
        /// Delayed bring-into-view timer, created on first use. Its Tag holds the expander to show.
        /// </summary>
        private DispatcherTimer m_dtBringIntoView;

        private bool IsDoBringIntoViewRunning
        {
            // True only during DoBringIntoView's own call, which lets OnRequestBringIntoView tell
            // this request apart from all others.
            get;
            set;
        }

        /// <summary>
        /// FrameworkElement.BringIntoView raises RequestBringIntoView before it returns, so the
        /// flag is still set when OnRequestBringIntoView checks it, and it is reset right
        /// afterward. A null ctrl does nothing.
        /// </summary>
        private void DoBringIntoView(FrameworkElement ctrl)
        {
            if (ctrl != null)
            {
                IsDoBringIntoViewRunning = true;
                ctrl.BringIntoView();
                IsDoBringIntoViewRunning = false;
            }
        }

        /// <summary>
        /// Marks every RequestBringIntoView as handled except the one raised from DoBringIntoView.
        /// So expanding panels and other children cannot scroll the menu on their own.
        /// </summary>
        private void OnRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            if (!IsDoBringIntoViewRunning)
            {
                e.Handled = true;
            }
        }

        private double PrevScrollPos
        {
            // Last vertical offset of svPaintMenu, refreshed on every ScrollChanged event.
            get;
            set;
        }

        private void svPaintMenu_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Keeps PrevScrollPos up to date so that CommandPanelExpander_Expanded can restore the
            // position after an expander causes a scroll.
            PrevScrollPos = svPaintMenu.VerticalOffset;
        }
    }
}
