using Telririx.Common.CnaClassLibrary;

namespace Telririx.RcpCommon.RcpInterface
{
    /// <summary>
    /// Implemented by every paint menu panel and panel header that RcpPaintMenu_Main places in
    /// its expanders.
    /// </summary>
    public interface PaintMenu_CommandPanelIF
    {
        /// <summary>
        /// CommandPanel名
        /// </summary>
        string PanelName { get; }

        /// <summary>
        /// CommandPanel ID
        /// </summary>
        CommandPanelId PanelId { get; }

        /// <summary>
        /// Scanで走査するCommandIDリストを取得する
        /// </summary>
        CommandId[] ScanCommands { get; }

        /// <summary>
        /// 初期化（Cameraに接続された）
        /// </summary>
        void Initialize(int cam_no);
    }
}
