namespace Telririx.RcpCommon.RcpInterface
{
    /// <summary>
    /// One id per paint menu panel. RcpPaintMenu_Main sizes its panel arrays by the number of
    /// members and fills slot i with the panel whose id has value i, so the order here is the
    /// order of the panels in the menu.
    /// </summary>
    public enum CommandPanelId
    {
        PI_MODE_SWITCH,
        PI_AUTO_SETUP,
        PI_GAIN,
        PI_SCENE_FILE,
        PI_SHUTTER,
        PI_WHITE,
        PI_BLACK,
        PI_FLARE,
        PI_KNEE,
        PI_GAMMA,
        PI_BLACK_GAMMA,
        PI_DETAIL,
        PI_SD_DETAIL,
        PI_SKIN_DETAIL,
        PI_MATRIX,
        PI_SATURATION,
    }
}
