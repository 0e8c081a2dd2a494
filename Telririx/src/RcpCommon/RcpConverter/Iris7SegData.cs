namespace Telririx.RcpCommon.RcpConverter
{
    /// <summary>
    /// F-number table for the iris 7-segment display (digit, digit, dot, digit). The iris value
    /// grows as the iris opens; negative values show FCLOSE.
    /// </summary>
    public static class Iris7SegData
    {
        /// <summary>
        /// FCLOSE, then the third-stop F-numbers from F22 (most closed) to F1.4 (open).
        /// </summary>
        public enum FNumbers
        {
            FCLOSE,
            F22, F20, F18, F16, F14, F13, F11, F10,
            F9_0, F8_0, F7_1, F6_3, F5_6, F5_0, F4_5, F4_0,
            F3_5, F3_2, F2_8, F2_5, F2_2, F2_0, F1_8, F1_6, F1_4,
        }

        /// <summary>
        /// Display text per FNumbers member, in enum order. "CL" uses the C and L segments of the
        /// alnum images; two-digit numbers leave the dot and last digit dark.
        /// </summary>
        public static string[] fno_str =
        {
            "CL",
            "22", "20", "18", "16", "14", "13", "11", "10",
            " 9.0", " 8.0", " 7.1", " 6.3", " 5.6", " 5.0", " 4.5", " 4.0",
            " 3.5", " 3.2", " 2.8", " 2.5", " 2.2", " 2.0", " 1.8", " 1.6", " 1.4",
        };

        /// <summary>
        /// Indexed by value / 32, one entry for each 32 steps of the non-negative short range
        /// (0..32767 gives 0..1023). The range is split evenly over F22..F1.4, so value 0 shows
        /// F22 and 32767 shows F1.4.
        /// </summary>
        public static FNumbers[] fno_conv_table = MakeConvTable();

        private static FNumbers[] MakeConvTable()
        {
            FNumbers[] table = new FNumbers[(short.MaxValue + 1) / 32];
            int stops = FNumbers.F1_4 - FNumbers.F22 + 1;

            for (int i = 0; i < table.Length; i++)
            {
                table[i] = FNumbers.F22 + (i * stops / table.Length);
            }
            return table;
        }
    }
}
