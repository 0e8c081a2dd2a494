/*
 * Turns holding an up or down button into a stream of signed step values sent through the
 * ChangeRel event. A left press on either button starts that button's own DispatcherTimer with a
 * zero interval and a tick count of 1 in its Tag. Each tick stops the timer and checks that the
 * control is enabled and the left button is still held. If both hold, it raises ChangeRel with
 * Step times an acceleration factor, then restarts the timer at ButtonInterval with the count
 * increased. Releasing the button stops the timer, and the Enable dependency property drives both
 * buttons' IsEnabled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Telririx.RcpControls.Items
{
	/// <summary>
	/// RcpUpDownItemControl.xaml の相互作用ロジック
	/// </summary>
	public partial class RcpUpDownItemControl : UserControl
	{
        public delegate void ChangeRelEventHandler(short value);
        /// <summary>
        /// When true, the step sent per tick grows with the tick count through ButtonAccele. When
        /// false, every tick sends exactly Step.
        /// </summary>
        private bool m_bIsAccele = true;
        /// <summary>
        /// Base size of each tick before acceleration. The up button sends it as a positive value
        /// and the down button as a negative one.
        /// </summary>
        private int m_nStep = 64;
        /// <summary>
        /// Delay between repeated ticks after the first one, which fires at once.
        /// </summary>
        private TimeSpan m_tsButtonInterval = TimeSpan.FromMilliseconds(50);

        /// <summary>
        /// Created on the first press and reused for later presses, so its Tick handler is attached
        /// only once. Its Tag holds the tick count as a boxed int.
        /// </summary>
        private DispatcherTimer m_AutoUpTimer;
        private DispatcherTimer m_AutoDownTimer;

        public RcpUpDownItemControl()
        {
            InitializeComponent();
            // Enable defaults to false, so both buttons start disabled until the property is set
            // to true.
            EnableControl((bool)GetValue(EnableProperty));
        }

        public static readonly DependencyProperty EnableProperty =
            DependencyProperty.Register("Enable", typeof(bool), typeof(RcpUpDownItemControl),
            new FrameworkPropertyMetadata(false, new PropertyChangedCallback(OnEnableChanged)));

        public bool Enable
        {
            get { return (bool)GetValue(EnableProperty); }
            set { SetValue(EnableProperty, value); }
        }
        public bool IsAccele
        {
            get { return m_bIsAccele; }
            set { m_bIsAccele = value; }
        }
        public int Step
        {
            get { return m_nStep; }
            set { m_nStep = value; }
        }
        /// <summary>
        /// Takes milliseconds. Each tick reassigns the timer interval, so a new value takes effect
        /// at the next tick of a repeat that is already running.
        /// </summary>
        public int ButtonInterval
        {
            set { m_tsButtonInterval = TimeSpan.FromMilliseconds(value); }
        }

        private static void OnEnableChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            RcpUpDownItemControl control = (RcpUpDownItemControl)obj;
            control.EnableControl((bool)obj.GetValue(EnableProperty));
        }
        private void EnableControl(bool onoff)
        {
            buttonDown.IsEnabled = onoff;
            buttonUp.IsEnabled = onoff;
        }

        public static RoutedCommand ClearCommand = new RoutedCommand();
        public static RoutedCommand ClearPanelCommand = new RoutedCommand();

		public event ChangeRelEventHandler ChangeRel;

		private void FireChangeRelEvent(short value)
		{
			// With no subscriber the step value is simply dropped.
			if (null != ChangeRel)
				ChangeRel(value);
		}

        private double MouseAccele(int n)
        {
            double dAccel = 1;
            if (n < 3)
            {
                dAccel = 1;
            }
            else if (n < 5)
            {
                dAccel = 1.5;
            }
            else if (n < 10)
            {
                dAccel = 2;
            }
            else
            {
                dAccel = 3;
            }
            return dAccel;
        }

        /// <summary>
        /// Maps the tick count to a step multiplier: counts 1 to 24 give 1, 25 to 49 give 1.5, 50
        /// to 74 give 2, and 75 and above give 2.5. With Step 64 that sends 64, 96, 128 and then
        /// 160 per tick. At the default 50 ms interval, the first rise comes about 1.2 s into a
        /// hold.
        /// </summary>
        private double ButtonAccele(int n)
        {
            double dAccel = 1;
            if (n < 25)
            {
                dAccel = 1;
            }
            else if (n < 50)
            {
                dAccel = 1.5;
            }
            else if (n < 75)
            {
                dAccel = 2;
            }
            else
            {
                dAccel = 2.5;
            }
            return dAccel;
        }

        private void buttonUp_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if(Enable)
            {
                if (m_AutoUpTimer == null)
                {
                    m_AutoUpTimer = new DispatcherTimer();
                    m_AutoUpTimer.Tick += new EventHandler(AutoUpTimer_Tick);
                }
                // A zero interval makes the first step fire on the next dispatcher pass instead of
                // after a delay. Resetting Tag to 1 restarts acceleration on every press.
                m_AutoUpTimer.Interval = TimeSpan.FromMilliseconds(0);
                m_AutoUpTimer.Tag = 1;
                m_AutoUpTimer.Start();
            }
        }

        private void buttonUp_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The null check covers a release that had no earlier enabled press.
            if (m_AutoUpTimer != null && m_AutoUpTimer.IsEnabled)
            {
                m_AutoUpTimer.Stop();
            }
        }

        private void buttonDown_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if(Enable)
            {
                if (m_AutoDownTimer == null)
                {
                    m_AutoDownTimer = new DispatcherTimer();
                    m_AutoDownTimer.Tick += new EventHandler(AutoDownTimer_Tick);
                }
                m_AutoDownTimer.Interval = TimeSpan.FromMilliseconds(0);
                m_AutoDownTimer.Tag = 1;
                m_AutoDownTimer.Start();
            }
        }

        private void buttonDown_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (m_AutoDownTimer != null && m_AutoDownTimer.IsEnabled)
            {
                m_AutoDownTimer.Stop();
            }
        }

        private void AutoUpTimer_Tick(object sender, EventArgs e)
        {
            DispatcherTimer timer = sender as DispatcherTimer;
            // Stopping first means an early return leaves the timer stopped. The checks below also
            // end the repeat if Enable turns false during a hold, or if the left button is up
            // without the mouse-up handler having run.
            timer.Stop();
            if (!Enable || Mouse.LeftButton != MouseButtonState.Pressed)
                return;
            int count = (int)timer.Tag;
            double accel = 1;
            if (IsAccele)
            {
                accel = ButtonAccele(count);
            }
            // The product is truncated to int and then clamped to short.MaxValue. For example,
            // Step 20000 at accel 2.5 gives 50000, which is sent as 32767.
            int vel = (int)(Step * accel);
            short vel2 = 0;
            if (vel > short.MaxValue)
            {
                vel2 = short.MaxValue;
            }
            else
            {
                vel2 = (short)vel;
            }
            FireChangeRelEvent(vel2);
            timer.Interval = m_tsButtonInterval;
            timer.Tag = ++count;
            timer.Start();
        }

        private void AutoDownTimer_Tick(object sender, EventArgs e)
        {
            DispatcherTimer timer = sender as DispatcherTimer;
            timer.Stop();
            if (!Enable || Mouse.LeftButton != MouseButtonState.Pressed)
                return;
            int count = (int)timer.Tag;
            double accel = 1;
            if (IsAccele)
            {
                accel = ButtonAccele(count);
            }
            // Negated after truncation, so for the same count the down step has the same size as
            // the up step. Only the lower bound is clamped here.
            int vel = -(int)(Step * accel);
            short vel2 = 0;
            if (vel < short.MinValue)
            {
                vel2 = short.MinValue;
            }
            else
            {
                vel2 = (short)vel;
            }
            FireChangeRelEvent(vel2);
            timer.Interval = m_tsButtonInterval;
            timer.Tag = ++count;
            timer.Start();
        }

	}
}
