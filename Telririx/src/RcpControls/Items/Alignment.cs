namespace Telririx.RcpControls.Items
{
    /// <summary>
    /// ラベル配置のアライメント (RcpStepItemControl). RcpNormalItemControl and
    /// RcpAnalogItemControl declare their own nested Alignment.
    /// </summary>
    public enum Alignment
    {
        Top,
        Left,
    }
}
