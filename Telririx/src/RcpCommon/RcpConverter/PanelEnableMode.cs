namespace Telririx.RcpCommon.RcpConverter
{
    /// <summary>
    /// Check sets for EnableMultiValueConverter, passed as a (byte) converter parameter.
    /// PARALLEL_OK enables the item by the iris/MB-active flag and the value's validity, without
    /// the panel check, so it stays usable in parallel operation (the 24 the control panel passes
    /// for iris and master black).
    /// </summary>
    public enum PanelEnableMode
    {
        PARALLEL_OK = (int)(EnableMultiValueConverter.CheckType.CHECK_IRISMBACTIVE | EnableMultiValueConverter.CheckType.CHECK_VALID),
    }
}
