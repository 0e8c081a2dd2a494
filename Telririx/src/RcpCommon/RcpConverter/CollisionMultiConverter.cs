/*
 * Picks the text brush for a matrix indicator from six bound values: a standalone flag, two preset
 * or master enable flags, the matrix enable state, the selected effect matrix and the byte this
 * control shows. It returns the "rcpBrushPanelIndicatorOn" resource only when the enable is valid
 * and on, the selected matrix is valid, and the shown byte differs from it. Every other case gives
 * black.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;

namespace Telririx.RcpCommon.RcpConverter
{
    public class CollisionMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            Brush forecolour = Brushes.Black;
		
            // With fewer than six values nothing is read and the brush stays black. With six or
            // more, each must have the type cast to, or the cast throws.
            if (values.Count() >= 6)
            {
                bool standalone = (bool)values[0];
                bool prepresetMasterEnable = (bool)values[1] || (bool)values[2];
                Telririx.Common.CnaClassLibrary.CnaBoolValue matEnable = (Telririx.Common.CnaClassLibrary.CnaBoolValue)values[3];
                Telririx.Common.CnaClassLibrary.CnaByteValue selectedEffectMatrix = (Telririx.Common.CnaClassLibrary.CnaByteValue)values[4];
                byte displayedEffectMatrix = (byte)values[5];

                // Example: enable valid and on, selected valid with 3 and displayed 5 is a
                // conflict; displayed 3 is not.
                bool isMatrixConflict = matEnable.m_valid &&
                    matEnable.m_value &&
                    selectedEffectMatrix.m_valid &&
                    displayedEffectMatrix != selectedEffectMatrix.m_value;

                if (isMatrixConflict)
                {
                    forecolour = (System.Windows.Media.SolidColorBrush)System.Windows.Application.Current.FindResource("rcpBrushPanelIndicatorOn");
                }
                else if (matEnable.m_valid)
                {
                    if (standalone)
                    {
                        if (prepresetMasterEnable)
                        {
                            forecolour = Brushes.Black;
                        }
                    }
                }
            }

            return forecolour;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
                                    System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
