/*
 * Lets the user store, recall and cancel scene files for one camera. The constructor builds 32
 * numbered scene buttons into wpSceneFile, and Initialize(cam_no) binds them to that camera's
 * value object. Each button's checkmark follows ScenefileRecalledNo, its visibility follows
 * ScenefileCount, and its enabled state follows shared camera state plus ScenefileCount. The store
 * button's style follows ScenefileStore. A scene button press, taken on Click or on mouse down
 * depending on app.ButtonTrigger, does one of three things: it stores to that number while store
 * is set, cancels the recall if it is the recalled scene, or otherwise recalls it.
 */
using Telririx.Common.CnaClassLibrary;
using Telririx.PcRcp;
using Telririx.RcpCommon;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpInterface;
using Telririx.RcpCommon.RcpResources;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Telririx.RcpControls.PaintMenu
{
    public partial class RcpPaintMenu_SceneFile : UserControl, PaintMenu_CommandPanelIF
    {
        App app = Application.Current as App;
        int m_panelcameraNo = -1;
        CommandId[] m_scan_commands = { CommandId.CI_SC_SCENE_RECALL,
                                          CommandId.CI_SC_SCENE_RECALL_CANCEL};

        /// <summary>
        /// Index i holds scene number i + 1; that number is also kept in the button's Tag as a
        /// boxed int.
        /// </summary>
        RcpCustomButton[] m_SceneButton = new RcpCustomButton[32];      // 0=No1~31=No32 (array index)

        public RcpPaintMenu_SceneFile()
        {
            InitializeComponent();

            // The buttons are made once here and never added or removed later, so there are always
            // 32; Initialize only rebinds them, and their visibility comes from the ScenefileCount
            // binding.
            for (int i = 0; i < m_SceneButton.Length; i++)
            {
                RcpCustomButton btn = new RcpCustomButton();
                btn.Style = Application.Current.FindResource("RcpCustomButtonStyle_RadioButton") as Style;
                btn.Content = i + 1;
                // The handlers cast Tag back with (Int32), so it must stay a boxed int; the value
                // 1 to 32 also fits the (byte) cast used when sending.
                btn.Tag = i + 1;
                btn.Height = 26;
                btn.Width = 44;
                // Both Click and PreviewMouseLeftButtonDown are wired, but each handler checks
                // app.ButtonTrigger first, so a press acts only once in either mode.
                btn.Click += new RoutedEventHandler(SceneNo_Click);
                btn.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(SceneNo_PreviewMouseLeftButtonDown);
                m_SceneButton[i] = btn;
                wpSceneFile.Children.Add(btn);
            }
        }

        #region PaintMenu_CommandPanelIF メンバ

        public string PanelName
        {
            get { return "Scene File"; }
        }

        public CommandPanelId PanelId
        {
            get { return CommandPanelId.PI_SCENE_FILE; }
        }

        public CommandId[] ScanCommands
        {
            get { return m_scan_commands; }
        }

        /// <summary>
        /// As in the other paint panels: a negative cam_no changes nothing, and otherwise old
        /// bindings are cleared before new ones are set for the new camera.
        /// </summary>
        public void Initialize(int cam_no)
        {
            if (cam_no >= 0)
            {
                m_panelcameraNo = cam_no;

                // btnStore has two bound targets, Style and IsEnabled, and each is cleared before
                // rebinding.
                if (BindingOperations.IsDataBound(btnStore, StyleProperty))
                {
                    BindingOperations.ClearBinding(btnStore, StyleProperty);
                }
                if (BindingOperations.IsDataBound(btnStore, IsEnabledProperty))
                {
                    BindingOperations.ClearBinding(btnStore, IsEnabledProperty);
                }
                // Each scene button has three bound targets: checkmark, visibility and enabled
                // state.
                foreach (RcpCustomButton b in m_SceneButton)
                {
                    if (BindingOperations.IsDataBound(b, RcpCustomButton.CheckmarkIsVisibleProperty))
                    {
                        BindingOperations.ClearBinding(b, RcpCustomButton.CheckmarkIsVisibleProperty);
                    }
                    if (BindingOperations.IsDataBound(b, VisibilityProperty))
                    {
                        BindingOperations.ClearBinding(b, VisibilityProperty);
                    }
                    if (BindingOperations.IsDataBound(b, IsEnabledProperty))
                    {
                        BindingOperations.ClearBinding(b, IsEnabledProperty);
                    }
                }

                //binding SceneStore store value : data 
                Binding b1 = new Binding("ScenefileStore");
                b1.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b1.Mode = BindingMode.OneWay;
                // BoolToRedCustomButtonStyleConverter picks the button's Style from
                // ScenefileStore, so the store state shows on the button itself.
                b1.Converter = new BoolToRedCustomButtonStyleConverter();
                BindingOperations.SetBinding(btnStore, StyleProperty, b1);

                //binding Scene store(button) : enable
                MultiBinding MultiBind1 = new MultiBinding();

                Collection<BindingBase> bindings1 = MultiBind1.Bindings;
                // ScenefileCount is added as the seventh input, after the six shared state values.
                AddBindingCollection(bindings1, "ScenefileCount");      //add binding collection

                MultiBind1.Converter = new EnableMultiValueConverter();
                MultiBind1.Mode = BindingMode.OneWay;                    //設定必要
                BindingOperations.SetBinding(btnStore, IsEnabledProperty, MultiBind1);


                // Every button gets its own three bindings, which differ only in the
                // ConverterParameter taken from its Tag.
                for (int i = 0; i < m_SceneButton.Length; i++)
                {
                    //binding checkmark appear
                    Binding b2 = new Binding("ScenefileRecalledNo");
                    b2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    b2.Mode = BindingMode.OneWay;
                    b2.Converter = new CnaByteValueToSceneRecallNoConverter();
                    // The converter receives this button's scene number as the parameter along
                    // with ScenefileRecalledNo, for example 5 for the button at index 4.
                    b2.ConverterParameter = m_SceneButton[i].Tag;
                    BindingOperations.SetBinding(m_SceneButton[i], RcpCustomButton.CheckmarkIsVisibleProperty, b2);

                    //binding Scene button : visibility
                    Binding b3 = new Binding("ScenefileCount");
                    b3.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    b3.Mode = BindingMode.OneWay;
                    b3.Converter = new SceneBtnVisibilityConverter();
                    // The visibility converter likewise receives the button's number together with
                    // ScenefileCount.
                    b3.ConverterParameter = m_SceneButton[i].Tag;
                    BindingOperations.SetBinding(m_SceneButton[i], VisibilityProperty, b3);

                    //binding Scene button : enable
                    MultiBinding MultiBind2 = new MultiBinding();

                    Collection<BindingBase> bindings2 = MultiBind2.Bindings;
                    AddBindingCollection(bindings2, "ScenefileCount");      //add binding collection

                    MultiBind2.Converter = new EnableMultiValueConverter();
                    MultiBind2.Mode = BindingMode.OneWay;                    //設定必要
                    BindingOperations.SetBinding(m_SceneButton[i], IsEnabledProperty, MultiBind2);
                }
            }
        }

        /// <summary>
        /// Appends seven OneWay bindings, or six when propertyName is null or empty, and none while
        /// m_panelcameraNo is negative. The first comes from app.Cna and is shared by all cameras;
        /// the rest come from the selected camera's value object.
        /// </summary>
        private void AddBindingCollection(Collection<BindingBase> bindings, string propertyName)
        {
            if (m_panelcameraNo >= 0)
            {
                //binding cna.CameraNo[common] : data
                Binding b1 = new Binding("CameraNo");
                b1.Source = app.Cna;
                b1.Mode = BindingMode.OneWay;
                bindings.Add(b1);

                //binding cna.Connect[common] : data
                Binding b2 = new Binding("Connect");
                b2.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b2.Mode = BindingMode.OneWay;
                bindings.Add(b2);

                Binding b3 = new Binding("CameraPower");
                b3.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b3.Mode = BindingMode.OneWay;
                bindings.Add(b3);

                Binding b4 = new Binding("ReservePanelActive");
                b4.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b4.Mode = BindingMode.OneWay;
                bindings.Add(b4);

                Binding b5 = new Binding("Parallel");
                b5.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b5.Mode = BindingMode.OneWay;
                bindings.Add(b5);

                Binding b6 = new Binding("ReserveIrisMbActive");
                b6.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                b6.Mode = BindingMode.OneWay;
                bindings.Add(b6);

                //binding cna.Command[common] : data
                if (!string.IsNullOrEmpty(propertyName))
                {
                    Binding b = new Binding(propertyName);
                    b.Source = app.Cna.CnaValueArray[m_panelcameraNo];
                    b.Mode = BindingMode.OneWay;
                    bindings.Add(b);
                }
            }
        }

        #endregion

        #region イベント ハンドラ

        /// <summary>
        /// Acts only in Click mode; the press handler below covers Down mode, so one press never
        /// calls SetSceneStoreOn twice.
        /// </summary>
        private void btnStore_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                app.Cna.SetSceneStoreOn();
            }
        }

        private void btnStore_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                app.Cna.SetSceneStoreOn();
            }
        }

        /// <summary>
        /// Does nothing before Initialize has set a camera, since m_panelcameraNo is then -1.
        /// </summary>
        private void SceneNo_Click(object sender, RoutedEventArgs e)
        {
            if (app.ButtonTrigger == App.ButtonExecType.Click)
            {
                RcpCustomButton sender1 = (RcpCustomButton)sender;
                int Tag = (Int32)sender1.Tag;

                if (m_panelcameraNo >= 0)
                {
                    // While store is set, the press stores the current settings under this
                    // button's number, and SetSceneStoreOn is then called again.
                    if (app.Cna.CnaValueArray[m_panelcameraNo].ScenefileStore)
                    {
                        app.Cna.SendSceneStoreCom(app.Cna.AllOn, (byte)Tag, true);
                        app.Cna.SetSceneStoreOn();
                    }
                    else
                    {
                        // m_valid is checked first so that an invalid recalled number is never
                        // compared. Pressing the recalled scene, for example Tag 3 while 3 is
                        // recalled, sends a recall cancel, and any other number sends a recall of
                        // that number.
                        if (app.Cna.CnaValueArray[m_panelcameraNo].ScenefileRecalledNo.m_valid
                            && app.Cna.CnaValueArray[m_panelcameraNo].ScenefileRecalledNo.m_value == Tag)
                        {
                            app.Cna.SendSceneRecallCancelCom(app.Cna.AllOn, true);
                        }
                        else
                        {
                            app.Cna.SendSceneRecallCom(app.Cna.AllOn, (byte)Tag, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same logic as SceneNo_Click, but used when the trigger mode is Down. Changes to
        /// one must be made in both.
        /// </summary>
        private void SceneNo_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Acts only in Down mode, mirroring the Click-mode handler above.
            if (app.ButtonTrigger == App.ButtonExecType.Down)
            {
                RcpCustomButton sender1 = (RcpCustomButton)sender;
                int Tag = (Int32)sender1.Tag;

                if (m_panelcameraNo >= 0)
                {
                    if (app.Cna.CnaValueArray[m_panelcameraNo].ScenefileStore)
                    {
                        app.Cna.SendSceneStoreCom(app.Cna.AllOn, (byte)Tag, true);
                        app.Cna.SetSceneStoreOn();
                    }
                    else
                    {
                        // Same recalled-number test as in SceneNo_Click: m_valid is checked first,
                        // and a match cancels the recall instead of recalling again.
                        if (app.Cna.CnaValueArray[m_panelcameraNo].ScenefileRecalledNo.m_valid
                            && app.Cna.CnaValueArray[m_panelcameraNo].ScenefileRecalledNo.m_value == Tag)
                        {
                            app.Cna.SendSceneRecallCancelCom(app.Cna.AllOn, true);
                        }
                        else
                        {
                            app.Cna.SendSceneRecallCom(app.Cna.AllOn, (byte)Tag, true);
                        }
                    }
                }
            }
        }

        #endregion 

    }
}
