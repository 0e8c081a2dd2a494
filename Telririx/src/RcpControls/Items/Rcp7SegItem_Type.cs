namespace Telririx.RcpControls.Items
{
    /// <summary>
    /// Kind of one Rcp7SegItemControl slot. Sign lights for '-', Dot for '.', dB for "dB"; Alnum
    /// shows a digit or one of the letters its image table holds.
    /// </summary>
    public enum Rcp7SegItem_Type
    {
        Sign,
        Dot,
        Alnum,
        dB,
    }
}
