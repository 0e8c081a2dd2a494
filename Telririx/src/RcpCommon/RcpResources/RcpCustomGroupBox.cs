/*
 * Extends GroupBox with dependency properties that choose where its header sits and how rounded
 * its corners are. It uses its own alignment enums in place of the framework ones.
 */
using System.Windows;
using System.Windows.Controls;

namespace Telririx.RcpCommon.RcpResources
{
    public class RcpCustomGroupBox : GroupBox
    {
        #region CustomHorizontalAlignment
        /// <summary>
        /// Has no Stretch member, unlike the framework HorizontalAlignment, so only three positions
        /// can be chosen. Left comes first, matching the registered default.
        /// </summary>
        public enum CustomHorizontalAlignment
        {
            Left,
            Center,
            Right
        }
        /// <summary>
        /// In XAML the values are given by member name, such as Center, as with any enum-typed
        /// dependency property.
        /// </summary>
        public static readonly DependencyProperty HeaderHorizontalAlignmentProperty = DependencyProperty.Register(
            "HeaderHorizontalAlignment",
            typeof(CustomHorizontalAlignment),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomGroupBox),
            new FrameworkPropertyMetadata(CustomHorizontalAlignment.Left));
        public CustomHorizontalAlignment HeaderHorizontalAlignment
        {
            set { SetValue(HeaderHorizontalAlignmentProperty, value); }
            get { return (CustomHorizontalAlignment)GetValue(HeaderHorizontalAlignmentProperty); }
        }
        #endregion

        #region CustomVerticalAlignment
        /// <summary>
        /// Offers only Top and Bottom. Top is the registered default and also the zero value of the
        /// enum.
        /// </summary>
        public enum CustomVerticalAlignment
        {
            Top,
            Bottom
        }
        public static readonly DependencyProperty HeaderVerticalAlignmentProperty = DependencyProperty.Register(
            "HeaderVerticalAlignment",
            typeof(CustomVerticalAlignment),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomGroupBox),
            new FrameworkPropertyMetadata(CustomVerticalAlignment.Top));
        public CustomVerticalAlignment HeaderVerticalAlignment
        {
            set { SetValue(HeaderVerticalAlignmentProperty, value); }
            get { return (CustomVerticalAlignment)GetValue(HeaderVerticalAlignmentProperty); }
        }
        #endregion

        #region CustomRadius
        /// <summary>
        /// No default is given, so an unset radius is zero on all four corners.
        /// </summary>
        public static readonly DependencyProperty CustomCornerRadiusProperty = DependencyProperty.Register(
            "CustomCornerRadius",
            typeof(CornerRadius),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomGroupBox),
            new FrameworkPropertyMetadata());
        public CornerRadius CustomCornerRadius
        {
            set { SetValue(CustomCornerRadiusProperty, value); }
            get { return (CornerRadius)GetValue(CustomCornerRadiusProperty); }
        }
        #endregion
    }
}
