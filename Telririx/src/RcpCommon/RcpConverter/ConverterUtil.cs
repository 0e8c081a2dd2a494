using System;
using System.Globalization;

namespace Telririx.RcpCommon.RcpConverter
{
    public static class ConverterUtil
    {
        /// <summary>
        /// Formats a fixed-point value that carries point_pos decimal places (for the ECS
        /// frequency 3, i.e. thousandths) with the given number of decimals, e.g. (30020, 3, 2)
        /// gives "30.02", (166400, 3, 1) "166.4" and (42000000, 3, 0) "42000". The decimal point is
        /// always '.', as in the frequency tables.
        /// </summary>
        public static string real_to_fstr(int value, int point_pos, int decimals)
        {
            decimal real = value / (decimal)Math.Pow(10, point_pos);
            return real.ToString("F" + decimals, CultureInfo.InvariantCulture);
        }
    }
}
