/*
 * Extends Expander with six dependency properties for styling: header button visibility, highlight
 * and shadow brushes with their thicknesses, and a corner radius. Like the other controls here it
 * adds no behaviour. The values take effect only through bindings in a style or template.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace Telririx.RcpCommon.RcpResources
{
    public class RcpCustomExpander : Expander
    {
        #region HeaderButton visibility
        /// <summary>
        /// Defaults to Visible, so the header button shows until a style or caller sets Collapsed
        /// or Hidden.
        /// </summary>
        public static readonly DependencyProperty HeaderButtonVisibilityProperty = DependencyProperty.Register(
            "HeaderButtonVisibility",
            typeof(System.Windows.Visibility),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomExpander),
            new FrameworkPropertyMetadata(Visibility.Visible));
        public System.Windows.Visibility HeaderButtonVisibility
        {
            set { SetValue(HeaderButtonVisibilityProperty, value); }
            get { return (System.Windows.Visibility)GetValue(HeaderButtonVisibilityProperty); }
        }
        #endregion

        #region Highlight color
        /// <summary>
        /// Spelled HighLightBrush with a capital L, unlike HighlightBrush on RcpCustomButton.
        /// Bindings are case-sensitive and must match this registered name.
        /// </summary>
        public static readonly DependencyProperty HighLightBrushProperty = DependencyProperty.Register(
            "HighLightBrush",
            typeof(System.Windows.Media.Brush),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomExpander),
            new FrameworkPropertyMetadata(Brushes.Transparent));
        public System.Windows.Media.Brush HighLightBrush
        {
            set { SetValue(HighLightBrushProperty, value); }
            get { return (System.Windows.Media.Brush)GetValue(HighLightBrushProperty); }
        }
        #endregion

        #region Highlight Thickness
        /// <summary>
        /// The metadata gives no default, so a value-type property falls back to its own default.
        /// An unset thickness is therefore zero on every side and draws nothing.
        /// </summary>
        public static readonly DependencyProperty HighLightThicknessProperty = DependencyProperty.Register(
            "HighLightThickness",
            typeof(Thickness),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomExpander),
            new FrameworkPropertyMetadata());
        public Thickness HighLightThickness
        {
            set { SetValue(HighLightThicknessProperty, value); }
            get { return (Thickness)GetValue(HighLightThicknessProperty); }
        }
        #endregion

        #region Shadow color
        /// <summary>
        /// Uses Transparent instead of null, so a template that binds a Fill or BorderBrush here
        /// always gets a brush even when none is set.
        /// </summary>
        public static readonly DependencyProperty ShadowBrushProperty = DependencyProperty.Register(
            "ShadowBrush",
            typeof(System.Windows.Media.Brush),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomExpander),
            new FrameworkPropertyMetadata(Brushes.Transparent));
        public System.Windows.Media.Brush ShadowBrush
        {
            set { SetValue(ShadowBrushProperty, value); }
            get { return (System.Windows.Media.Brush)GetValue(ShadowBrushProperty); }
        }
        #endregion

        #region Shadow Thickness
        /// <summary>
        /// Has the same zero-on-every-side default as HighLightThickness. The shadow and highlight
        /// thicknesses are independent values.
        /// </summary>
        public static readonly DependencyProperty ShadowThicknessProperty = DependencyProperty.Register(
            "ShadowThickness",
            typeof(Thickness),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomExpander),
            new FrameworkPropertyMetadata());
        public Thickness ShadowThickness
        {
            set { SetValue(ShadowThicknessProperty, value); }
            get { return (Thickness)GetValue(ShadowThicknessProperty); }
        }
        #endregion

        #region Expander Corner Radius
        /// <summary>
        /// When unset, the radius is zero on every corner, which gives square corners wherever a
        /// template binds it.
        /// </summary>
        public static readonly DependencyProperty ExpanderCornerRadiusProperty = DependencyProperty.Register(
            "ExpanderCornerRadius",
            typeof(CornerRadius),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomExpander),
            new FrameworkPropertyMetadata());
        public CornerRadius ExpanderCornerRadius
        {
            set { SetValue(ExpanderCornerRadiusProperty, value); }
            get { return (CornerRadius)GetValue(ExpanderCornerRadiusProperty); }
        }
        #endregion
    }
}
