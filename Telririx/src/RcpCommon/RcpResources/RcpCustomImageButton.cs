/*
 * Extends Button with a Status value and twelve image-source properties. Four are named On
 * followed by Enable, Disable, Hover or Press, and four are named Off with the same four endings.
 * Three are named Error (plain, Hover and Press) and one is named Break. Every image defaults to
 * null and Status defaults to Off. The class never chooses among the images itself; it only stores
 * them. Which image appears for a given Status, IsEnabled and mouse state is decided entirely by
 * whatever style or template binds these properties together with the inherited Button state.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace Telririx.RcpCommon.RcpResources
{
    public class RcpCustomImageButton : Button
    {
        /// <summary>
        /// Off is the first member, so its value 0 is both the enum default and the registered
        /// default of Status. Error and Break are states beyond on and off, and the image set
        /// covers them too.
        /// </summary>
        public enum ButtonStatus
        {
            Off,
            On,
            Error,
            Break,
        }

        #region Button Status
        /// <summary>
        /// Status is plain data. No changed callback or coercion is registered, so setting it only
        /// stores the value and notifies the bindings and triggers that watch it.
        /// </summary>
        public static readonly DependencyProperty StatusProperty = DependencyProperty.Register(
            "Status",
            typeof(ButtonStatus),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(ButtonStatus.Off));
        public ButtonStatus Status
        {
            get { return (ButtonStatus)GetValue(StatusProperty); }
            // The setter body only calls SetValue. As with any dependency property wrapper,
            // bindings, styles and XAML write the value without passing through here.
            set
            {
                SetValue(StatusProperty, value);                
            }
        }
        #endregion

        #region ImageSource    
        #region Source on Enable
        /// <summary>
        /// A null default means there is no image until one is set. Nothing in this class
        /// substitutes another source when one is missing.
        /// </summary>
        public static readonly DependencyProperty ImageSourceOnEnableProperty = DependencyProperty.Register(
            "ImageSourceOnEnable",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceOnEnable
        {
            get { return (ImageSource)GetValue(ImageSourceOnEnableProperty); }
            set { SetValue(ImageSourceOnEnableProperty, value); }
        }
        #endregion
        #region Source on Disable
        /// <summary>
        /// Bindings that name this property resolve it by the registered string, so that string and
        /// the wrapper name have to stay identical.
        /// </summary>
        public static readonly DependencyProperty ImageSourceOnDisableProperty = DependencyProperty.Register(
            "ImageSourceOnDisable",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceOnDisable
        {
            get { return (ImageSource)GetValue(ImageSourceOnDisableProperty); }
            set { SetValue(ImageSourceOnDisableProperty, value); }
        }
        #endregion
        #region Source on Hover
        public static readonly DependencyProperty ImageSourceOnHoverProperty = DependencyProperty.Register(
            "ImageSourceOnHover",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceOnHover
        {
            get { return (ImageSource)GetValue(ImageSourceOnHoverProperty); }
            set { SetValue(ImageSourceOnHoverProperty, value); }
        }
        #endregion
        #region Source on Press
        public static readonly DependencyProperty ImageSourceOnPressProperty = DependencyProperty.Register(
            "ImageSourceOnPress",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceOnPress
        {
            get { return (ImageSource)GetValue(ImageSourceOnPressProperty); }
            set { SetValue(ImageSourceOnPressProperty, value); }
        }
        #endregion

        #region Source on Off-enable
        /// <summary>
        /// The Off group repeats the enable, disable, hover and press set above it, giving a second
        /// complete set of four images.
        /// </summary>
        public static readonly DependencyProperty ImageSourceOffEnableProperty = DependencyProperty.Register(
            "ImageSourceOffEnable",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceOffEnable
        {
            get { return (ImageSource)GetValue(ImageSourceOffEnableProperty); }
            set { SetValue(ImageSourceOffEnableProperty, value); }
        }
        #endregion
        #region Source on Off-Disable
        public static readonly DependencyProperty ImageSourceOffDisableProperty = DependencyProperty.Register(
            "ImageSourceOffDisable",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceOffDisable
        {
            get { return (ImageSource)GetValue(ImageSourceOffDisableProperty); }
            set { SetValue(ImageSourceOffDisableProperty, value); }
        }
        #endregion
        #region Source on Off-Hover
        public static readonly DependencyProperty ImageSourceOffHoverProperty = DependencyProperty.Register(
            "ImageSourceOffHover",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceOffHover
        {
            get { return (ImageSource)GetValue(ImageSourceOffHoverProperty); }
            set { SetValue(ImageSourceOffHoverProperty, value); }
        }
        #endregion
        #region Source on Off-Press
        public static readonly DependencyProperty ImageSourceOffPressProperty = DependencyProperty.Register(
            "ImageSourceOffPress",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceOffPress
        {
            get { return (ImageSource)GetValue(ImageSourceOffPressProperty); }
            set { SetValue(ImageSourceOffPressProperty, value); }
        }
        #endregion

        #region Source on Error
        /// <summary>
        /// The Error group has plain, hover and press images but no disabled one.
        /// </summary>
        public static readonly DependencyProperty ImageSourceErrorProperty = DependencyProperty.Register(
            "ImageSourceError",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceError
        {
            get { return (ImageSource)GetValue(ImageSourceErrorProperty); }
            set { SetValue(ImageSourceErrorProperty, value); }
        }
        #endregion
        #region Source on Error-Hover
        public static readonly DependencyProperty ImageSourceErrorHoverProperty = DependencyProperty.Register(
            "ImageSourceErrorHover",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceErrorHover
        {
            get { return (ImageSource)GetValue(ImageSourceErrorHoverProperty); }
            set { SetValue(ImageSourceErrorHoverProperty, value); }
        }
        #endregion
        #region Source on Error-Press
        /// <summary>
        /// The pressed error image is a separate property. Leaving it null does not make this class
        /// show the hover or plain error image in its place.
        /// </summary>
        public static readonly DependencyProperty ImageSourceErrorPressProperty = DependencyProperty.Register(
            "ImageSourceErrorPress",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceErrorPress
        {
            get { return (ImageSource)GetValue(ImageSourceErrorPressProperty); }
            set { SetValue(ImageSourceErrorPressProperty, value); }
        }
        #endregion

        #region Source on Break
        /// <summary>
        /// Break has a single image with no hover, press or disabled variant.
        /// </summary>
        public static readonly DependencyProperty ImageSourceBreakProperty = DependencyProperty.Register(
            "ImageSourceBreak",
            typeof(ImageSource),
            typeof(Telririx.RcpCommon.RcpResources.RcpCustomImageButton),
            new FrameworkPropertyMetadata(null));
        public ImageSource ImageSourceBreak
        {
            get { return (ImageSource)GetValue(ImageSourceBreakProperty); }
            set { SetValue(ImageSourceBreakProperty, value); }
        }
        #endregion
        #endregion
    }
}
