/*
 * Extends Button with six dependency properties that carry styling data: two brushes, a line
 * visibility, a stroke thickness, a checkmark flag and a checkmark colour choice. The class has no
 * logic of its own. Each CLR property only forwards to GetValue or SetValue, so the values take
 * effect only where a style or template binds to them by their registered names.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace Telririx.RcpCommon.RcpResources
{
    public class RcpCustomButton : Button
    {
        /// <summary>
        /// Blue is pinned to 0, so a defaulted CheckMarkColor and the registered default of the
        /// property are both Blue. Green and Orange follow as 1 and 2.
        /// </summary>
        public enum CheckMarkColor
        {
            Blue = 0,
            Green,
            Orange
        }

        #region HighlightBrush
        /// <summary>
        /// Defaults to the shared, frozen Transparent brush instead of null, so anything bound to
        /// it always receives a usable Brush.
        /// </summary>
        public static readonly DependencyProperty HighlightBrushProperty = DependencyProperty.Register(
            "HighlightBrush",
            typeof(System.Windows.Media.Brush),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomButton),
            new FrameworkPropertyMetadata(Brushes.Transparent));
        public System.Windows.Media.Brush HighlightBrush
        {
            // XAML, styles and bindings call SetValue directly and bypass this wrapper, so any
            // logic added to a setter here would not run for them.
            set { SetValue(HighlightBrushProperty, value); }
            get { return (System.Windows.Media.Brush)GetValue(HighlightBrushProperty); }
        }
        #endregion

        #region LineBrush
        public static readonly DependencyProperty LineBrushProperty = DependencyProperty.Register(
            "LineBrush",
            typeof(System.Windows.Media.Brush),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomButton),
            new FrameworkPropertyMetadata(Brushes.Transparent));
        public System.Windows.Media.Brush LineBrush
        {
            set { SetValue(LineBrushProperty, value); }
            get { return (System.Windows.Media.Brush)GetValue(LineBrushProperty); }
        }
        #endregion

        #region LineVisibility
        public static readonly DependencyProperty LineVisibilityProperty = DependencyProperty.Register(
            "LineVisibility",
            typeof(System.Windows.Visibility),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomButton),
            new FrameworkPropertyMetadata(Visibility.Visible));
        public System.Windows.Visibility LineVisibility
        {
            set { SetValue(LineVisibilityProperty, value); }
            get { return (System.Windows.Visibility)GetValue(LineVisibilityProperty); }
        }
        #endregion

        #region ShapeStrokeThickness
        /// <summary>
        /// The default is cast to double because a metadata default must match the registered type
        /// exactly. A plain 1 would box as an int, and Register would then throw when the type is
        /// initialised.
        /// </summary>
        public static readonly DependencyProperty ShapeStrokeThicknessProperty = DependencyProperty.Register(
            "ShapeStrokeThickness",
            typeof(double),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomButton),
            new FrameworkPropertyMetadata((double)1));
        public double ShapeStrokeThickness
        {
            set { SetValue(ShapeStrokeThicknessProperty, value); }
            get { return (double)GetValue(ShapeStrokeThicknessProperty); }
        }
        #endregion

        #region CheckmarkIsVisible
        public static readonly DependencyProperty CheckmarkIsVisibleProperty = DependencyProperty.Register(
            "CheckmarkIsVisible",
            typeof(bool),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomButton),
            new FrameworkPropertyMetadata(false));
        public bool CheckmarkIsVisible
        {
            set { SetValue(CheckmarkIsVisibleProperty, value); }
            get { return (bool)GetValue(CheckmarkIsVisibleProperty); }
        }
        #endregion

        #region CheckmarkCircleColor
        /// <summary>
        /// Registered as CheckmarkColorData, which is the name bindings must use, even though the
        /// region label says circle colour.
        /// </summary>
        public static readonly DependencyProperty CheckmarkColorDataProperty = DependencyProperty.Register(
            "CheckmarkColorData",
            typeof(CheckMarkColor),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomButton),
            new FrameworkPropertyMetadata(CheckMarkColor.Blue));
        public CheckMarkColor CheckmarkColorData
        {
            set { SetValue(CheckmarkColorDataProperty, value); }
            get { return (CheckMarkColor)GetValue(CheckmarkColorDataProperty); }
        }
        #endregion
    }
}
