using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Reflection;

namespace Telririx.PcRcp
{
    public partial class RcpAboutWindow : Window
    {
        public RcpAboutWindow()
        {
            InitializeComponent();
        }

        // --------------------------------------------------------------
        #region private メソッド

        // ウインドウ構築時イベント
        private void RcpAboutWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Attributes are read from the entry assembly with inherit set to false. Each value
            // starts as a fallback and is replaced only when the matching attribute exists.
            Assembly assembly  = Assembly.GetEntryAssembly();
            // プロダクト名の表示
            String product = "HZC-RCP5";
            // If no product attribute is present, the label keeps the hard-coded default name.
            Object[] attributeProduct =
                assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributeProduct != null && attributeProduct.Length > 0) {
                product = ((AssemblyProductAttribute)attributeProduct[0]).Product;
            }

            // 情報バージョンの表示
            String informationalVersion  = "-";
            Object[] attributeInformationalVersion =
                assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
            if (attributeInformationalVersion != null &&
                attributeInformationalVersion.Length > 0)
            {
                // Shows the informational version string followed by the assembly version number
                // in parentheses. When the attribute is missing, the label shows just "-".
                informationalVersion = string.Format("{0} ({1})",
                    ((AssemblyInformationalVersionAttribute)attributeInformationalVersion[0]).InformationalVersion,
                    assembly.GetName().Version);
            }

            // 著作権情報の表示
            String copyright  = "-";
            Object[] attributeCopyright =
                assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (attributeCopyright != null &&
                attributeCopyright.Length > 0) {
                copyright = ((AssemblyCopyrightAttribute)attributeCopyright[0]).Copyright;
            }

            // 説明の表示
            String description = "-";
            Object[] attributeDescription =
                assembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            if (attributeDescription != null &&
                attributeDescription.Length > 0) {
                description = ((AssemblyDescriptionAttribute)attributeDescription[0]).Description;
            }

            // アイコン設定
            Stream iconStream = new MemoryStream();
            // The icon associated with the running executable, found through the first
            // command-line argument, is converted to a bitmap. Its top-left pixel is treated as
            // the background colour and made transparent.
            Bitmap img = System.Drawing.Icon.ExtractAssociatedIcon(System.Environment.GetCommandLineArgs()[0]).ToBitmap();
            img.MakeTransparent(img.GetPixel(0, 0));
            img.Save(iconStream, System.Drawing.Imaging.ImageFormat.Bmp);
            // The stream must be rewound after Save, or the BMP decoder would start reading at the
            // end of the data.
            iconStream.Seek(0, SeekOrigin.Begin);
            BitmapDecoder bmpDec = new BmpBitmapDecoder(iconStream,
                BitmapCreateOptions.None, BitmapCacheOption.None);
            imgAppIcon.Source = bmpDec.Frames[0];
            App app = (App)(Application.Current);

            // 形式番の設定
            lblAppProduct.Content = product;
            lblAppVersion.Content = "Version  " + informationalVersion;
            // The install key comes from the App instance, so App must already hold it by the time
            // this window loads.
            tbInstallKey.Text = app.InstallKey;
            lblCopyright.Content = copyright;
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // In WPF, setting DialogResult throws when the window was not opened with ShowDialog.
            // The empty catch swallows that case.
            try
            {
                DialogResult = true;
            }
            catch
            {
            }
        }
        #endregion
    }
}
