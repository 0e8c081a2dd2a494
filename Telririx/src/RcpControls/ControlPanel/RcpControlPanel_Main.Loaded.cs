using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Telririx.PcRcp;
using Telririx.RcpCommon;
using Telririx.RcpCommon.RcpConverter;
using Telririx.RcpCommon.RcpResources;
using Telririx.RcpControls.Items;

namespace Telririx.RcpControls.ControlPanel
{
    /// <summary>
    /// RcpControlPanel_Main.xaml の相互作用ロジック
    /// </summary>
    public partial class RcpControlPanel_Main : UserControl
    {
        #region イベント ハンドラー

        /// <summary>
        /// Runs on every Loaded event but does its work only once, guarded by IsPanelInitialized.
        /// WPF can raise Loaded again when the control is re-parented or shown again, and repeating
        /// this work would rebuild every binding.
        /// </summary>
        private void ControlPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // IsPanelInitialized is set only at the very end, so an exception partway through
            // leaves it false and the whole setup runs again on the next Loaded.
            if (!IsPanelInitialized)
            {
                // Irisのサムを直接参照出来るようにしておく
                m_thmIris = Util.FindChild<Thumb>(sldIris, true);

                // データ部品をセットする
                Iris.Data = m_irisItemData;
                // Only Iris and MasterGain get a filter image here. CameraNo gets its filter after
                // the camera block, so it receives one even when the camera number is negative.
                Iris.Filter = m_filterImage_Iris;
                // WhiteR, WhiteB, BlackR and BlackB share one data part instance, and MasterBlack
                // and Detail share another. Changing a shared instance affects every control that
                // uses it.
                WhiteR.Data = m_normalItemData;
                WhiteB.Data = m_normalItemData;
                BlackR.Data = m_normalItemData;
                BlackB.Data = m_normalItemData;
                MasterBlack.Data = m_normalBigItemData;
                Detail.Data = m_normalBigItemData;
                MasterWhiteGain.Data = m_mwgItemData;
                MasterGain.Data = m_MasterGainItemData;
                MasterGain.Filter = m_filterImage_MasterGain;
                ND.Data = m_NdItemData;
                CC.Data = m_CcItemData;

                // A negative camera number skips every camera binding. The data parts, the Iris
                // thumb lookup and the camera-number filter image are still assigned, so the panel
                // shows but nothing on it is linked.
                if (m_panelcameraNo >= 0)
                {
                    #region カメラ番号

                    // Camera 0 is handled on its own. It shows a number combined from the CCU and
                    // CHU camera numbers of entry 0 instead of the Connect-based number that every
                    // other camera uses.
                    if (m_panelcameraNo == 0)
                    {
                        CameraNo.Data = m_BridgeCameraNoItemData;
                        CameraNo.Enable = true;

                        // Any earlier binding is cleared first so the new one replaces it. The
                        // same clear-then-set pattern is used for every target below.
                        if (BindingOperations.IsDataBound(CameraNo, Rcp7SegItemControl.ValueProperty))
                            BindingOperations.ClearBinding(CameraNo, Rcp7SegItemControl.ValueProperty);
                        // Both inputs come from CnaValueArray[0], so this display follows entry 0
                        // only, whatever other camera state changes.
                        MultiBinding bind = new MultiBinding
                        {
                            Bindings =
                            {
                                new Binding("CcuCameraNo") { Source = app.Cna.CnaValueArray[0], Mode = BindingMode.OneWay },
                                new Binding("ChuCameraNo") { Source = app.Cna.CnaValueArray[0], Mode = BindingMode.OneWay }
                            },
                            Converter = new BridgeCameraNoMultiValueConverter(),
                            Mode = BindingMode.OneWay
                        };
                        BindingOperations.SetBinding(CameraNo, Rcp7SegItemControl.ValueProperty, bind);
                    }
                    else
                    {
                        CameraNo.Data = m_CameraNoItemData;
                        CameraNo.Enable = true;

                        if (BindingOperations.IsDataBound(CameraNo, Rcp7SegItemControl.ValueProperty))
                            BindingOperations.ClearBinding(CameraNo, Rcp7SegItemControl.ValueProperty);
                        // The camera's own number goes in as ConverterParameter, and Connect is
                        // the bound source. The display is therefore re-evaluated when the
                        // connection state changes, not when the number changes.
                        Binding bind = new Binding("Connect") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                        bind.Converter = new McsCameraNoConverter();
                        bind.ConverterParameter = m_panelcameraNo;
                        BindingOperations.SetBinding(CameraNo, Rcp7SegItemControl.ValueProperty, bind);
                    }
                    #endregion

                    #region TALLYランプ

                    // TALLYランプのバインドを解除する
                    if (BindingOperations.IsDataBound(this, TallyProperty))
                        BindingOperations.ClearBinding(this, TallyProperty);
                    #endregion

                    #region 状態ランプ

                    // 状態ランプのバインドを解除する
                    if (BindingOperations.IsDataBound(imgAlarm, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgAlarm, Image.SourceProperty);
                    #endregion

                    #region 予備パネル

                    // 予備パネルのバインドを解除する
                    if (BindingOperations.IsDataBound(btnActive, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnActive, RcpCustomImageButton.StatusProperty);
                    // The reserve panel has two parts, the active button status and the parallel
                    // image, and each is unbound separately.
                    if (BindingOperations.IsDataBound(imgPara, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgPara, Image.SourceProperty);
                    #endregion

                    #region [RCPからのCALL指示値]ボタン

                    // [RCPからのCALL指示値][MCSからのCALL指示値]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnCall, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnCall, RcpCustomImageButton.StatusProperty);
                    // Button and label IsEnabled bindings are cleared separately because each has
                    // its own MultiBinding below.
                    if (BindingOperations.IsDataBound(btnCall, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnCall, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(lblCall, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblCall, IsEnabledProperty);
                    #endregion

                    #region [プレビュー]ボタン

                    // [プレビュー]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnPreview, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnPreview, RcpCustomImageButton.StatusProperty);
                    if (BindingOperations.IsDataBound(btnPreview, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnPreview, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(lblPreview, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblPreview, IsEnabledProperty);
                    #endregion

                    #region [BARS]ボタン

                    // [BARS]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnBars, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnBars, RcpCustomImageButton.StatusProperty);
                    if (BindingOperations.IsDataBound(btnBars, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnBars, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(lblBars, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblBars, IsEnabledProperty);
                    #endregion

                    #region [CLOSE]ボタン

                    // [CLOSE]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnClose, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnClose, RcpCustomImageButton.StatusProperty);
                    if (BindingOperations.IsDataBound(btnClose, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnClose, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(lblClose, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblClose, IsEnabledProperty);
                    #endregion

                    #region [CHARACTER]ボタン

                    // [CHARACTER]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnCharacter, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnCharacter, RcpCustomImageButton.StatusProperty);
                    if (BindingOperations.IsDataBound(btnCharacter, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnCharacter, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(lblCharacter, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblCharacter, IsEnabledProperty);
                    #endregion

                    #region [STANDARD]ボタン

                    // [STANDARD RECALL]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(this, StandardfileRecalledNoProperty))
                        BindingOperations.ClearBinding(this, StandardfileRecalledNoProperty);
                    if (BindingOperations.IsDataBound(btnStandard, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnStandard, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(lblStandard, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblStandard, IsEnabledProperty);
                    #endregion

                    #region [AWB]ボタン

                    // [AWB]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnAWB, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnAWB, RcpCustomImageButton.StatusProperty);
                    if (BindingOperations.IsDataBound(btnAWB, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnAWB, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(lblAWB, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblAWB, IsEnabledProperty);
                    #endregion

                    #region [ABB]ボタン

                    // [ABB]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnABB, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnABB, RcpCustomImageButton.StatusProperty);
                    if (BindingOperations.IsDataBound(btnABB, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnABB, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(lblABB, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblABB, IsEnabledProperty);
                    #endregion

                    #region [MASTERGAIN]カム/ｼｽ/ｱｯﾌﾟ時

                    // [MASTERGAIN]のバインドを解除する
                    if (BindingOperations.IsDataBound(MasterGain, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(MasterGain, Rcp7SegItemControl.ValueProperty);
                    if (BindingOperations.IsDataBound(MasterGain, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(MasterGain, Rcp7SegItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(lblMASTERGAIN, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblMASTERGAIN, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(btnMasterGainUp, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnMasterGainUp, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(btnMasterGainDown, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnMasterGainDown, IsEnabledProperty);
                    #endregion
                    #region [WHITE]カム/ｼｽ/ｱｯﾌﾟ時

                    // [WHITE]のバインドを解除する
                    if (BindingOperations.IsDataBound(lblWhite, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblWhite, IsEnabledProperty);
                    #endregion

                    #region [ATW]ボタン

                    // [ATW]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnAtw, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnAtw, RcpCustomImageButton.StatusProperty);
                    if (BindingOperations.IsDataBound(btnAtw, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnAtw, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(lblAtw, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblAtw, IsEnabledProperty);
                    #endregion

                    #region WHITE RED

                    // WHITE RED表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(WhiteR, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(WhiteR, Rcp7SegItemControl.ValueProperty);
                    if (BindingOperations.IsDataBound(WhiteR, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(WhiteR, Rcp7SegItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(udWhiteRed, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udWhiteRed, RcpUpDownItemControl.EnableProperty);
                    // Slider.ValueProperty and RangeBase.ValueProperty are the same dependency
                    // property, because Slider inherits it from RangeBase. The check and the clear
                    // therefore act on one binding.
                    if (BindingOperations.IsDataBound(sldWhiteRed, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldWhiteRed, RangeBase.ValueProperty);
                    if (BindingOperations.IsDataBound(sldWhiteRed, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldWhiteRed, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(imgWhiteRedTick, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgWhiteRedTick, Image.SourceProperty);
                    #endregion

                    #region WHITE BLUE

                    // WHITE BLUE表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(WhiteB, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(WhiteB, Rcp7SegItemControl.ValueProperty);
                    if (BindingOperations.IsDataBound(WhiteB, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(WhiteB, Rcp7SegItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(udWhiteBlue, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udWhiteBlue, RcpUpDownItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(sldWhiteBlue, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldWhiteBlue, RangeBase.ValueProperty);
                    if (BindingOperations.IsDataBound(sldWhiteBlue, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldWhiteBlue, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(imgWhiteBlueTick, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgWhiteBlueTick, Image.SourceProperty);
                    #endregion

                    #region [BLACK]カム/ｼｽ/ｱｯﾌﾟ時

                    // [BLACK]のバインドを解除する
                    if (BindingOperations.IsDataBound(lblBlack, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblBlack, IsEnabledProperty);
                    #endregion

                    #region BLACK RED

                    // BLACK RED表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(BlackR, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(BlackR, Rcp7SegItemControl.ValueProperty);
                    if (BindingOperations.IsDataBound(BlackR, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(BlackR, Rcp7SegItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(udBlackRed, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udBlackRed, RcpUpDownItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(sldBlackRed, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldBlackRed, RangeBase.ValueProperty);
                    if (BindingOperations.IsDataBound(sldBlackRed, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldBlackRed, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(imgBlackRedTick, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgBlackRedTick, Image.SourceProperty);
                    #endregion

                    #region BLACK BLUE

                    // BLACK BLUE表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(BlackB, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(BlackB, Rcp7SegItemControl.ValueProperty);
                    if (BindingOperations.IsDataBound(BlackB, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(BlackB, Rcp7SegItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(udBlackBlue, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udBlackBlue, RcpUpDownItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(sldBlackBlue, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldBlackBlue, RangeBase.ValueProperty);
                    if (BindingOperations.IsDataBound(sldBlackBlue, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldBlackBlue, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(imgBlackBlueTick, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgBlackBlueTick, Image.SourceProperty);
                    #endregion

                    #region MASTER WHITE GAIN

                    // MASTER WHITE GAIN表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(MasterWhiteGain, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(MasterWhiteGain, Rcp7SegItemControl.ValueProperty);
                    if (BindingOperations.IsDataBound(MasterWhiteGain, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(MasterWhiteGain, Rcp7SegItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(udMasterWhiteGain, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udMasterWhiteGain, RcpUpDownItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(sldMasterWhiteGain, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldMasterWhiteGain, RangeBase.ValueProperty);
                    if (BindingOperations.IsDataBound(sldMasterWhiteGain, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldMasterWhiteGain, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(imgMasterWhiteGainTick, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgMasterWhiteGainTick, Image.SourceProperty);
                    if (BindingOperations.IsDataBound(lblMasterWhiteGainName, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblMasterWhiteGainName, IsEnabledProperty);
                    #endregion

                    #region MASTER BLACK

                    // MASTER BLACK表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(MasterBlack, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(MasterBlack, Rcp7SegItemControl.ValueProperty);
                    if (BindingOperations.IsDataBound(MasterBlack, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(MasterBlack, Rcp7SegItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(udMasterBlack, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udMasterBlack, RcpUpDownItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(sldMasterBlack, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldMasterBlack, RangeBase.ValueProperty);
                    if (BindingOperations.IsDataBound(sldMasterBlack, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldMasterBlack, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(imgMasterBlackTick, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgMasterBlackTick, Image.SourceProperty);
                    if (BindingOperations.IsDataBound(lblMasterBlackName, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblMasterBlackName, IsEnabledProperty);
                    #endregion

                    #region ND

                    // ND表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(ND, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(ND, Rcp7SegItemControl.ValueProperty);
                    if (BindingOperations.IsDataBound(ND, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(ND, Rcp7SegItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(lblNdName, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblNdName, IsEnabledProperty);
                    #endregion

                    #region CC

                    // CC表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(CC, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(CC, Rcp7SegItemControl.ValueProperty);
                    if (BindingOperations.IsDataBound(CC, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(CC, Rcp7SegItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(lblCcName, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblCcName, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(btnCcUp, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnCcUp, IsEnabledProperty);
                    // The CC buttons also carry Visibility bindings, so those are cleared as well
                    // as IsEnabled.
                    if (BindingOperations.IsDataBound(btnCcUp, VisibilityProperty))
                        BindingOperations.ClearBinding(btnCcUp, VisibilityProperty);
                    if (BindingOperations.IsDataBound(btnCcDown, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnCcDown, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(btnCcDown, VisibilityProperty))
                        BindingOperations.ClearBinding(btnCcDown, VisibilityProperty);
                    #endregion

                    #region 5600K

                    // [5600K]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btn5600k, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btn5600k, RcpCustomImageButton.StatusProperty);
                    if (BindingOperations.IsDataBound(btn5600k, IsEnabledProperty))
                        BindingOperations.ClearBinding(btn5600k, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(lbl5600k, IsEnabledProperty))
                        BindingOperations.ClearBinding(lbl5600k, IsEnabledProperty);
                    #endregion

                    #region AUTO IRIS

                    // btnAutoIris,lblAutoIrisのバインドを解除する
                    if (BindingOperations.IsDataBound(btnAutoIris, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnAutoIris, RcpCustomImageButton.StatusProperty);
                    if (BindingOperations.IsDataBound(btnAutoIris, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnAutoIris, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(lblAutoIris, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblAutoIris, IsEnabledProperty);

                    // [AUTO IRIS]の数値表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(udIris, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udIris, RcpUpDownItemControl.EnableProperty);
                    // The extender and close indicator images belong to the AUTO IRIS area and are
                    // rebound there.
                    if (BindingOperations.IsDataBound(imgExt, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgExt, Image.SourceProperty);
                    if (BindingOperations.IsDataBound(imgClose, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgClose, Image.SourceProperty);
                    if (BindingOperations.IsDataBound(Iris, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(Iris, Rcp7SegItemControl.ValueProperty);
                    if (BindingOperations.IsDataBound(Iris, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(Iris, Rcp7SegItemControl.EnableProperty);
                    if (BindingOperations.IsDataBound(sldIris, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldIris, RangeBase.ValueProperty);
                    if (BindingOperations.IsDataBound(sldIris, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldIris, IsEnabledProperty);
                    if (BindingOperations.IsDataBound(lblIrisName, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblIrisName, IsEnabledProperty);
                    #endregion

                    #region パネルコントロールに関する箇所の再バインド処理
                    #region ParallelInd(パラレル時表示)

                    // paraがONになったらシステム予備が点灯する。
                    Binding bind58_1 = new Binding("Parallel") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // The Parallel flag drives the indicator image directly through the converter.
                    // No enable check is applied to it.
                    bind58_1.Converter = new BoolToParallelIndicatorConverter();
                    BindingOperations.SetBinding(imgPara, Image.SourceProperty, bind58_1);
                    #endregion
                    #region TallyIndicator(TALLYランプ)

                    // The tally lamp is bound on the panel's own TallyProperty, not on an element.
                    // Whatever reacts to that property decides how the red and green inputs are
                    // shown.
                    MultiBinding bind58_2 = new MultiBinding
                                                {
                                                    Bindings =
                                                        {
                                                            new Binding("TallyR") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                                                            new Binding("TallyG") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay }
                                                        },
                                                    Converter = new TallyIndicatorMultiValueConverter(),
                                                    Mode = BindingMode.OneWay
                                                };
                    BindingOperations.SetBinding(this, TallyProperty, bind58_2);
                    #endregion
                    #region AlarmIndicator(状態ランプ)

                    // The order of the bindings here (Connect, then CCU diagnosis, then CHU
                    // diagnosis) is the order of the values array the converter receives.
                    // Reordering them changes what the converter reads.
                    MultiBinding bind58_3 = new MultiBinding
                                                {
                                                    Bindings =
                                                        {
                                                            new Binding("Connect") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                                                            new Binding("CcuDiagnosisStatus") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                                                            new Binding("ChuDiagnosisStatus") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay }
                                                        },
                                                    Converter = new DiagnosisStatusToAlarmIndicatorMultiValueConverter(),
                                                    Mode = BindingMode.OneWay
                                                };
                    BindingOperations.SetBinding(imgAlarm, Image.SourceProperty, bind58_3);
                    #endregion

                    #region [予備パネル]ボタン
                    // ReservePanelActive(予備パネル)
                    Binding bind58_4 = new Binding("ReservePanelActive") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind58_4.Converter = new BoolToButtonStatusConverter();
                    BindingOperations.SetBinding(btnActive, RcpCustomImageButton.StatusProperty, bind58_4);
                    #endregion
                    #region [RCPからのCALL指示値]ボタン

                    // Call(CALL)
                    Binding bind58_5 = new Binding("Call") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind58_5.Converter = new BoolToButtonStatusConverter();
                    BindingOperations.SetBinding(btnCall, RcpCustomImageButton.StatusProperty, bind58_5);

                    // Call/Enable/Modeチェック 
                    MultiBinding Mbind58_1 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // AddBindingCollection fills the empty Bindings collection with the sources
                    // for the enable check. The string names the camera value being checked. Each
                    // target gets its own MultiBinding instance, even where the contents are the
                    // same, because a MultiBinding becomes sealed once it is in use and cannot be
                    // shared.
                    AddBindingCollection(Mbind58_1.Bindings, "Call");
                    // The byte parameter is passed to EnableMultiValueConverter unchanged. Targets
                    // that are meant to behave the same must get the same value, as btnCall and
                    // lblCall do here.
                    Mbind58_1.ConverterParameter = (byte) 1;

                    BindingOperations.SetBinding(btnCall, IsEnabledProperty, Mbind58_1);

                    // 文字の色
                    MultiBinding Mbind58_2 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind58_2.Bindings, "Call");

                    Mbind58_2.ConverterParameter = (byte) 1;

                    BindingOperations.SetBinding(lblCall, IsEnabledProperty, Mbind58_2);
                    #endregion
                    #region [PREVIEW] 

                    // PreviewLedOn(プレビュー表示灯点灯)
                    Binding bind58_6 = new Binding("PreviewLedOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind58_6.Converter = new CnaBoolValueToButtonStatusConverter();

                    BindingOperations.SetBinding(btnPreview, RcpCustomImageButton.StatusProperty, bind58_6);

                    // Enable
                    MultiBinding Mbind58_3 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // A null item name is passed for PREVIEW, unlike the other buttons. What the
                    // enable check reads then depends on how AddBindingCollection handles null.
                    AddBindingCollection(Mbind58_3.Bindings, null);
                    Mbind58_3.ConverterParameter = (byte) 1;

                    BindingOperations.SetBinding(btnPreview, IsEnabledProperty, Mbind58_3);

                    // 文字の色
                    MultiBinding Mbind58_4 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind58_4.Bindings, null);
                    Mbind58_4.ConverterParameter = (byte) 1;

                    BindingOperations.SetBinding(lblPreview, IsEnabledProperty, Mbind58_4);
                    #endregion
                    #region [BARS]

                    // ModeBarsOn(BARS)
                    Binding bind58_7 = new Binding("ModeBarsOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind58_7.Converter = new CnaBoolValueToButtonStatusConverter();

                    BindingOperations.SetBinding(btnBars, RcpCustomImageButton.StatusProperty, bind58_7);

                    // BarsMode/Enableチェック 
                    MultiBinding Mbind58_5 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind58_5.Bindings, "ModeBarsOn");
                    // Setting the parameter to null explicitly has the same effect as leaving it
                    // unset. The BARS and CLOSE checks therefore run the converter with no
                    // parameter.
                    Mbind58_5.ConverterParameter = null;

                    BindingOperations.SetBinding(btnBars, IsEnabledProperty, Mbind58_5);

                    // 文字の色
                    MultiBinding Mbind58_6 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind58_6.Bindings, "ModeBarsOn");
                    Mbind58_6.ConverterParameter = null;

                    BindingOperations.SetBinding(lblBars, IsEnabledProperty, Mbind58_6);
                    #endregion
                    #region [CLOSE]

                    // ModeCloseOn(CLOSE)
                    Binding bind58_8 = new Binding("ModeCloseOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind58_8.Converter = new CnaBoolValueToButtonStatusConverter();

                    BindingOperations.SetBinding(btnClose, RcpCustomImageButton.StatusProperty, bind58_8);

                    // ModeClose/Enableチェック 
                    MultiBinding Mbind58_7 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind58_7.Bindings, "ModeCloseOn");
                    Mbind58_7.ConverterParameter = null;
                    BindingOperations.SetBinding(btnClose, IsEnabledProperty, Mbind58_7);

                    // 文字の色
                    MultiBinding Mbind58_8 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind58_8.Bindings, "ModeCloseOn");
                    Mbind58_8.ConverterParameter = null;
                    BindingOperations.SetBinding(lblClose, IsEnabledProperty, Mbind58_8);
                    #endregion
                    #region [CHARACTER]

                    // CharacterOn(CHARACTER)
                    Binding bind58_9 = new Binding("CharacterOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind58_9.Converter = new CnaBoolValueToButtonStatusConverter();

                    BindingOperations.SetBinding(btnCharacter, RcpCustomImageButton.StatusProperty, bind58_9);

                    // CharacterOn/MaxCharacterDisplayPage/CharacterDisplayPageチェック 
                    MultiBinding Mbind58_9 = new MultiBinding
                    {
                        Bindings =
                        {
                            new Binding("CharacterOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                            new Binding("MaxCharacterDisplayPage") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                            new Binding("CharacterDisplayPage") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay }
                        },
                        Converter = new CharacterEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };

                    BindingOperations.SetBinding(btnCharacter, IsEnabledProperty, Mbind58_9);

                    // CharacterOn/MaxCharacterDisplayPage/CharacterDisplayPageチェック 
                    MultiBinding Mbind58_10 = new MultiBinding
                    {
                        Bindings =
                        {
                            new Binding("CharacterOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                            new Binding("MaxCharacterDisplayPage") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                            new Binding("CharacterDisplayPage") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay }
                        },
                        Converter = new CharacterEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    BindingOperations.SetBinding(lblCharacter, IsEnabledProperty, Mbind58_10);
                    #endregion
                    #region [STANDARD RECALL]
                    // StandardfileRecalledNo(現在のセットNo)
                    Binding bind58_10 = new Binding("StandardfileRecalledNo") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // The recalled standard-file number is bound onto the panel's own dependency
                    // property, not onto btnStandard's status. Whatever reacts to
                    // StandardfileRecalledNoProperty decides how the button is shown.
                    BindingOperations.SetBinding(this, StandardfileRecalledNoProperty, bind58_10);

                    MultiBinding Mbind58_11 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The enable check uses StandardfileNowRecall while the display above uses
                    // StandardfileRecalledNo. These are two different camera values.
                    AddBindingCollection(Mbind58_11.Bindings, "StandardfileNowRecall");
                    Mbind58_11.ConverterParameter = (byte) 7;
                    BindingOperations.SetBinding(btnStandard, IsEnabledProperty, Mbind58_11);

                    MultiBinding Mbind58_12 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind58_12.Bindings, "StandardfileNowRecall");
                    Mbind58_12.ConverterParameter = (byte) 7;
                    BindingOperations.SetBinding(lblStandard, IsEnabledProperty, Mbind58_12);
                    #endregion
                    #region [AWB]
                    // WhiteAWB (AWB)
                    Binding bind58_11 = new Binding("WhiteAWB") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind58_11.Converter = new CnaAutoSetupStatusValueToButtonStatusConverter();

                    BindingOperations.SetBinding(btnAWB, RcpCustomImageButton.StatusProperty, bind58_11);

                    // AWBm/AutoSetupStatus
                    MultiBinding Mbind58_13 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new AutoSetupEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // AWB and ABB use AddAutoSetupBindingCollection and
                    // AutoSetupEnableMultiValueConverter instead of the general enable helper.
                    // Moving them to AddBindingCollection would change their inputs.
                    AddAutoSetupBindingCollection(Mbind58_13.Bindings, "WhiteAWB");
                    Mbind58_13.ConverterParameter = null;

                    BindingOperations.SetBinding(btnAWB, IsEnabledProperty, Mbind58_13);

                    // 文字の色
                    MultiBinding Mbind58_14 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new AutoSetupEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddAutoSetupBindingCollection(Mbind58_14.Bindings, "WhiteAWB");
                    Mbind58_14.ConverterParameter = null;

                    BindingOperations.SetBinding(lblAWB, IsEnabledProperty, Mbind58_14);
                    #endregion
                    #region [ABB]

                    // BlackABB (ABB)
                    Binding bind58_12 = new Binding("BlackABB") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind58_12.Converter = new CnaAutoSetupStatusValueToButtonStatusConverter();

                    BindingOperations.SetBinding(btnABB, RcpCustomImageButton.StatusProperty, bind58_12);

                    // ABBm/AutoSetupStatus
                    MultiBinding Mbind58_15 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new AutoSetupEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // No ConverterParameter is set on the ABB checks, which matches the explicit
                    // null used for AWB.
                    AddAutoSetupBindingCollection(Mbind58_15.Bindings, "BlackABB");

                    BindingOperations.SetBinding(btnABB, IsEnabledProperty, Mbind58_15);

                    // 文字の色
                    MultiBinding Mbind58_16 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new AutoSetupEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddAutoSetupBindingCollection(Mbind58_16.Bindings, "BlackABB");

                    BindingOperations.SetBinding(lblABB, IsEnabledProperty, Mbind58_16);
                    #endregion
                    #region [MASTERGAIN]

                    // MasterGain(MASTERGAIN)
                    System.Windows.Data.Binding bind37 = new Binding("GainMaster") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // The master gain display goes through a select converter on GainMaster.
                    // MASTER WHITE GAIN further down reads GainMasterDb, which is a different
                    // value.
                    bind37.Converter = new CnaByteValueToMasterGainSelect7segConverter();
                    BindingOperations.SetBinding(MasterGain, Rcp7SegItemControl.ValueProperty, bind37);

                    // GainMaster/Enable
                    MultiBinding Mbind37_1 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_1.Bindings, "GainMaster");
                    BindingOperations.SetBinding(MasterGain, Rcp7SegItemControl.EnableProperty, Mbind37_1);

                    // GainMasterm/Enableチェック 
                    MultiBinding Mbind37_2 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_2.Bindings, "GainMaster");
                    BindingOperations.SetBinding(lblMASTERGAIN, IsEnabledProperty, Mbind37_2);

                    // GainMasterm/Enableチェック
                    MultiBinding Mbind37_3 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_3.Bindings, "GainMaster");
                    BindingOperations.SetBinding(btnMasterGainUp, IsEnabledProperty, Mbind37_3);

                    // GainMasterm/Enableチェック 
                    MultiBinding Mbind37_4 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_4.Bindings, "GainMaster");
                    BindingOperations.SetBinding(btnMasterGainDown, IsEnabledProperty, Mbind37_4);
                    #endregion
                    #region [WHITE] 

                    // WhiteR / Enable -> WhiteEnable 
                    MultiBinding Mbind37_5 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The WHITE label follows the WhiteR enable check only. WhiteB does not affect
                    // it.
                    AddBindingCollection(Mbind37_5.Bindings, "WhiteR");
                    BindingOperations.SetBinding(lblWhite, IsEnabledProperty, Mbind37_5);
                    #endregion
                    #region [ATW]

                    // WhiteATWOn(ATW)
                    Binding bind37_1 = new Binding("WhiteATWOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_1.Converter = new CnaBoolValueToButtonStatusConverter();
                    BindingOperations.SetBinding(btnAtw, RcpCustomImageButton.StatusProperty, bind37_1);

                    // WhiteATWOn / Enable
                    MultiBinding Mbind37_6 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_6.Bindings, "WhiteATWOn");
                    BindingOperations.SetBinding(btnAtw, IsEnabledProperty, Mbind37_6);

                    // WhiteATWOn / Enable
                    MultiBinding Mbind37_7 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_7.Bindings, "WhiteATWOn");
                    BindingOperations.SetBinding(lblAtw, IsEnabledProperty, Mbind37_7);
                    #endregion
                    #region [WHITE RGB]
                    #region WhiteR
                    // WhiteR(WHITE:R)
                    // 10bit表示部のバインドタイプを正規化タイプに変更
                    Binding bind37_2 = new Binding("WhiteR") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // The 7-segment display and the slider read the same WhiteR value through
                    // different converters: a normalised paint-data converter for the digits and a
                    // slider converter for the slider position.
                    bind37_2.Converter = new ShortToNormalPaintData7SegConverter();
                    BindingOperations.SetBinding(WhiteR, Rcp7SegItemControl.ValueProperty, bind37_2);

                    // WhiteR / Enable がtrueの場合のみActiveにする
                    MultiBinding Mbind37_8 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_8.Bindings, "WhiteR");
                    BindingOperations.SetBinding(WhiteR, Rcp7SegItemControl.EnableProperty, Mbind37_8);

                    // WhiteR / Enable がtrueの場合のみ有効
                    MultiBinding Mbind37_9 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_9.Bindings, "WhiteR");
                    BindingOperations.SetBinding(udWhiteRed, RcpUpDownItemControl.EnableProperty, Mbind37_9);
                    #endregion
                    #region sldWhiteRed
                    // WhiteR(WHITE:R)
                    Binding bind37_3 = new Binding("WhiteR") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_3.Converter = new CnaShortValueToSliderValueConverter();
                    BindingOperations.SetBinding(sldWhiteRed, Slider.ValueProperty, bind37_3);

                    // WhiteR / Enable がtrueの場合のみActiveにする
                    MultiBinding Mbind37_10 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_10.Bindings, "WhiteR");
                    BindingOperations.SetBinding(sldWhiteRed, IsEnabledProperty, Mbind37_10);

                    // The tick image is chosen by SliderTickEnableMultiValueConverter. TICK_SHORT
                    // is used for the four colour balance sliders. TICK_LONG is used for master
                    // white gain, master black and iris.
                    MultiBinding Mbind37_11 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_SHORT },
                    };
                    AddBindingCollection(Mbind37_11.Bindings, "WhiteR");
                    BindingOperations.SetBinding(imgWhiteRedTick, Image.SourceProperty, Mbind37_11);
                    #endregion
                    #region WhiteB
                    // WhiteB(WHITE:B)
                    // 10bit表示部のバインドタイプを正規化タイプに変更
                    Binding bind37_4 = new Binding("WhiteB") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_4.Converter = new ShortToNormalPaintData7SegConverter();
                    BindingOperations.SetBinding(WhiteB, Rcp7SegItemControl.ValueProperty, bind37_4);

                    // WhiteB / Enable がtrueの場合のみActiveにする
                    MultiBinding Mbind37_12 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_12.Bindings, "WhiteB");
                    BindingOperations.SetBinding(WhiteB, Rcp7SegItemControl.EnableProperty, Mbind37_12);

                    // WhiteB / Enable がtrueの場合のみ有効
                    MultiBinding Mbind37_13 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_13.Bindings, "WhiteB");
                    BindingOperations.SetBinding(udWhiteBlue, RcpUpDownItemControl.EnableProperty, Mbind37_13);
                    #endregion
                    #region sldWhiteBlue
                    // WhiteB(WHITE:B)
                    Binding bind37_5 = new Binding("WhiteB") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_5.Converter = new CnaShortValueToSliderValueConverter();
                    BindingOperations.SetBinding(sldWhiteBlue, Slider.ValueProperty, bind37_5);

                    // WhiteB / Enable がtrueの場合のみActiveにする
                    MultiBinding Mbind37_14 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_14.Bindings, "WhiteB");
                    BindingOperations.SetBinding(sldWhiteBlue, IsEnabledProperty, Mbind37_14);

                    MultiBinding Mbind37_15 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_SHORT },
                    };
                    AddBindingCollection(Mbind37_15.Bindings, "WhiteB");
                    BindingOperations.SetBinding(imgWhiteBlueTick, Image.SourceProperty, Mbind37_15);
                    #endregion

                    // BlackR / Enable -> BlackEnable 
                    MultiBinding Mbind37_16 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The BLACK label follows the BlackR enable check only.
                    AddBindingCollection(Mbind37_16.Bindings, "BlackR");
                    BindingOperations.SetBinding(lblBlack, IsEnabledProperty, Mbind37_16);
                    #region BlackR
                    // BlackR(BLACK:R)
                    // 10bit表示部のバインドタイプを正規化タイプに変更
                    Binding bind37_6 = new Binding("BlackR") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_6.Converter = new ShortToNormalPaintData7SegConverter();
                    BindingOperations.SetBinding(BlackR, Rcp7SegItemControl.ValueProperty, bind37_6);

                    // BlackR / Enable がtrueの場合のみActiveにする
                    MultiBinding Mbind37_17 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_17.Bindings, "BlackR");
                    BindingOperations.SetBinding(BlackR, Rcp7SegItemControl.EnableProperty, Mbind37_17);

                    // BlackR / Enable がtrueの場合のみ有効
                    MultiBinding Mbind37_18 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_18.Bindings, "BlackR");
                    BindingOperations.SetBinding(udBlackRed, RcpUpDownItemControl.EnableProperty, Mbind37_18);
                    #endregion
                    #region sldBlackRed
                    // BlackR(BLACK:R)
                    Binding bind37_7 = new Binding("BlackR") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_7.Converter = new CnaShortValueToSliderValueConverter();
                    BindingOperations.SetBinding(sldBlackRed, Slider.ValueProperty, bind37_7);

                    // BlackR / Enable がtrueの場合のみActiveにする
                    MultiBinding Mbind37_19 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_19.Bindings, "BlackR");
                    BindingOperations.SetBinding(sldBlackRed, IsEnabledProperty, Mbind37_19);

                    MultiBinding Mbind37_20 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_SHORT },
                    };
                    AddBindingCollection(Mbind37_20.Bindings, "BlackR");
                    BindingOperations.SetBinding(imgBlackRedTick, Image.SourceProperty, Mbind37_20);
                    #endregion
                    #region BlackB
                    // BlackB(BLACK:B)
                    // 10bit表示部のバインドタイプを正規化タイプに変更
                    Binding bind37_8 = new Binding("BlackB") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_8.Converter = new ShortToNormalPaintData7SegConverter();
                    BindingOperations.SetBinding(BlackB, Rcp7SegItemControl.ValueProperty, bind37_8);

                    // BlackB / Enable がtrueの場合のみActiveにする
                    MultiBinding Mbind37_21 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_21.Bindings, "BlackB");
                    BindingOperations.SetBinding(BlackB, Rcp7SegItemControl.EnableProperty, Mbind37_21);

                    // BlackB / Enable がtrueの場合のみ有効
                    MultiBinding Mbind37_22 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_22.Bindings, "BlackB");
                    BindingOperations.SetBinding(udBlackBlue, RcpUpDownItemControl.EnableProperty, Mbind37_22);
                    #endregion
                    #region sldBlackBlue
                    // BlackB(BLACK:B)
                    Binding bind37_9 = new Binding("BlackB") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_9.Converter = new CnaShortValueToSliderValueConverter();
                    BindingOperations.SetBinding(sldBlackBlue, Slider.ValueProperty, bind37_9);

                    // BlackB / Enable がtrueの場合のみActiveにする
                    MultiBinding Mbind37_23 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_23.Bindings, "BlackB");
                    BindingOperations.SetBinding(sldBlackBlue, IsEnabledProperty, Mbind37_23);

                    MultiBinding Mbind37_24 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_SHORT },
                    };
                    AddBindingCollection(Mbind37_24.Bindings, "BlackB");
                    BindingOperations.SetBinding(imgBlackBlueTick, Image.SourceProperty, Mbind37_24);
                    #endregion
                    #endregion
                    #region [MASTER WHITE GAIN]
                    // MasterWhiteGain(MASTER WHITE GAIN)
                    Binding bind37_10 = new Binding("GainMasterDb") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_10.Converter = new ShortToMasterWhiteGainPaintData7SegConverter();
                    BindingOperations.SetBinding(MasterWhiteGain, Rcp7SegItemControl.ValueProperty, bind37_10);

                    // GainMasterDb / Enable がtrueの場合のみActiveにする
                    MultiBinding Mbind37_25 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_25.Bindings, "GainMasterDb");
                    BindingOperations.SetBinding(MasterWhiteGain, Rcp7SegItemControl.EnableProperty, Mbind37_25);

                    // GainMasterDb / Enable がtrueの場合のみ有効
                    MultiBinding Mbind37_26 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_26.Bindings, "GainMasterDb");
                    BindingOperations.SetBinding(udMasterWhiteGain, RcpUpDownItemControl.EnableProperty, Mbind37_26);

                    // sldMasterWhiteGain(スライダー)
                    Binding bind37_11 = new Binding("GainMasterDb") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_11.Converter = new CnaShortValueToSliderValueConverter();
                    BindingOperations.SetBinding(sldMasterWhiteGain, Slider.ValueProperty, bind37_11);

                    // GainMasterDb / Enable がtrueの場合のみActiveにする
                    MultiBinding Mbind37_27 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_27.Bindings, "GainMasterDb");
                    BindingOperations.SetBinding(sldMasterWhiteGain, IsEnabledProperty, Mbind37_27);

                    MultiBinding Mbind37_28 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_LONG },
                    };
                    AddBindingCollection(Mbind37_28.Bindings, "GainMasterDb");
                    BindingOperations.SetBinding(imgMasterWhiteGainTick, Image.SourceProperty, Mbind37_28);

                    MultiBinding Mbind37_29 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_29.Bindings, "GainMasterDb");
                    BindingOperations.SetBinding(lblMasterWhiteGainName, IsEnabledProperty, Mbind37_29);
                    #endregion
                    #region [MASTER BLACK]
                    // MasterBlack(MASTER BLACK)
                    // 10bit表示部のバインドタイプを正規化タイプに変更
                    Binding bind37_12 = new Binding("BlackMaster") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_12.Converter = new ShortToNormalPaintData7SegConverter();
                    BindingOperations.SetBinding(MasterBlack, Rcp7SegItemControl.ValueProperty, bind37_12);
                    // BlackMaster / Enable がtrueの場合のみActiveにする
                    MultiBinding Mbind37_30 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_30.Bindings, "BlackMaster");
                    // MASTER BLACK and every iris-related check pass PanelEnableMode.PARALLEL_OK (24), where most other
                    // checks pass nothing or 1. Every target in the group must keep the same value
                    // so that they enable together.
                    Mbind37_30.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(MasterBlack, Rcp7SegItemControl.EnableProperty, Mbind37_30);

                    // BlackMaster / Enable がtrueの場合のみ有効
                    MultiBinding Mbind37_31 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_31.Bindings, "BlackMaster");
                    Mbind37_31.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(udMasterBlack, RcpUpDownItemControl.EnableProperty, Mbind37_31);

                    // sldMasterBlack(スライダー)
                    Binding bind37_13 = new Binding("BlackMaster") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_13.Converter = new CnaShortValueToSliderValueConverter();
                    BindingOperations.SetBinding(sldMasterBlack, Slider.ValueProperty, bind37_13);

                    // BlackMaster / Enable がtrueの場合のみActiveにする
                    MultiBinding Mbind37_32 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_32.Bindings, "BlackMaster");
                    Mbind37_32.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(sldMasterBlack, IsEnabledProperty, Mbind37_32);

                    MultiBinding Mbind37_33 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_LONG, (byte)PanelEnableMode.PARALLEL_OK },
                    };
                    AddBindingCollection(Mbind37_33.Bindings, "BlackMaster");
                    BindingOperations.SetBinding(imgMasterBlackTick, Image.SourceProperty, Mbind37_33);

                    MultiBinding Mbind37_34 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_34.Bindings, "BlackMaster");
                    Mbind37_34.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(lblMasterBlackName, IsEnabledProperty, Mbind37_34);
                    #endregion
                    #region [ND]

                    // ND(ND)
                    Binding bind37_14 = new Binding("FilterND") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_14.Converter = new CnaByteValueToNdFilterConverter();
                    BindingOperations.SetBinding(ND, Rcp7SegItemControl.ValueProperty, bind37_14);

                    // FilterND / NdEnable
                    MultiBinding Mbind37_35 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_35.Bindings, "FilterND");
                    BindingOperations.SetBinding(ND, Rcp7SegItemControl.EnableProperty, Mbind37_35);

                    // FilterND / NdEnable
                    MultiBinding Mbind37_36 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_36.Bindings, "FilterND");
                    BindingOperations.SetBinding(lblNdName, IsEnabledProperty, Mbind37_36);
                    #endregion
                    #region [CC]
                    // CC(CC)
                    Binding bind37_15 = new Binding("FilterCC") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_15.Converter = new CnaByteValueToCcFilterConverter();
                    BindingOperations.SetBinding(CC, Rcp7SegItemControl.ValueProperty, bind37_15);

                    // FilterCC / CcEnable
                    MultiBinding Mbind37_37 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_37.Bindings, "FilterCC");
                    BindingOperations.SetBinding(CC, Rcp7SegItemControl.EnableProperty, Mbind37_37);

                    // FilterCC / CcEnable
                    MultiBinding Mbind37_38 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_38.Bindings, "FilterCC");
                    BindingOperations.SetBinding(lblCcName, IsEnabledProperty, Mbind37_38);

                    // FilterCC / IsEnabled
                    MultiBinding Mbind37_39 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_39.Bindings, "FilterCC");
                    BindingOperations.SetBinding(btnCcUp, IsEnabledProperty, Mbind37_39);

                    // FilterCC / Visibility
                    Binding bind37_16 = new Binding("FilterCC") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Each CC up/down button gets both an IsEnabled check and a FilterCC-driven
                    // Visibility. A hidden button stays hidden even if its enable check passes.
                    bind37_16.Converter = new CCFilterToUpDownButtonVisibilityConverter();
                    BindingOperations.SetBinding(btnCcUp, VisibilityProperty, bind37_16);

                    // FilterCC / IsEnabled
                    MultiBinding Mbind37_40 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_40.Bindings, "FilterCC");
                    BindingOperations.SetBinding(btnCcDown, IsEnabledProperty, Mbind37_40);

                    // FilterCC / Visibility
                    Binding bind37_17 = new Binding("FilterCC") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_17.Converter = new CCFilterToUpDownButtonVisibilityConverter();
                    BindingOperations.SetBinding(btnCcDown, VisibilityProperty, bind37_17);
                    #endregion
                    #region [5600k]
                    // Filter5600KOn(5600K)
                    Binding bind37_18 = new Binding("Filter5600KOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_18.Converter = new CnaBoolValueToButtonStatusConverter();
                    BindingOperations.SetBinding(btn5600k, RcpCustomImageButton.StatusProperty, bind37_18);

                    // Filter5600KOn
                    MultiBinding Mbind37_41 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_41.Bindings, "Filter5600KOn");
                    BindingOperations.SetBinding(btn5600k, IsEnabledProperty, Mbind37_41);

                    // Filter5600KOn
                    MultiBinding Mbind37_42 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_42.Bindings, "Filter5600KOn");
                    BindingOperations.SetBinding(lbl5600k, IsEnabledProperty, Mbind37_42);
                    #endregion
                    #region [AUTO IRIS]
                    // AutoIrisOn(AUTO IRIS)
                    Binding bind37_19 = new Binding("AutoIrisOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_19.Converter = new CnaBoolValueToButtonStatusConverter();
                    BindingOperations.SetBinding(btnAutoIris, RcpCustomImageButton.StatusProperty, bind37_19);

                    // AutoIrisOn
                    MultiBinding Mbind37_43 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_43.Bindings, "AutoIrisOn");
                    Mbind37_43.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(btnAutoIris, IsEnabledProperty, Mbind37_43);

                    // AutoIrisOn
                    MultiBinding Mbind37_44 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_44.Bindings, "AutoIrisOn");
                    Mbind37_44.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(lblAutoIris, IsEnabledProperty, Mbind37_44);

                    // Iris
                    MultiBinding Mbind37_45 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_45.Bindings, "Iris");
                    Mbind37_45.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(udIris, RcpUpDownItemControl.EnableProperty, Mbind37_45);

                    // udIris(表示)
                    Binding bind37_20 = new Binding("AutoIrisOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Visibility of the iris up/down control follows AutoIrisOn through its own
                    // converter, separately from its Enable check on Iris.
                    bind37_20.Converter = new AutoIrisModeVisibleConverter();
                    BindingOperations.SetBinding(udIris, VisibilityProperty, bind37_20);

                    // Extender(表示)
                    MultiBinding bind37_21 = new MultiBinding
                    {
                        Bindings =
                            {
                                new Binding("LensExtender") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                                new Binding("DigitalExtender") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay }
                            },
                        Converter = new LExtOrDExtToExtIndicatorMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    BindingOperations.SetBinding(imgExt, Image.SourceProperty, bind37_21);

                    // Close(表示)
                    Binding bind37_22 = new Binding("ModeCloseOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // The close lamp reads ModeCloseOn, which is the same value that drives the
                    // CLOSE button status.
                    bind37_22.Converter = new CnaBoolValueToCloseIndicatorConverter();
                    BindingOperations.SetBinding(imgClose, Image.SourceProperty, bind37_22);

                    // Iris(AUTO IRIS)
                    Binding bind37_23 = new Binding("Iris") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_23.Converter = new ShortToIrisFPaintData7SegConverter();
                    BindingOperations.SetBinding(Iris, Rcp7SegItemControl.ValueProperty, bind37_23);

                    // Iris
                    MultiBinding Mbind37_46 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_46.Bindings, "Iris");
                    Mbind37_46.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(Iris, Rcp7SegItemControl.EnableProperty, Mbind37_46);

                    // sldIris(スライダー)
                    Binding bind37_24 = new Binding("Iris") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    bind37_24.Converter = new CnaShortValueToSliderValueConverter();
                    // Only the iris slider passes a converter parameter to
                    // CnaShortValueToSliderValueConverter. The other sliders call that converter
                    // without one.
                    bind37_24.ConverterParameter = 0x4000;
                    BindingOperations.SetBinding(sldIris, Slider.ValueProperty, bind37_24);

                    // Connect/ReserveIrisMbActive/Iris/AutoIrisOn
                    MultiBinding Mbind37_47 = new MultiBinding
                    {
                        Bindings =
                            {
                                new Binding("Connect") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                                new Binding("ReserveIrisMbActive") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                                new Binding("Iris") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                                new Binding("AutoIrisOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                            },
                        Converter = new AutoIrisModeEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = false
                    };
                    BindingOperations.SetBinding(sldIris, IsEnabledProperty, Mbind37_47);

                    MultiBinding Mbind37_48 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_LONG, (byte)PanelEnableMode.PARALLEL_OK },
                    };
                    AddBindingCollection(Mbind37_48.Bindings, "Iris");
                    BindingOperations.SetBinding(sldIris, Image.SourceProperty, Mbind37_48);

                    MultiBinding Mbind37_49 = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(Mbind37_49.Bindings, "Iris");
                    Mbind37_49.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    BindingOperations.SetBinding(lblIrisName, IsEnabledProperty, Mbind37_49);
                    #endregion
                    #region BindDetail

                    // BindDetail(true) runs after all other camera bindings are in place. It is
                    // called only when the camera number is 0 or more.
                    BindDetail(true);
                    #endregion
                    #endregion
                }
                // フィルター
                CameraNo.Filter = m_filterImage_CameraNo;

                // Set last so that a setup that did not finish is retried rather than being
                // treated as done.
                IsPanelInitialized = true;
            }
        }
        #endregion
    }
}
