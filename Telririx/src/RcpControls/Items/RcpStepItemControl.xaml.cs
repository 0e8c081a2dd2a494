/*
 * A drop-down selector: a click on the toggle button opens a context menu built from
 * StepDataArray, one item per entry labelled with m_label and carrying m_value. Choosing an item
 * raises ChangeStep with that value as a byte. The menu is built on the first click and kept until
 * StepDataArray changes, which discards it so the next click rebuilds it. Before each opening, a
 * CheckItem subscriber, if any, returns a flag byte per item that sets its visibility, enabled
 * state, colour and check mark. The toggle's checked state follows the menu: a second click closes
 * it, and the Closed handler unchecks the toggle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using Telririx.RcpCommon;
using Telririx.RcpCommon.RcpResources;
using Telririx.RcpCommon.RcpConverter;

namespace Telririx.RcpControls.Items
{
    /// <summary>
    /// RcpStepItemControl.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpStepItemControl : UserControl
    {
        #region delegate
        public delegate void ChangeStepEventHandler(RcpStepItemControl sender, byte value);
        /// <summary>
        /// The returned byte is a set of flags: 0x01 visible, 0x02 enabled, 0x04 grayed colour,
        /// 0x08 highlight colour, 0x10 checked.
        /// </summary>
        public delegate byte CheckItemEventHandler(RcpStepItemControl sender, byte value);
        #endregion

        #region private member
        /// <summary>
        /// Copy of StepDataArray, taken in its change callback.
        /// </summary>
        private StepData[]      m_step_data;
        /// <summary>
        /// The menu built on demand; null means it is built again on the next click.
        /// </summary>
        private ContextMenu     m_menu;
        /// <summary>
        /// Stored so the size setters can reapply the layout.
        /// </summary>
        private Alignment       m_lblAlign = Alignment.Left;
        private double          m_spinboxwidht = 100.0;
        private double          m_spinboxheight = 26.0;
        /// <summary>
        /// Null by default; items flagged neither grayed nor highlighted then keep their current
        /// foreground.
        /// </summary>
        private Brush           m_brNormalFgColor;
        /// <summary>
        /// Read from application resources when the control is constructed, so the resource must
        /// exist by then.
        /// </summary>
        private Brush           m_brHighlightFgColor = (Brush)Application.Current.FindResource("rcpBrushForeground");
        private Brush           m_brGrayedFgColor = Brushes.DarkGray;
        #endregion

        #region property
        public static readonly DependencyProperty EnableProperty =
                        DependencyProperty.Register("Enable", typeof(bool), typeof(RcpStepItemControl), 
                        new FrameworkPropertyMetadata( false, 
                        new PropertyChangedCallback(OnEnableChanged)));
        public bool Enable
        {
            get { return (bool)GetValue(EnableProperty); }
            set { SetValue(EnableProperty, value); }
        }
        public Label LabelControl { get { return labelName; } }
        public object LabelContent { get { return labelName.Content; } set { labelName.Content = value; } }
        public static readonly DependencyProperty ButtonContentProperty =
                        DependencyProperty.Register("ButtonContent", typeof(object), typeof(RcpStepItemControl), 
                        new FrameworkPropertyMetadata( null, 
                            new PropertyChangedCallback(OnButtonContentChanged)));
        public object ButtonContent
        {
            get { return GetValue(ButtonContentProperty);}
            set { SetValue(ButtonContentProperty, value); }
        }
        public static readonly DependencyProperty StepDataArrayProperty =
            DependencyProperty.Register("StepDataArray", typeof(StepData[]), typeof(RcpStepItemControl),
                 new FrameworkPropertyMetadata(null,
                     new PropertyChangedCallback(OnStepDataArrayChanged)));

        public StepData[] StepDataArray
        {
            get { return (StepData[])GetValue(StepDataArrayProperty); }
            set { SetValue(StepDataArrayProperty, value); }
        }

        /// <summary>
        /// Write-only. For Top, a bottom margin of the spin box height lifts the label into a row
        /// above the border. For Left, a right margin of the spin box width keeps the label beside
        /// it.
        /// </summary>
        public Alignment LabelAlignment
        {
            set
            {
                m_lblAlign = value;
                switch(m_lblAlign)
                {
                case Alignment.Top:
                    labelName.Margin = new Thickness(0,0,0,SpinboxHeight);
                    labelName.Padding = new Thickness(0,0,0,2);
                    labelName.VerticalContentAlignment = VerticalAlignment.Bottom;
                    labelName.HorizontalContentAlignment = HorizontalAlignment.Left;
                    bdrPulldown.HorizontalAlignment = HorizontalAlignment.Left;
                    break;
                case Alignment.Left:
                    labelName.Margin = new Thickness(0,0,SpinboxWidth,0);
                    labelName.Padding = new Thickness(0,0,4,0);
                    labelName.VerticalContentAlignment = VerticalAlignment.Center;
                    labelName.HorizontalContentAlignment = HorizontalAlignment.Right;
                    bdrPulldown.HorizontalAlignment = HorizontalAlignment.Right;
                    break;
                }
            }
        }
        public Visibility LabelVisibility 
        {
            set 
            { 
                labelName.Visibility = value; 
            }
        }
        /// <summary>
        /// Resizes the pulldown border, then reapplies the alignment because the label margins
        /// depend on this value.
        /// </summary>
        public double SpinboxWidth
        {
            get { return m_spinboxwidht; }
            set
            {
                m_spinboxwidht = value;
                bdrPulldown.Width = m_spinboxwidht;
                LabelAlignment = m_lblAlign;
            }
        }
        public double SpinboxHeight
        {
            get { return m_spinboxheight; }
            set
            {
                m_spinboxheight = value;
                bdrPulldown.Height = m_spinboxheight;
                LabelAlignment = m_lblAlign;
            }
        }
        public Brush HighlightFgColor
        {
            get { return m_brHighlightFgColor; }
            set { m_brHighlightFgColor = value; }
        }
        public Brush NormalFgColor
        {
            get { return m_brNormalFgColor; }
            set { m_brNormalFgColor = value; }
        }
        public Brush GrayedFgColor
        {
            get { return m_brGrayedFgColor; }
            set { m_brGrayedFgColor = value; }
        }

        static private void OnEnableChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpStepItemControl ctrl = (RcpStepItemControl)obj;
            ctrl.EnableControl((bool)obj.GetValue(EnableProperty));
        }
        /// <summary>
        /// Disabling closes an open menu, which raises Closed and so unchecks the toggle as well.
        /// </summary>
        protected void EnableControl(bool onoff)
        {
            tglPulldown.IsEnabled = onoff;
            if (onoff)
            {
                labelName.Foreground = (Brush)Application.Current.FindResource("rcpBrushForeground");
            }
            else
            {
                labelName.Foreground = (Brush)new SolidColorBrush(Color.FromRgb(104, 104, 104));
                if (null != m_menu && m_menu.IsOpen)
                {
                    m_menu.IsOpen = false;
                }
            }
        }
        static private void OnButtonContentChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpStepItemControl ctrl = (RcpStepItemControl)obj;
            ctrl.tglPulldown.Content = obj.GetValue(ButtonContentProperty);
        }

        /// <summary>
        /// Dropping the menu forces the next click to rebuild it from the new array.
        /// </summary>
        static private void OnStepDataArrayChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpStepItemControl ctrl = (RcpStepItemControl)obj;
            ctrl.m_step_data = (StepData[])obj.GetValue(StepDataArrayProperty);
            ctrl.m_menu = null;
        }

        #endregion

        #region custom event
        public event ChangeStepEventHandler ChangeStep;
        protected void FireChangeStepEvent(byte value)
        {
            if (ChangeStep != null)
            {
                ChangeStep(this,value);
            }
        }
     
        
        public event CheckItemEventHandler CheckItem;
        /// <summary>
        /// With no subscriber the result is 0x03: visible, enabled, unchecked and in the default
        /// colour.
        /// </summary>
        protected byte FireCheckItemEvent(byte value)
        {
            byte v = 0x03;
            if (CheckItem != null)
            {
                v = CheckItem(this,value);
            }
            return v;
        }
        #endregion

        #region constructor
        public RcpStepItemControl()
        {
            InitializeComponent();
            // The callback does not run for the default value false, so the initial disabled state
            // is applied here.
            EnableControl((bool)this.GetValue(EnableProperty));
        }
        #endregion

        #region event handle
        /// <summary>
        /// Handling the preview press stops the toggle button from flipping IsChecked on its own,
        /// so this code alone keeps it in step with the menu.
        /// </summary>
        private void tglPulldown_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // ボタンを押した時にメニューを設定して表示する
            if (this.IsEnabled && e.LeftButton == MouseButtonState.Pressed)    
            {
                if (null != m_menu)
                {
                    // A press while the menu is open only closes it.
                    if (tglPulldown.IsChecked == true)
                    {
                        tglPulldown.IsChecked = false;
                        m_menu.IsOpen = false;
                        e.Handled = true;
                        return;
                    }
                }
                if (null == m_menu && null != m_step_data)
                {
                    m_menu = new ContextMenu();
                    m_menu.Closed += new RoutedEventHandler(ContextMenu_Closed);
                    foreach(StepData dat in m_step_data)
                    {
                        MenuItem item = new MenuItem();
                        item.Header = dat.m_label;
                        item.Click += new RoutedEventHandler(Click_ChangeStepMenu);
                        // The value is read back with Convert.ToByte, so it must convert to a
                        // number from 0 to 255 or the conversion throws.
                        item.CommandParameter = dat.m_value;
                        item.FontFamily = new System.Windows.Media.FontFamily("Arial");
                        // Taken when the menu is built; later width changes apply only after a
                        // rebuild.
                        item.MinWidth = SpinboxWidth;
                        m_menu.Items.Add(item);
                    }
                    m_menu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                    // The menu drops down below the pulldown border.
                    m_menu.PlacementTarget = bdrPulldown;
                }
                
                if (m_menu != null)
                {
                    Byte dat;
                    byte ret;
                    if (CheckItem != null)
                    {
                        // The flags are asked for again on every opening, so item states can
                        // change between openings.
                        foreach (MenuItem item in m_menu.Items)
                        {
                            if (item != null)
                            {
                                dat = Convert.ToByte(item.CommandParameter);
                                ret = FireCheckItemEvent(dat);
                                if((ret & 0x01) != 0x00)
                                {
                                    item.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    item.Visibility = Visibility.Collapsed;
                                }
                                if((ret & 0x02)!= 0x00)
                                {
                                    item.IsEnabled = true;
                                }
                                else
                                {
                                    item.IsEnabled = false;
                                }
                                // Grayed wins over highlight: 0x0C gives the grayed colour. For
                                // example, 0x13 means visible, enabled, normal colour and checked,
                                // while 0x05 means visible, disabled and grayed.
                                if((ret & 0x04) != 0x00)
                                {
                                    item.Foreground = GrayedFgColor;
                                }
                                else if((ret & 0x08) != 0x00)
                                {
                                    item.Foreground = HighlightFgColor;
                                }
                                else if (NormalFgColor != null)
                                {
                                    item.Foreground = NormalFgColor;
                                }
                                if((ret & 0x10) != 0x00)
                                {
                                    item.IsChecked = true;
                                }
                                else
                                {
                                    item.IsChecked = false;
                                }
                            }
                        }
                    }
                    // The toggle is checked together with opening the menu, and unchecked again by
                    // ContextMenu_Closed.
                    tglPulldown.IsChecked = true;
                    m_menu.IsOpen = true;
                    e.Handled = true;

                    return;
                }
            }
            base.OnPreviewMouseDown(e);
        }
        #endregion
        #region event handle

        private void ContextMenu_Closed(object sender,RoutedEventArgs e)
        {
            tglPulldown.IsChecked = false;
        }


        private void Click_ChangeStepMenu(object sender, RoutedEventArgs e)
        {
            // The source is the clicked MenuItem, and its CommandParameter holds the step value
            // set when the menu was built.
            MenuItem mi = (MenuItem)(e.Source);
            byte value = Convert.ToByte(mi.CommandParameter);
            FireChangeStepEvent(value);
        }
        #endregion

    }

}
