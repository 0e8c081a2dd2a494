namespace Telririx.RcpCommon.RcpConverter
{
    /// <summary>
    /// File transfer state. EnableMultiValueConverter drops the panel and iris/MB checks while a
    /// transfer is being prepared or downloaded.
    /// </summary>
    public enum FtStat
    {
        FTSTAT_PREPARING,
        FTSTAT_DOWNLOADING,
    }
}
