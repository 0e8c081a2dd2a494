namespace Telririx.RcpCommon.RcpConverter
{
    /// <summary>
    /// One Call flag per camera; true, so the call sound plays, while any camera calls.
    /// </summary>
    public class CallSoundMultiValueConverter : AnyoneConnectMultiValueConverter
    {
    }
}
