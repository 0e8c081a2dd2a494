/*
 * Extends Thumb, the draggable part used inside sliders and scroll bars, with three image-source
 * properties for its enabled, hover and disabled looks. All of them default to null and are read
 * only through bindings.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Telririx.RcpCommon.RcpResources
{
    public class RcpCustomImageThumb : Thumb
    {
        #region ImageSource
        #region ImageSourceEnable
        /// <summary>
        /// Registering the same names as RcpCustomImageSlider is allowed because the owner type
        /// differs. Registering a second property with the same name on this class would throw when
        /// the type initialises.
        /// </summary>
        public static readonly DependencyProperty ImageSourceEnableProperty = DependencyProperty.Register(
            "ImageSourceEnable",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageThumb),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceEnable
        {
            get { return (ImageSource)GetValue(ImageSourceEnableProperty); }
            set { SetValue(ImageSourceEnableProperty, value); }
        }
        #endregion
        #region ImageSourceHover
        public static readonly DependencyProperty ImageSourceHoverProperty = DependencyProperty.Register(
            "ImageSourceHover",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageThumb),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceHover
        {
            get { return (ImageSource)GetValue(ImageSourceHoverProperty); }
            set { SetValue(ImageSourceHoverProperty, value); }
        }
        #endregion
        #region ImageSourceDisable
        /// <summary>
        /// This class does not swap in the enabled image when the disabled image is null. Each
        /// state needs its own source if a template shows it.
        /// </summary>
        public static readonly DependencyProperty ImageSourceDisableProperty = DependencyProperty.Register(
            "ImageSourceDisable",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageThumb),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceDisable
        {
            get { return (ImageSource)GetValue(ImageSourceDisableProperty); }
            set { SetValue(ImageSourceDisableProperty, value); }
        }
        #endregion
        #endregion
    }
}
