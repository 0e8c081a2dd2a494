/*
 * Maps a byte to a drawing for a phase display. The bytes 0x00 to 0x0F are paired with the
 * application resources "MatrixPhase1" to "MatrixPhase16", and Convert returns a fresh copy of the
 * matching Grid, or hex text for any other byte. The table is filled when the class is first used,
 * so the application and its resources must already be loaded by then. ConvertBack throws.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;

using System.IO;

namespace Telririx.RcpCommon.RcpConverter
{
    [ValueConversion(typeof(byte), typeof(object))]
    public class ByteToMatrixMultiPhaseGraphicConverter : IValueConverter
    {
#pragma warning disable 0612, 0618
        /// <summary>
        /// Each FindResource runs once, in the static initializer. A missing key throws here, and
        /// because a static initializer failed, every later use of the class then fails too.
        /// </summary>
        public static StepDataGraphic[] m_steps = new StepDataGraphic[]
        {
            new StepDataGraphic() {m_value = 0x00, m_graphic = Application.Current.FindResource("MatrixPhase1")},
            new StepDataGraphic() {m_value = 0x01, m_graphic = Application.Current.FindResource("MatrixPhase2")},
            new StepDataGraphic() {m_value = 0x02, m_graphic = Application.Current.FindResource("MatrixPhase3")},
            new StepDataGraphic() {m_value = 0x03, m_graphic = Application.Current.FindResource("MatrixPhase4")},
            new StepDataGraphic() {m_value = 0x04, m_graphic = Application.Current.FindResource("MatrixPhase5")},
            new StepDataGraphic() {m_value = 0x05, m_graphic = Application.Current.FindResource("MatrixPhase6")},
            new StepDataGraphic() {m_value = 0x06, m_graphic = Application.Current.FindResource("MatrixPhase7")},
            new StepDataGraphic() {m_value = 0x07, m_graphic = Application.Current.FindResource("MatrixPhase8")},
            new StepDataGraphic() {m_value = 0x08, m_graphic = Application.Current.FindResource("MatrixPhase9")},
            new StepDataGraphic() {m_value = 0x09, m_graphic = Application.Current.FindResource("MatrixPhase10")},
            new StepDataGraphic() {m_value = 0x0A, m_graphic = Application.Current.FindResource("MatrixPhase11")},
            new StepDataGraphic() {m_value = 0x0B, m_graphic = Application.Current.FindResource("MatrixPhase12")},
            new StepDataGraphic() {m_value = 0x0C, m_graphic = Application.Current.FindResource("MatrixPhase13")},
            new StepDataGraphic() {m_value = 0x0D, m_graphic = Application.Current.FindResource("MatrixPhase14")},
            new StepDataGraphic() {m_value = 0x0E, m_graphic = Application.Current.FindResource("MatrixPhase15")},
            new StepDataGraphic() {m_value = 0x0F, m_graphic = Application.Current.FindResource("MatrixPhase16")},
        };


        public Object Convert(Object value, Type targetType, Object parameter,
                              System.Globalization.CultureInfo culture)
        {
            byte val = System.Convert.ToByte(value);
            object value_out = null;

            foreach (StepDataGraphic s in m_steps)
            {
                if (s.m_value == val)
                {
                    value_out = s.m_graphic;
                    break;
                }
            }

            // An unmatched byte such as 0x10 returns a string rather than a Grid, so the binding
            // target has to cope with text as well.
            if (Object.Equals(value_out, null))
            {
                return "0x" + val.ToString("x2");
            }

            // The resource must be a Grid or this cast throws InvalidCastException.
            Grid shape = (Grid)value_out;
            // Saving to XAML and loading it back builds a new Grid on every call instead of
            // handing out the shared resource, since a WPF element can have only one parent at a
            // time.
            string shape_xml = XamlWriter.Save(shape);
            StringReader string_reader = new StringReader(shape_xml);
            XmlReader xml_reader = XmlReader.Create(string_reader);
            return (Grid)XamlReader.Load(xml_reader);
        }

#pragma warning restore 0612, 0618

        public Object ConvertBack(Object value, Type targetType, Object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
