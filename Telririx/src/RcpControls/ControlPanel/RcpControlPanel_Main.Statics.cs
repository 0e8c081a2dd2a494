/*
 * Declares the panel's shared, static members: the Tally (byte) and StandardfileRecalledNo
 * (CnaByteValue) dependency properties, each registered with a change callback, a routed command
 * for the CHARACTER OFF button, and tables of bitmap images fetched by key from the application
 * resources. Because the tables are static, every instance of the panel reads the same BitmapImage
 * objects. They are filled when the class's static fields are initialized, so Application.Current
 * must exist by then and every key must resolve: FindResource throws on a missing key, and the
 * cast throws if a resource is not a BitmapImage. Each table is laid out so that a caller can
 * compute a slot number, and reading a slot gives either an image or null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpControls.ControlPanel
{
    /// <summary>
    /// コントロールパネルのユーザーコントロール
    /// </summary>
    public partial class RcpControlPanel_Main : UserControl
    {
        #region 依存プロパティ
        /// <summary>
        /// タリー情報
        /// </summary>
        public static readonly DependencyProperty TallyProperty =
            DependencyProperty.Register("Tally",
                                        typeof(byte),
                                        typeof(RcpControlPanel_Main),
                                        new PropertyMetadata(OnTallyChanged));
        /// <summary>
        /// スタンダードファイル読み出し番号ラベルの設定値
        /// </summary>
        public static readonly DependencyProperty StandardfileRecalledNoProperty =
            DependencyProperty.Register("StandardfileRecalledNo",
                                        typeof(CnaByteValue),
                                        typeof(RcpControlPanel_Main),
                                        new PropertyMetadata(OnStandardfileRecalledNoChanged));
        #endregion

        #region 定数
        /// <summary>
        /// CHARACTER　OFFボタンがクリックされた時のコマンド
        /// </summary>
        public static RoutedCommand CharacterOffCommand = new RoutedCommand();
        #endregion

        #region 変数
        /// <summary>
        /// Middle green sign images. The four-entry tables share one slot pattern. Bit 0 of the
        /// slot picks off (0) or on (1), and bit 1 picks the dark (0) or light (2) variant, so slot
        /// 3 is the light "on" image. Green has no separate light "off" picture, so slots 0 and 2
        /// load the same key. As a result, switching between dark and light while off shows no
        /// change.
        /// </summary>
        private static BitmapImage[] m_signImage_MiddleGreen = new BitmapImage[]
        {
            (BitmapImage)System.Windows.Application.Current.FindResource("middle_green_sign_off"),
            (BitmapImage)System.Windows.Application.Current.FindResource("middle_dark_green_sign_on"),
            (BitmapImage)System.Windows.Application.Current.FindResource("middle_green_sign_off"),
            (BitmapImage)System.Windows.Application.Current.FindResource("middle_light_green_sign_on"),
        };
        /// <summary>
        /// Middle green dot images, in the same four-slot order as the sign table: slot 1 is dark
        /// on, slot 3 is light on, and slots 0 and 2 both load the single off key.
        /// </summary>
        private static BitmapImage[] m_dotImage_MiddleGreen = new BitmapImage[]
        {
            (BitmapImage)System.Windows.Application.Current.FindResource("middle_green_dot_off"),
            (BitmapImage)System.Windows.Application.Current.FindResource("middle_dark_green_dot_on"),
            (BitmapImage)System.Windows.Application.Current.FindResource("middle_green_dot_off"),
            (BitmapImage)System.Windows.Application.Current.FindResource("middle_light_green_dot_on"),
        };
        /// <summary>
        /// Middle green db images, in the four-slot order: off, dark on, off, light on. Both off
        /// slots use one key, so only the on state differs between brightness variants.
        /// </summary>
        private static BitmapImage[] m_dbImagem_MiddleGreen = new BitmapImage[]
        {
            (BitmapImage)System.Windows.Application.Current.FindResource("middle_green_db_off"),
            (BitmapImage)System.Windows.Application.Current.FindResource("middle_dark_green_db_on"),
            (BitmapImage)System.Windows.Application.Current.FindResource("middle_green_db_off"),
            (BitmapImage)System.Windows.Application.Current.FindResource("middle_light_green_db_on"),
        };
        /// <summary>
        /// Middle green character images in two halves of 19 slots, dark first (0–18) and light
        /// second (19–37). Within a half, slot 0 is the blank off image, slots 1–10 are digits 0–9
        /// (digit d sits at 1+d), slot 11 is null, and slots 12–18 hold the letters C, L, S, A, B,
        /// D, E in that order. A slot is therefore the half offset (0 or 19) plus the glyph
        /// position. For example, light '5' is 19+1+5 = 25 and dark 'A' is 0+15 = 15. Slots 11 and
        /// 30 hold no image.
        /// </summary>
        private static BitmapImage[] m_alnumImage_MiddleGreen = new BitmapImage[]
        {
            (BitmapImage)Application.Current.FindResource("middle_green_alnum_off"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_0"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_1"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_2"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_3"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_4"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_5"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_6"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_7"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_8"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_9"),
            null,
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_C"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_L"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_S"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_A"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_B"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_D"),
            (BitmapImage)Application.Current.FindResource("middle_dark_green_alnum_E"),
            (BitmapImage)Application.Current.FindResource("middle_green_alnum_off"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_0"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_1"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_2"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_3"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_4"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_5"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_6"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_7"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_8"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_9"),
            null,
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_C"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_L"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_S"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_A"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_B"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_D"),
            (BitmapImage)Application.Current.FindResource("middle_light_green_alnum_E"),
        };
        /// <summary>
        /// Small white sign images. Unlike the green tables, white has its own light off picture,
        /// so all four slots load distinct keys: 0 dark off, 1 dark on, 2 light off, 3 light on.
        /// The same bit arithmetic applies: slot = (light ? 2 : 0) + (on ? 1 : 0).
        /// </summary>
        private static BitmapImage[] m_signImage_SmallWhite = new BitmapImage[]
        {
            (BitmapImage)Application.Current.FindResource("small_dark_white_sign_off"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_sign_on"),
            (BitmapImage)Application.Current.FindResource("small_light_white_sign_off"),
            (BitmapImage)Application.Current.FindResource("small_light_white_sign_on"),
        };
        /// <summary>
        /// Small white dot images, four distinct keys in the dark off, dark on, light off, light on
        /// order shared by the other four-slot tables.
        /// </summary>
        private static BitmapImage[] m_dotImage_SmallWhite = new BitmapImage[]
        {
            (BitmapImage)Application.Current.FindResource("small_dark_white_dot_off"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_dot_on"),
            (BitmapImage)Application.Current.FindResource("small_light_white_dot_off"),
            (BitmapImage)Application.Current.FindResource("small_light_white_dot_on"),
        };
        /// <summary>
        /// Small white db images, in the same four-slot dark/light, off/on order as the white sign
        /// and dot tables.
        /// </summary>
        private static BitmapImage[] m_dbImage_SmallWhite = new BitmapImage[]
        {
            (BitmapImage)Application.Current.FindResource("small_dark_white_db_off"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_db_on"),
            (BitmapImage)Application.Current.FindResource("small_light_white_db_off"),
            (BitmapImage)Application.Current.FindResource("small_light_white_db_on"),
        };
        /// <summary>
        /// Small white character images, using the same 38-slot, two-half layout as the middle
        /// green table: slot 0 off, digits at 1+d, slot 11 null, then C, L, S at 12–14. Only those
        /// three letters exist here, so slots 15–18 and 34–37, the positions of A, B, D, E, are
        /// null. Example: light 'S' is 19+14 = 33. Light 'A' lands on slot 34 and yields null.
        /// </summary>
        private static BitmapImage[] m_alnumImage_SmallWhite = new BitmapImage[]
        {
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_off"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_0"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_1"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_2"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_3"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_4"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_5"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_6"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_7"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_8"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_9"),
            null,
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_C"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_L"),
            (BitmapImage)Application.Current.FindResource("small_dark_white_alnum_S"),
            null,
            null,
            null,
            null,
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_off"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_0"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_1"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_2"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_3"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_4"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_5"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_6"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_7"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_8"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_9"),
            null,
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_C"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_L"),
            (BitmapImage)Application.Current.FindResource("small_light_white_alnum_S"),
            null,
            null,
            null,
            null,
        };
        /// <summary>
        /// Small green character images in the same 38-slot, two-half layout, with only some glyphs
        /// present. In each half, slot 0 is off, slot 1 (digit 0) is null, digits 1–6 sit at slots
        /// 2–7, and slots 8–11 are null (digits 7–9 and the unused gap). Of the letters, C is at
        /// 12, L and S at 13–14 are null, and A, B, D, E are at 15–18. Example: dark '3' is 1+3 =
        /// 4, and light 'C' is 19+12 = 31.
        /// </summary>
        private static BitmapImage[] m_alnumImage_SmallGreen = new BitmapImage[]
        {
            (BitmapImage)Application.Current.FindResource("small_green_alnum_off"),
            null,
            (BitmapImage)Application.Current.FindResource("small_dark_green_alnum_1"),
            (BitmapImage)Application.Current.FindResource("small_dark_green_alnum_2"),
            (BitmapImage)Application.Current.FindResource("small_dark_green_alnum_3"),
            (BitmapImage)Application.Current.FindResource("small_dark_green_alnum_4"),
            (BitmapImage)Application.Current.FindResource("small_dark_green_alnum_5"),
            (BitmapImage)Application.Current.FindResource("small_dark_green_alnum_6"),
            null,
            null,
            null,
            null,
            (BitmapImage)Application.Current.FindResource("small_dark_green_alnum_C"),
            null,
            null,
            (BitmapImage)Application.Current.FindResource("small_dark_green_alnum_A"),
            (BitmapImage)Application.Current.FindResource("small_dark_green_alnum_B"),
            (BitmapImage)Application.Current.FindResource("small_dark_green_alnum_D"),
            (BitmapImage)Application.Current.FindResource("small_dark_green_alnum_E"),
            (BitmapImage)Application.Current.FindResource("small_green_alnum_off"),
            null,
            (BitmapImage)Application.Current.FindResource("small_light_green_alnum_1"),
            (BitmapImage)Application.Current.FindResource("small_light_green_alnum_2"),
            (BitmapImage)Application.Current.FindResource("small_light_green_alnum_3"),
            (BitmapImage)Application.Current.FindResource("small_light_green_alnum_4"),
            (BitmapImage)Application.Current.FindResource("small_light_green_alnum_5"),
            (BitmapImage)Application.Current.FindResource("small_light_green_alnum_6"),
            null,
            null,
            null,
            null,
            (BitmapImage)Application.Current.FindResource("small_light_green_alnum_C"),
            null,
            null,
            (BitmapImage)Application.Current.FindResource("small_light_green_alnum_A"),
            (BitmapImage)Application.Current.FindResource("small_light_green_alnum_B"),
            (BitmapImage)Application.Current.FindResource("small_light_green_alnum_D"),
            (BitmapImage)Application.Current.FindResource("small_light_green_alnum_E"),
        };
        /// <summary>
        /// Large orange character images. Only the second half is filled: slots 0–18 are all null,
        /// slot 19 is the off image, and digits 0–9 sit at 20–29 (19+1+d). Slots 30–37, the letter
        /// positions, are null. The table still has 38 slots, so the offset arithmetic of the other
        /// character tables applies unchanged. Example: '7' is 19+1+7 = 27, while any dark-half
        /// index returns null.
        /// </summary>
        private static BitmapImage[] m_alnumImage_BigOrange = new BitmapImage[]
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_off"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_0"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_1"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_2"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_3"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_4"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_5"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_6"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_7"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_8"),
            (BitmapImage)Application.Current.FindResource("large_orange_alnum_9"),
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
        };
        /// <summary>
        /// Single highlight image loaded from a base resource key. Like the tables, it is fetched
        /// once during static initialization and shared by every panel instance.
        /// </summary>
        private static BitmapImage m_filterImage_CameraNo = (BitmapImage)Application.Current.FindResource("base_orange_highlight");
        /// <summary>
        /// Single iris highlight image, loaded once at static initialization and shared across
        /// instances.
        /// </summary>
        private static BitmapImage m_filterImage_Iris = (BitmapImage)Application.Current.FindResource("base_iris_highlight");
        /// <summary>
        /// Single master gain highlight image, loaded once at static initialization and shared
        /// across instances. A missing key here stops the class's static initialization just as a
        /// missing table entry would.
        /// </summary>
        private static BitmapImage m_filterImage_MasterGain = (BitmapImage)Application.Current.FindResource("base_mastergain_highlight");
        #endregion
    }
}
