namespace Telririx.RcpCommon.RcpInterface
{
    /// <summary>
    /// Named literals used by the black gamma panels: camera numbers and the button trigger are
    /// compared with ZERO, and the send flags and converter parameter take BOOL_TRUE/BOOL_FALSE.
    /// </summary>
    public static class CommonValue
    {
        public const int ZERO = 0;
        public const int ONE = 1;
        public const bool BOOL_TRUE = true;
        public const bool BOOL_FALSE = false;
    }
}
