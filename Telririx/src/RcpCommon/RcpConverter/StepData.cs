namespace Telririx.RcpCommon.RcpConverter
{
    /// <summary>
    /// One entry of a step table: the device byte and the label shown for it.
    /// </summary>
    public class StepData
    {
        public byte m_value;
        public string m_label;
    }
}
