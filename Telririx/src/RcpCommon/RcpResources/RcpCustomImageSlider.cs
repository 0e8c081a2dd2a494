/*
 * Extends Slider with three image-source properties named for the enabled, hover and disabled
 * states, each defaulting to null. The class only stores these images for a style or template to
 * bind.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace Telririx.RcpCommon.RcpResources
{
    public class RcpCustomImageSlider : Slider
    {
        #region ImageSource
        #region ImageSourceEnable
        /// <summary>
        /// Registered with this class as owner, so it is a separate property from the same-named
        /// one on RcpCustomImageThumb. A value set on the slider does not reach its thumb unless a
        /// template binds the two together.
        /// </summary>
        public static readonly DependencyProperty ImageSourceEnableProperty = DependencyProperty.Register(
            "ImageSourceEnable",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageSlider),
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
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageSlider),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceHover
        {
            get { return (ImageSource)GetValue(ImageSourceHoverProperty); }
            set { SetValue(ImageSourceHoverProperty, value); }
        }
        #endregion
        #region ImageSourceDisable
        /// <summary>
        /// Only enable, hover and disable images exist here. Unlike RcpCustomImageButton, there is
        /// no pressed image.
        /// </summary>
        public static readonly DependencyProperty ImageSourceDisableProperty = DependencyProperty.Register(
            "ImageSourceDisable",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageSlider),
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
