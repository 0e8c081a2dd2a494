/*
 * Builds a VisualBrush from three double inputs, for use through a multi-binding. The brush is
 * painted black everywhere except one unpainted rectangle centred on its top edge. The second
 * input sets the width of the brush content and the third sets its height. The first input sets
 * the width of the gap, which is half as tall as the third input. Example: inputs 40, 200 and 10
 * give a 200 by 10 grid with a 40-wide middle column and two 80-wide side columns, leaving a 40 by
 * 5 hole at the top centre. ConvertBack never converts anything back.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows;

namespace Telririx.RcpCommon.RcpResources
{
    public class CenterBorderGapMaskConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType,
                                        object parameter, CultureInfo culture)
        {
            Type doubleType = typeof(double);

            // Each value must be a boxed double. IsAssignableFrom checks the runtime type, so a
            // boxed int or a string is rejected, and a binding that delivers 10 as an int gets
            // UnsetValue here instead of failing on the casts below.
            if (values == null ||
                    values.Length != 3 ||
                    values[0] == null ||
                    values[1] == null ||
                    values[2] == null ||
                    !doubleType.IsAssignableFrom(values[0].GetType()) ||
                    !doubleType.IsAssignableFrom(values[1].GetType()) ||
                    !doubleType.IsAssignableFrom(values[2].GetType()))
            {
                return DependencyProperty.UnsetValue;
            }

            double width = (double)values[0];
            double height = (double)values[1];
            double borderSide = (double)values[2];

            // A zero height or border size gives no brush at all. A zero first value is still
            // accepted and just leaves a middle column with no gap.
            if (height == 0 || borderSide == 0)
            {
                return null;
            }

            Grid grid = new Grid();
            grid.Width = height;
            grid.Height = borderSide;

            ColumnDefinition col0 = new ColumnDefinition();
            ColumnDefinition col1 = new ColumnDefinition();
            ColumnDefinition col2 = new ColumnDefinition();

            col0.Width = new GridLength(1, GridUnitType.Star);
            col1.Width = new GridLength(width);
            col2.Width = new GridLength(1, GridUnitType.Star);

            grid.ColumnDefinitions.Add(col0);
            grid.ColumnDefinitions.Add(col1);
            grid.ColumnDefinitions.Add(col2);

            RowDefinition row0 = new RowDefinition();
            RowDefinition row1 = new RowDefinition();

            row0.Height = new GridLength(borderSide / 2);
            row1.Height = new GridLength(1, GridUnitType.Star);

            grid.RowDefinitions.Add(row0);
            grid.RowDefinitions.Add(row1);

            Rectangle part1 = new Rectangle();
            Rectangle part2 = new Rectangle();
            Rectangle part3 = new Rectangle();

            part1.Fill = Brushes.Black;
            part2.Fill = Brushes.Black;
            part3.Fill = Brushes.Black;

            Grid.SetRowSpan(part1, 2);
            Grid.SetRow(part1, 0);
            Grid.SetColumn(part1, 0);

            // Only the bottom row of the middle column is filled, which leaves the top strip of
            // half the border size unpainted there. The two side rectangles span both rows and
            // stay solid.
            Grid.SetRow(part2, 1);
            Grid.SetColumn(part2, 1);

            Grid.SetRowSpan(part3, 2);
            Grid.SetRow(part3, 0);
            Grid.SetColumn(part3, 2);

            grid.Children.Add(part1);
            grid.Children.Add(part2);
            grid.Children.Add(part3);

            return new VisualBrush(grid);

        }//end Convert

        public object[] ConvertBack(object value, Type[] targetTypes,
                            object parameter, CultureInfo culture)
        {
            return new object[] { Binding.DoNothing };
        }
    }
}
