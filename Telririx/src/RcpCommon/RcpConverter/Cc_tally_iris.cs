namespace Telririx.RcpCommon.RcpConverter
{
    /// <summary>
    /// Tally lamp code worked out by TallyIndicatorMultiValueConverter; 0 means both lamps off.
    /// </summary>
    public enum Cc_tally_iris : byte
    {
        TALLY_RED = 1,
        TALLY_GREEN = 2,
        TALLY_BOTH = 3,
    }
}
