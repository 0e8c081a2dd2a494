/*
 * Runs the one-time setup of the camera control panel when WPF raises its Loaded event. It hands
 * each seven-segment display its item data, then, when m_panelcameraNo is zero or more, ties the
 * panel's buttons, labels, sliders, indicator images and displays to one entry of
 * app.Cna.CnaValueArray. For each control group it first removes any binding already on the target
 * property, then builds a new OneWay Binding or MultiBinding whose value passes through a
 * converter. Most enable checks are MultiBindings filled by AddBindingCollection or
 * AddAutoSetupBindingCollection from a CNA property name and read by EnableMultiValueConverter or
 * AutoSetupEnableMultiValueConverter, with an optional byte ConverterParameter. IsPanelInitialized
 * is set at the end, so later Loaded events leave all of this alone.
 */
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
        /// WPF can raise Loaded again each time the control re-enters a visual tree, so all work
        /// sits behind IsPanelInitialized; sender and event arguments are not read. The order of
        /// steps matters. Data and Filter are assigned first, then the camera-number display is
        /// bound, then old bindings are removed and new ones created. BindDetail(true) runs after
        /// all of that, and only then is the flag set.
        /// </summary>
        private void ControlPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // False on the first load. When m_panelcameraNo is negative the whole binding block is
            // skipped, yet the flag is still set at the end. A camera number assigned after that
            // first Loaded is therefore not bound by this handler. Finding the iris thumb here
            // rather than earlier relies on the slider's template having been applied, which has
            // happened by the time Loaded is raised.
            if (!IsPanelInitialized)
            {
                // Irisのサムを直接参照出来るようにしておく
                m_thmIris = Util.FindChild<Thumb>(sldIris, true);

                // データ部品をセットする
                Iris.Data = m_irisItemData;
                // Iris and MasterGain are the only displays given a Filter at this point. CameraNo
                // gets its Filter after the camera block, whatever m_panelcameraNo holds, so that
                // assignment also happens when no bindings are built.
                Iris.Filter = m_filterImage_Iris;
                // WhiteR, WhiteB, BlackR and BlackB all receive the same m_normalItemData value,
                // and MasterBlack and Detail share m_normalBigItemData. Nothing else in this
                // handler assigns Data. A display moved to a different item-data field must be
                // changed here, and a change to a shared field affects every display that uses it.
                WhiteR.Data = m_normalItemData;
                WhiteB.Data = m_normalItemData;
                BlackR.Data = m_normalItemData;
                BlackB.Data = m_normalItemData;
                // Detail receives its data here, but none of its bindings are cleared or created
                // in this method's own code; that is left to the BindDetail(true) call at the end
                // of the binding block.
                MasterBlack.Data = m_normalBigItemData;
                Detail.Data = m_normalBigItemData;
                // MasterWhiteGain, MasterGain, ND and CC each get their own item-data field rather
                // than sharing one with another display, so their formatting can be set up
                // independently of the colour-balance displays.
                MasterWhiteGain.Data = m_mwgItemData;
                MasterGain.Data = m_MasterGainItemData;
                MasterGain.Filter = m_filterImage_MasterGain;
                ND.Data = m_NdItemData;
                CC.Data = m_CcItemData;

                // Guard for the whole binding section. Every source below is indexed by
                // m_panelcameraNo, so a negative number would fail at the first access. Only the
                // lower bound is checked here; the number must also be a valid index into
                // CnaValueArray. For example, with m_panelcameraNo 2 every binding built below
                // reads CnaValueArray[2].
                if (m_panelcameraNo >= 0)
                {
                    #region カメラ番号

                    // Camera number 0 is its own case. Its display combines two values instead of
                    // reading Connect, and it uses m_BridgeCameraNoItemData instead of
                    // m_CameraNoItemData. Because the panel number is 0, every later binding in
                    // this block also reads CnaValueArray[0].
                    if (m_panelcameraNo == 0)
                    {
                        // Enable is set directly to true rather than bound, so in both branches
                        // the camera-number display stays active regardless of any connection or
                        // enable state that drives the other controls.
                        CameraNo.Data = m_BridgeCameraNoItemData;
                        CameraNo.Enable = true;

                        // Removes any binding already on Value so the MultiBinding set below is
                        // its one source. The IsDataBound check means ClearBinding only runs when
                        // the property actually holds a binding.
                        if (BindingOperations.IsDataBound(CameraNo, Rcp7SegItemControl.ValueProperty))
                            BindingOperations.ClearBinding(CameraNo, Rcp7SegItemControl.ValueProperty);
                        // Both parts read from CnaValueArray[0]. BridgeCameraNoMultiValueConverter
                        // receives the values as an array in the order of Bindings, CcuCameraNo
                        // first and ChuCameraNo second, so that order must not change. The
                        // MultiBinding re-evaluates whenever either property raises a change
                        // notification.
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
                        // From here the display's Value follows the two source properties one way;
                        // nothing written to Value on the control flows back to the CNA entry.
                        BindingOperations.SetBinding(CameraNo, Rcp7SegItemControl.ValueProperty, bind);
                    }
                    else
                    {
                        // For any camera number above zero the display uses m_CameraNoItemData and
                        // is driven by the Connect property of that camera's own entry instead of
                        // the CCU/CHU pair.
                        CameraNo.Data = m_CameraNoItemData;
                        CameraNo.Enable = true;

                        if (BindingOperations.IsDataBound(CameraNo, Rcp7SegItemControl.ValueProperty))
                            BindingOperations.ClearBinding(CameraNo, Rcp7SegItemControl.ValueProperty);
                        // The source is the entry for this panel's camera, not entry 0, so each
                        // panel shows the connection state of its own camera.
                        Binding bind = new Binding("Connect") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                        bind.Converter = new McsCameraNoConverter();
                        // The camera number itself travels to McsCameraNoConverter as
                        // ConverterParameter, so the converter sees both the Connect value and
                        // which camera it belongs to. For example, a panel with m_panelcameraNo 3
                        // passes the Connect value of CnaValueArray[3] together with the integer
                        // 3, boxed as an int.
                        bind.ConverterParameter = m_panelcameraNo;
                        // Sets the single Binding on Value, replacing the binding cleared just
                        // above.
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
                    // The reserve-panel group covers two targets, btnActive's Status and imgPara's
                    // Source. Both are rebuilt further down, from ReservePanelActive and from
                    // Parallel.
                    if (BindingOperations.IsDataBound(imgPara, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgPara, Image.SourceProperty);
                    #endregion

                    #region [RCPからのCALL指示値]ボタン

                    // [RCPからのCALL指示値][MCSからのCALL指示値]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnCall, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnCall, RcpCustomImageButton.StatusProperty);
                    // Status, the button's IsEnabled and the label's IsEnabled are removed as a
                    // trio. The same three targets are rebuilt in the CALL section below, and the
                    // same pattern repeats for PREVIEW, BARS, CLOSE, CHARACTER, AWB, ABB, ATW and
                    // 5600K.
                    if (BindingOperations.IsDataBound(btnCall, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnCall, IsEnabledProperty);
                    // The label's IsEnabled is bound on its own rather than following the button,
                    // so its binding has to be removed separately as well.
                    if (BindingOperations.IsDataBound(lblCall, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblCall, IsEnabledProperty);
                    #endregion

                    #region [プレビュー]ボタン

                    // [プレビュー]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnPreview, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnPreview, RcpCustomImageButton.StatusProperty);
                    // Like CALL, the PREVIEW button's enabled state and its label are handled
                    // apart from the lamp status bound through StatusProperty.
                    if (BindingOperations.IsDataBound(btnPreview, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnPreview, IsEnabledProperty);
                    // Clearing the label keeps its text colour from following a binding other than
                    // the one rebuilt in the PREVIEW section.
                    if (BindingOperations.IsDataBound(lblPreview, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblPreview, IsEnabledProperty);
                    #endregion

                    #region [BARS]ボタン

                    // [BARS]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnBars, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnBars, RcpCustomImageButton.StatusProperty);
                    // BARS follows the same trio as CALL and PREVIEW: Status, the button's
                    // IsEnabled, and the label's IsEnabled.
                    if (BindingOperations.IsDataBound(btnBars, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnBars, IsEnabledProperty);
                    // The label is rebound below from ModeBarsOn, the same property as the button.
                    if (BindingOperations.IsDataBound(lblBars, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblBars, IsEnabledProperty);
                    #endregion

                    #region [CLOSE]ボタン

                    // [CLOSE]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnClose, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnClose, RcpCustomImageButton.StatusProperty);
                    // CLOSE's three targets are rebound from ModeCloseOn; the imgClose indicator
                    // in the iris group reads that same property and is cleared with the iris
                    // group.
                    if (BindingOperations.IsDataBound(btnClose, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnClose, IsEnabledProperty);
                    // Removed so that the label's binding below, sourced from ModeCloseOn, becomes
                    // its only source.
                    if (BindingOperations.IsDataBound(lblClose, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblClose, IsEnabledProperty);
                    #endregion

                    #region [CHARACTER]ボタン

                    // [CHARACTER]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnCharacter, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnCharacter, RcpCustomImageButton.StatusProperty);
                    // The CHARACTER targets are rebuilt later with a three-input converter rather
                    // than the usual enable helper, but they are cleared in the same way.
                    if (BindingOperations.IsDataBound(btnCharacter, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnCharacter, IsEnabledProperty);
                    // The label is cleared together with the button so both can be rebound from
                    // the same three CHARACTER inputs.
                    if (BindingOperations.IsDataBound(lblCharacter, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblCharacter, IsEnabledProperty);
                    #endregion

                    #region [STANDARD]ボタン

                    // [STANDARD RECALL]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(this, StandardfileRecalledNoProperty))
                        BindingOperations.ClearBinding(this, StandardfileRecalledNoProperty);
                    // STANDARD clears no button Status. The recalled file number is held in this
                    // control's own StandardfileRecalledNoProperty instead, which is cleared just
                    // above along with the button and label enable states.
                    if (BindingOperations.IsDataBound(btnStandard, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnStandard, IsEnabledProperty);
                    // The label's enable state is rebound below with the same inputs and mode
                    // value as the button.
                    if (BindingOperations.IsDataBound(lblStandard, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblStandard, IsEnabledProperty);
                    #endregion

                    #region [AWB]ボタン

                    // [AWB]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnAWB, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnAWB, RcpCustomImageButton.StatusProperty);
                    // AWB, like ABB, is later rebuilt with the auto-setup helper and converters,
                    // not the general enable ones, though the clearing is the same.
                    if (BindingOperations.IsDataBound(btnAWB, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnAWB, IsEnabledProperty);
                    // Removed so the label can follow the auto-setup enable check built for
                    // WhiteAWB.
                    if (BindingOperations.IsDataBound(lblAWB, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblAWB, IsEnabledProperty);
                    #endregion

                    #region [ABB]ボタン

                    // [ABB]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btnABB, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnABB, RcpCustomImageButton.StatusProperty);
                    // ABB mirrors AWB: the Status and both IsEnabled bindings are removed before
                    // the BlackABB bindings are created.
                    if (BindingOperations.IsDataBound(btnABB, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnABB, IsEnabledProperty);
                    // Removed so the label follows the BlackABB auto-setup check rebuilt below.
                    if (BindingOperations.IsDataBound(lblABB, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblABB, IsEnabledProperty);
                    #endregion

                    #region [MASTERGAIN]カム/ｼｽ/ｱｯﾌﾟ時

                    // [MASTERGAIN]のバインドを解除する
                    if (BindingOperations.IsDataBound(MasterGain, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(MasterGain, Rcp7SegItemControl.ValueProperty);
                    // MasterGain has no slider. Its group is the display's Value and Enable, the
                    // name label, and the up and down step buttons, all five of which are cleared
                    // here.
                    if (BindingOperations.IsDataBound(MasterGain, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(MasterGain, Rcp7SegItemControl.EnableProperty);
                    // The MASTERGAIN label is cleared so it can follow the GainMaster enable check
                    // below.
                    if (BindingOperations.IsDataBound(lblMASTERGAIN, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblMASTERGAIN, IsEnabledProperty);
                    // The step buttons are rebound to the same GainMaster check as the display, so
                    // the pair is cleared with it.
                    if (BindingOperations.IsDataBound(btnMasterGainUp, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnMasterGainUp, IsEnabledProperty);
                    // Cleared like the up button; both are given the same enable check below.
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
                    // ATW's Status and IsEnabled are rebound from WhiteATWOn, which is separate
                    // from the WhiteR and WhiteB values used by the white channel displays.
                    if (BindingOperations.IsDataBound(btnAtw, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnAtw, IsEnabledProperty);
                    // Removed so the label follows the WhiteATWOn enable check.
                    if (BindingOperations.IsDataBound(lblAtw, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblAtw, IsEnabledProperty);
                    #endregion

                    #region WHITE RED

                    // WHITE RED表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(WhiteR, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(WhiteR, Rcp7SegItemControl.ValueProperty);
                    // The seven-segment controls expose their own EnableProperty, distinct from
                    // IsEnabled, and that is the property both cleared here and bound below.
                    if (BindingOperations.IsDataBound(WhiteR, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(WhiteR, Rcp7SegItemControl.EnableProperty);
                    // The up-down control also has its own EnableProperty rather than IsEnabled;
                    // the new binding targets that same property.
                    if (BindingOperations.IsDataBound(udWhiteRed, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udWhiteRed, RcpUpDownItemControl.EnableProperty);
                    // Slider.ValueProperty and RangeBase.ValueProperty name the same dependency
                    // property, because Slider inherits the static field from RangeBase, so the
                    // check and the clear refer to one property.
                    if (BindingOperations.IsDataBound(sldWhiteRed, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldWhiteRed, RangeBase.ValueProperty);
                    // The slider's IsEnabled is cleared separately from its Value because the two
                    // are rebound with different converters.
                    if (BindingOperations.IsDataBound(sldWhiteRed, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldWhiteRed, IsEnabledProperty);
                    // The tick image beside the slider is bound too, so it is cleared with the
                    // rest of the WHITE RED group; the group has six targets in all.
                    if (BindingOperations.IsDataBound(imgWhiteRedTick, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgWhiteRedTick, Image.SourceProperty);
                    #endregion

                    #region WHITE BLUE

                    // WHITE BLUE表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(WhiteB, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(WhiteB, Rcp7SegItemControl.ValueProperty);
                    // WHITE BLUE has the same six targets as WHITE RED: display Value and Enable,
                    // up-down Enable, slider Value and IsEnabled, and tick image.
                    if (BindingOperations.IsDataBound(WhiteB, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(WhiteB, Rcp7SegItemControl.EnableProperty);
                    // The up-down control's own EnableProperty is cleared here, as for the red
                    // channel.
                    if (BindingOperations.IsDataBound(udWhiteBlue, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udWhiteBlue, RcpUpDownItemControl.EnableProperty);
                    // Same inherited-field pairing as the red slider: both names refer to one
                    // Value property.
                    if (BindingOperations.IsDataBound(sldWhiteBlue, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldWhiteBlue, RangeBase.ValueProperty);
                    // Cleared so the blue slider can follow the WhiteB enable check.
                    if (BindingOperations.IsDataBound(sldWhiteBlue, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldWhiteBlue, IsEnabledProperty);
                    // The blue tick image is rebound below with the short tick type, the same as
                    // the red one.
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
                    // BLACK RED repeats the WHITE RED pattern for BlackR: display, up-down, slider
                    // and tick image.
                    if (BindingOperations.IsDataBound(BlackR, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(BlackR, Rcp7SegItemControl.EnableProperty);
                    // Removes the up-down Enable binding before the BlackR check replaces it.
                    if (BindingOperations.IsDataBound(udBlackRed, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udBlackRed, RcpUpDownItemControl.EnableProperty);
                    // Slider.ValueProperty is the inherited RangeBase field, so this clears the
                    // property that the check found bound.
                    if (BindingOperations.IsDataBound(sldBlackRed, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldBlackRed, RangeBase.ValueProperty);
                    // The red black-level slider's IsEnabled is cleared here and rebound from
                    // BlackR.
                    if (BindingOperations.IsDataBound(sldBlackRed, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldBlackRed, IsEnabledProperty);
                    // The tick image belongs to the BLACK RED group and is cleared with it.
                    if (BindingOperations.IsDataBound(imgBlackRedTick, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgBlackRedTick, Image.SourceProperty);
                    #endregion

                    #region BLACK BLUE

                    // BLACK BLUE表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(BlackB, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(BlackB, Rcp7SegItemControl.ValueProperty);
                    // BLACK BLUE follows the same six-target pattern for BlackB.
                    if (BindingOperations.IsDataBound(BlackB, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(BlackB, Rcp7SegItemControl.EnableProperty);
                    // Clears the up-down control's own EnableProperty.
                    if (BindingOperations.IsDataBound(udBlackBlue, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udBlackBlue, RcpUpDownItemControl.EnableProperty);
                    // The inherited Value field again; both names point to one property.
                    if (BindingOperations.IsDataBound(sldBlackBlue, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldBlackBlue, RangeBase.ValueProperty);
                    // Cleared so the slider follows the BlackB enable check.
                    if (BindingOperations.IsDataBound(sldBlackBlue, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldBlackBlue, IsEnabledProperty);
                    // Last target of the BLACK BLUE group.
                    if (BindingOperations.IsDataBound(imgBlackBlueTick, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgBlackBlueTick, Image.SourceProperty);
                    #endregion

                    #region MASTER WHITE GAIN

                    // MASTER WHITE GAIN表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(MasterWhiteGain, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(MasterWhiteGain, Rcp7SegItemControl.ValueProperty);
                    // MASTER WHITE GAIN and MASTER BLACK each clear a name label as well, which
                    // the four colour channels do not have, giving seven targets per group.
                    if (BindingOperations.IsDataBound(MasterWhiteGain, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(MasterWhiteGain, Rcp7SegItemControl.EnableProperty);
                    // Removes the up-down control's Enable binding for the GainMasterDb-driven
                    // control.
                    if (BindingOperations.IsDataBound(udMasterWhiteGain, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udMasterWhiteGain, RcpUpDownItemControl.EnableProperty);
                    // Clears the slider value; the new binding reads GainMasterDb.
                    if (BindingOperations.IsDataBound(sldMasterWhiteGain, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldMasterWhiteGain, RangeBase.ValueProperty);
                    // Cleared so the slider follows the GainMasterDb enable check.
                    if (BindingOperations.IsDataBound(sldMasterWhiteGain, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldMasterWhiteGain, IsEnabledProperty);
                    // The tick image is rebound below with the long tick type instead of the short
                    // one used for the colour channels.
                    if (BindingOperations.IsDataBound(imgMasterWhiteGainTick, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgMasterWhiteGainTick, Image.SourceProperty);
                    // The name label is the seventh target of this group.
                    if (BindingOperations.IsDataBound(lblMasterWhiteGainName, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblMasterWhiteGainName, IsEnabledProperty);
                    #endregion

                    #region MASTER BLACK

                    // MASTER BLACK表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(MasterBlack, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(MasterBlack, Rcp7SegItemControl.ValueProperty);
                    // MASTER BLACK clears the same seven kinds of target as MASTER WHITE GAIN;
                    // their rebuilt enable checks carry the parallel mode value.
                    if (BindingOperations.IsDataBound(MasterBlack, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(MasterBlack, Rcp7SegItemControl.EnableProperty);
                    // Clears the up-down control's Enable binding for BlackMaster.
                    if (BindingOperations.IsDataBound(udMasterBlack, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udMasterBlack, RcpUpDownItemControl.EnableProperty);
                    // Slider value cleared before it is rebound from BlackMaster.
                    if (BindingOperations.IsDataBound(sldMasterBlack, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldMasterBlack, RangeBase.ValueProperty);
                    // Cleared so the slider can follow the BlackMaster enable check with its mode
                    // value.
                    if (BindingOperations.IsDataBound(sldMasterBlack, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldMasterBlack, IsEnabledProperty);
                    // The MASTER BLACK tick image gets a two-element converter parameter below.
                    if (BindingOperations.IsDataBound(imgMasterBlackTick, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgMasterBlackTick, Image.SourceProperty);
                    // The MASTER BLACK name label is cleared with the rest of the group.
                    if (BindingOperations.IsDataBound(lblMasterBlackName, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblMasterBlackName, IsEnabledProperty);
                    #endregion

                    #region ND

                    // ND表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(ND, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(ND, Rcp7SegItemControl.ValueProperty);
                    // ND has no buttons or slider here, only the display's Value and Enable and
                    // the name label.
                    if (BindingOperations.IsDataBound(ND, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(ND, Rcp7SegItemControl.EnableProperty);
                    // Removes the ND label's binding before the FilterND check is attached.
                    if (BindingOperations.IsDataBound(lblNdName, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblNdName, IsEnabledProperty);
                    #endregion

                    #region CC

                    // CC表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(CC, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(CC, Rcp7SegItemControl.ValueProperty);
                    // CC has the display and label plus two step buttons, and those buttons carry
                    // a Visibility binding as well as IsEnabled.
                    if (BindingOperations.IsDataBound(CC, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(CC, Rcp7SegItemControl.EnableProperty);
                    // Cleared so the label follows the FilterCC enable check.
                    if (BindingOperations.IsDataBound(lblCcName, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblCcName, IsEnabledProperty);
                    // The up button's IsEnabled and Visibility are two separate bindings and are
                    // cleared one by one.
                    if (BindingOperations.IsDataBound(btnCcUp, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnCcUp, IsEnabledProperty);
                    // Visibility is removed separately because it is rebound from FilterCC through
                    // a visibility converter, not the enable check.
                    if (BindingOperations.IsDataBound(btnCcUp, VisibilityProperty))
                        BindingOperations.ClearBinding(btnCcUp, VisibilityProperty);
                    // The down button gets the same pair of bindings as the up button.
                    if (BindingOperations.IsDataBound(btnCcDown, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnCcDown, IsEnabledProperty);
                    // Last CC target; rebound below with the same visibility converter as the up
                    // button.
                    if (BindingOperations.IsDataBound(btnCcDown, VisibilityProperty))
                        BindingOperations.ClearBinding(btnCcDown, VisibilityProperty);
                    #endregion

                    #region 5600K

                    // [5600K]ボタンのバインドを解除する
                    if (BindingOperations.IsDataBound(btn5600k, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btn5600k, RcpCustomImageButton.StatusProperty);
                    // 5600K follows the usual trio of Status, button IsEnabled and label
                    // IsEnabled.
                    if (BindingOperations.IsDataBound(btn5600k, IsEnabledProperty))
                        BindingOperations.ClearBinding(btn5600k, IsEnabledProperty);
                    // Removed so the label can follow the Filter5600KOn check.
                    if (BindingOperations.IsDataBound(lbl5600k, IsEnabledProperty))
                        BindingOperations.ClearBinding(lbl5600k, IsEnabledProperty);
                    #endregion

                    #region AUTO IRIS

                    // btnAutoIris,lblAutoIrisのバインドを解除する
                    if (BindingOperations.IsDataBound(btnAutoIris, RcpCustomImageButton.StatusProperty))
                        BindingOperations.ClearBinding(btnAutoIris, RcpCustomImageButton.StatusProperty);
                    // AUTO IRIS clears the most targets of any group: the button trio, the up-down
                    // Enable, two indicator images, the iris display, the slider and the name
                    // label.
                    if (BindingOperations.IsDataBound(btnAutoIris, IsEnabledProperty))
                        BindingOperations.ClearBinding(btnAutoIris, IsEnabledProperty);
                    // The label is cleared with the button so both can use the parallel mode value
                    // below.
                    if (BindingOperations.IsDataBound(lblAutoIris, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblAutoIris, IsEnabledProperty);

                    // [AUTO IRIS]の数値表示部品のバインドを解除する
                    if (BindingOperations.IsDataBound(udIris, RcpUpDownItemControl.EnableProperty))
                        BindingOperations.ClearBinding(udIris, RcpUpDownItemControl.EnableProperty);
                    // imgExt and imgClose are indicator images in the iris area. They are rebound
                    // from LensExtender with DigitalExtender, and from ModeCloseOn.
                    if (BindingOperations.IsDataBound(imgExt, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgExt, Image.SourceProperty);
                    // imgClose is cleared here rather than in the CLOSE group even though it reads
                    // the same ModeCloseOn property.
                    if (BindingOperations.IsDataBound(imgClose, Image.SourceProperty))
                        BindingOperations.ClearBinding(imgClose, Image.SourceProperty);
                    // The iris display's Value is cleared before it is rebound through the
                    // iris-specific converter.
                    if (BindingOperations.IsDataBound(Iris, Rcp7SegItemControl.ValueProperty))
                        BindingOperations.ClearBinding(Iris, Rcp7SegItemControl.ValueProperty);
                    // Clears the iris display's own EnableProperty.
                    if (BindingOperations.IsDataBound(Iris, Rcp7SegItemControl.EnableProperty))
                        BindingOperations.ClearBinding(Iris, Rcp7SegItemControl.EnableProperty);
                    // Same inherited Value field as the other sliders.
                    if (BindingOperations.IsDataBound(sldIris, Slider.ValueProperty))
                        BindingOperations.ClearBinding(sldIris, RangeBase.ValueProperty);
                    // The iris slider's IsEnabled is later built from four inputs instead of the
                    // enable helper.
                    if (BindingOperations.IsDataBound(sldIris, IsEnabledProperty))
                        BindingOperations.ClearBinding(sldIris, IsEnabledProperty);
                    // Last iris target; the label is rebound with the parallel mode value.
                    if (BindingOperations.IsDataBound(lblIrisName, IsEnabledProperty))
                        BindingOperations.ClearBinding(lblIrisName, IsEnabledProperty);
                    #endregion

                    #region パネルコントロールに関する箇所の再バインド処理
                    #region ParallelInd(パラレル時表示)

                    // paraがONになったらシステム予備が点灯する。
                    Binding imgParaSourceBinding = new Binding("Parallel") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // BoolToParallelIndicatorConverter turns this camera's Parallel value into the
                    // image shown by imgPara.
                    imgParaSourceBinding.Converter = new BoolToParallelIndicatorConverter();
                    // From here imgPara's Source follows Parallel one way.
                    BindingOperations.SetBinding(imgPara, Image.SourceProperty, imgParaSourceBinding);
                    #endregion
                    #region TallyIndicator(TALLYランプ)

                    // TallyR and TallyG of this camera are combined by
                    // TallyIndicatorMultiValueConverter, which receives them in that order. The
                    // result goes to the panel's own TallyProperty rather than to an image
                    // element, so whatever reads Tally on this control reacts to it.
                    MultiBinding tallyBinding = new MultiBinding
                                                {
                                                    Bindings =
                                                        {
                                                            new Binding("TallyR") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                                                            new Binding("TallyG") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay }
                                                        },
                                                    Converter = new TallyIndicatorMultiValueConverter(),
                                                    Mode = BindingMode.OneWay
                                                };
                    // Binds on this control itself, replacing the Tally binding removed earlier.
                    BindingOperations.SetBinding(this, TallyProperty, tallyBinding);
                    #endregion
                    #region AlarmIndicator(状態ランプ)

                    // The alarm lamp depends on three values: Connect, CcuDiagnosisStatus and
                    // ChuDiagnosisStatus. DiagnosisStatusToAlarmIndicatorMultiValueConverter
                    // receives them as an array in that order, so reordering the Bindings changes
                    // what the converter sees.
                    MultiBinding imgAlarmSourceBinding = new MultiBinding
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
                    // The lamp image re-evaluates whenever any of the three source properties
                    // raises a change notification.
                    BindingOperations.SetBinding(imgAlarm, Image.SourceProperty, imgAlarmSourceBinding);
                    #endregion

                    #region [予備パネル]ボタン
                    // ReservePanelActive(予備パネル)
                    Binding btnActiveStatusBinding = new Binding("ReservePanelActive") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // ReservePanelActive and Call use BoolToButtonStatusConverter, while PREVIEW,
                    // BARS, CLOSE, CHARACTER, ATW, 5600K and AUTO IRIS use
                    // CnaBoolValueToButtonStatusConverter; a copied section should keep the
                    // converter of the section it is copied from.
                    btnActiveStatusBinding.Converter = new BoolToButtonStatusConverter();
                    // Status on the custom image button now follows ReservePanelActive one way;
                    // the button has no enable binding in this handler.
                    BindingOperations.SetBinding(btnActive, RcpCustomImageButton.StatusProperty, btnActiveStatusBinding);
                    #endregion
                    #region [RCPからのCALL指示値]ボタン

                    // Call(CALL)
                    Binding btnCallStatusBinding = new Binding("Call") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // The Call value selects the CALL button's lit state through the same
                    // converter as the reserve-panel button.
                    btnCallStatusBinding.Converter = new BoolToButtonStatusConverter();
                    // Replaces the Status binding cleared earlier.
                    BindingOperations.SetBinding(btnCall, RcpCustomImageButton.StatusProperty, btnCallStatusBinding);

                    // Call/Enable/Modeチェック 
                    MultiBinding btnCallIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // AddBindingCollection fills the Bindings collection that starts empty; the
                    // name passed in, here Call, selects the CNA property that joins the enable
                    // check. This has to run before SetBinding, because WPF refuses changes to a
                    // binding once it is in use.
                    AddBindingCollection(btnCallIsEnabledBinding.Bindings, "Call");
                    // The cast matters: without it the literal would be boxed as an int, not a
                    // byte. The value is passed unchanged to EnableMultiValueConverter, and the
                    // label's binding below carries the same 1.
                    btnCallIsEnabledBinding.ConverterParameter = (byte) 1;

                    // The button's IsEnabled now follows the Call enable check.
                    BindingOperations.SetBinding(btnCall, IsEnabledProperty, btnCallIsEnabledBinding);

                    // 文字の色
                    MultiBinding lblCallIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The label gets its own MultiBinding with the same property name, so its text
                    // dims in step with the button.
                    AddBindingCollection(lblCallIsEnabledBinding.Bindings, "Call");

                    // Same byte mode as the button, so button and label agree.
                    lblCallIsEnabledBinding.ConverterParameter = (byte) 1;

                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lblCall, IsEnabledProperty, lblCallIsEnabledBinding);
                    #endregion
                    #region [PREVIEW] 

                    // PreviewLedOn(プレビュー表示灯点灯)
                    Binding btnPreviewStatusBinding = new Binding("PreviewLedOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // PreviewLedOn drives the lamp state of the PREVIEW button.
                    btnPreviewStatusBinding.Converter = new CnaBoolValueToButtonStatusConverter();

                    // Status now follows PreviewLedOn one way.
                    BindingOperations.SetBinding(btnPreview, RcpCustomImageButton.StatusProperty, btnPreviewStatusBinding);

                    // Enable
                    MultiBinding btnPreviewIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // PREVIEW passes null as the property name, so its enable check is built
                    // without a named CNA property; what the collection then holds is decided by
                    // AddBindingCollection.
                    AddBindingCollection(btnPreviewIsEnabledBinding.Bindings, null);
                    // Byte mode 1, the same as CALL.
                    btnPreviewIsEnabledBinding.ConverterParameter = (byte) 1;

                    // The PREVIEW button's IsEnabled follows this check.
                    BindingOperations.SetBinding(btnPreview, IsEnabledProperty, btnPreviewIsEnabledBinding);

                    // 文字の色
                    MultiBinding lblPreviewIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The label uses the same null name as the button so the two follow the same
                    // inputs.
                    AddBindingCollection(lblPreviewIsEnabledBinding.Bindings, null);
                    // Same mode as the button.
                    lblPreviewIsEnabledBinding.ConverterParameter = (byte) 1;

                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lblPreview, IsEnabledProperty, lblPreviewIsEnabledBinding);
                    #endregion
                    #region [BARS]

                    // ModeBarsOn(BARS)
                    Binding btnBarsStatusBinding = new Binding("ModeBarsOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // ModeBarsOn drives the BARS lamp through the shared bool-to-status converter.
                    btnBarsStatusBinding.Converter = new CnaBoolValueToButtonStatusConverter();

                    // Status now follows ModeBarsOn one way.
                    BindingOperations.SetBinding(btnBars, RcpCustomImageButton.StatusProperty, btnBarsStatusBinding);

                    // BarsMode/Enableチェック 
                    MultiBinding btnBarsIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The enable check for BARS is keyed on ModeBarsOn, the same property as its
                    // status.
                    AddBindingCollection(btnBarsIsEnabledBinding.Bindings, "ModeBarsOn");
                    // BARS and CLOSE set ConverterParameter to null explicitly, which matches
                    // leaving it unset, so EnableMultiValueConverter receives null as its
                    // parameter for them.
                    btnBarsIsEnabledBinding.ConverterParameter = null;

                    // The button's IsEnabled follows the ModeBarsOn check.
                    BindingOperations.SetBinding(btnBars, IsEnabledProperty, btnBarsIsEnabledBinding);

                    // 文字の色
                    MultiBinding lblBarsIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The label uses the same property name as the button.
                    AddBindingCollection(lblBarsIsEnabledBinding.Bindings, "ModeBarsOn");
                    // Null parameter, as for the button.
                    lblBarsIsEnabledBinding.ConverterParameter = null;

                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lblBars, IsEnabledProperty, lblBarsIsEnabledBinding);
                    #endregion
                    #region [CLOSE]

                    // ModeCloseOn(CLOSE)
                    Binding btnCloseStatusBinding = new Binding("ModeCloseOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // ModeCloseOn feeds both this button status and, further down, the imgClose
                    // indicator.
                    btnCloseStatusBinding.Converter = new CnaBoolValueToButtonStatusConverter();

                    // Status now follows ModeCloseOn one way.
                    BindingOperations.SetBinding(btnClose, RcpCustomImageButton.StatusProperty, btnCloseStatusBinding);

                    // ModeClose/Enableチェック 
                    MultiBinding btnCloseIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Enable check keyed on ModeCloseOn.
                    AddBindingCollection(btnCloseIsEnabledBinding.Bindings, "ModeCloseOn");
                    // Null parameter, as for BARS.
                    btnCloseIsEnabledBinding.ConverterParameter = null;
                    // The CLOSE button's IsEnabled follows this check.
                    BindingOperations.SetBinding(btnClose, IsEnabledProperty, btnCloseIsEnabledBinding);

                    // 文字の色
                    MultiBinding lblCloseIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The label uses the same property name so it dims with the button.
                    AddBindingCollection(lblCloseIsEnabledBinding.Bindings, "ModeCloseOn");
                    // Null parameter, matching the button.
                    lblCloseIsEnabledBinding.ConverterParameter = null;
                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lblClose, IsEnabledProperty, lblCloseIsEnabledBinding);
                    #endregion
                    #region [CHARACTER]

                    // CharacterOn(CHARACTER)
                    Binding btnCharacterStatusBinding = new Binding("CharacterOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // CharacterOn drives the CHARACTER lamp.
                    btnCharacterStatusBinding.Converter = new CnaBoolValueToButtonStatusConverter();

                    // Status now follows CharacterOn one way.
                    BindingOperations.SetBinding(btnCharacter, RcpCustomImageButton.StatusProperty, btnCharacterStatusBinding);

                    // CharacterOn/MaxCharacterDisplayPage/CharacterDisplayPageチェック 
                    MultiBinding btnCharacterIsEnabledBinding = new MultiBinding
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

                    // CHARACTER's enable check is built by hand instead of through
                    // AddBindingCollection: CharacterEnableMultiValueConverter receives
                    // CharacterOn, MaxCharacterDisplayPage and CharacterDisplayPage as an array in
                    // that order, with no parameter.
                    BindingOperations.SetBinding(btnCharacter, IsEnabledProperty, btnCharacterIsEnabledBinding);

                    // CharacterOn/MaxCharacterDisplayPage/CharacterDisplayPageチェック 
                    MultiBinding lblCharacterIsEnabledBinding = new MultiBinding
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
                    // The label's MultiBinding matches the button's three inputs and converter, so
                    // the label greys out whenever the button does.
                    BindingOperations.SetBinding(lblCharacter, IsEnabledProperty, lblCharacterIsEnabledBinding);
                    #endregion
                    #region [STANDARD RECALL]
                    // StandardfileRecalledNo(現在のセットNo)
                    Binding standardfileRecalledNoBinding = new Binding("StandardfileRecalledNo") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // StandardfileRecalledNo is bound with no converter, so the value reaches
                    // StandardfileRecalledNoProperty on this control as the source provides it.
                    BindingOperations.SetBinding(this, StandardfileRecalledNoProperty, standardfileRecalledNoBinding);

                    MultiBinding btnStandardIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The STANDARD enable check uses StandardfileNowRecall, a different property
                    // from the StandardfileRecalledNo bound just above.
                    AddBindingCollection(btnStandardIsEnabledBinding.Bindings, "StandardfileNowRecall");
                    // Byte mode 7 is used only by STANDARD in this handler; the label's binding
                    // below must carry the same value.
                    btnStandardIsEnabledBinding.ConverterParameter = (byte) 7;
                    // The STANDARD button's IsEnabled follows this check.
                    BindingOperations.SetBinding(btnStandard, IsEnabledProperty, btnStandardIsEnabledBinding);

                    MultiBinding lblStandardIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Same property name as the button so the label tracks it.
                    AddBindingCollection(lblStandardIsEnabledBinding.Bindings, "StandardfileNowRecall");
                    // Mode 7 again, matching the button.
                    lblStandardIsEnabledBinding.ConverterParameter = (byte) 7;
                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lblStandard, IsEnabledProperty, lblStandardIsEnabledBinding);
                    #endregion
                    #region [AWB]
                    // WhiteAWB (AWB)
                    Binding btnAWBStatusBinding = new Binding("WhiteAWB") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // WhiteAWB and BlackABB go through
                    // CnaAutoSetupStatusValueToButtonStatusConverter rather than a bool converter,
                    // so their lamp reflects an auto-setup status value.
                    btnAWBStatusBinding.Converter = new CnaAutoSetupStatusValueToButtonStatusConverter();

                    // Status now follows WhiteAWB one way.
                    BindingOperations.SetBinding(btnAWB, RcpCustomImageButton.StatusProperty, btnAWBStatusBinding);

                    // AWBm/AutoSetupStatus
                    MultiBinding btnAWBIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new AutoSetupEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // AWB and ABB use AddAutoSetupBindingCollection instead of
                    // AddBindingCollection, and the result is read by
                    // AutoSetupEnableMultiValueConverter, so helper and converter stay paired.
                    AddAutoSetupBindingCollection(btnAWBIsEnabledBinding.Bindings, "WhiteAWB");
                    // Explicit null parameter for AWB.
                    btnAWBIsEnabledBinding.ConverterParameter = null;

                    // The AWB button's IsEnabled follows the auto-setup check.
                    BindingOperations.SetBinding(btnAWB, IsEnabledProperty, btnAWBIsEnabledBinding);

                    // 文字の色
                    MultiBinding lblAWBIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new AutoSetupEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The label uses the same helper and name so it dims with the button.
                    AddAutoSetupBindingCollection(lblAWBIsEnabledBinding.Bindings, "WhiteAWB");
                    // Null parameter, matching the button.
                    lblAWBIsEnabledBinding.ConverterParameter = null;

                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lblAWB, IsEnabledProperty, lblAWBIsEnabledBinding);
                    #endregion
                    #region [ABB]

                    // BlackABB (ABB)
                    Binding btnABBStatusBinding = new Binding("BlackABB") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // BlackABB drives the ABB lamp through the same auto-setup status converter as
                    // AWB.
                    btnABBStatusBinding.Converter = new CnaAutoSetupStatusValueToButtonStatusConverter();

                    // Status now follows BlackABB one way.
                    BindingOperations.SetBinding(btnABB, RcpCustomImageButton.StatusProperty, btnABBStatusBinding);

                    // ABBm/AutoSetupStatus
                    MultiBinding btnABBIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new AutoSetupEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // ABB leaves ConverterParameter unset, which gives the same null that AWB sets
                    // explicitly.
                    AddAutoSetupBindingCollection(btnABBIsEnabledBinding.Bindings, "BlackABB");

                    // The ABB button's IsEnabled follows the auto-setup check for BlackABB.
                    BindingOperations.SetBinding(btnABB, IsEnabledProperty, btnABBIsEnabledBinding);

                    // 文字の色
                    MultiBinding lblABBIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new AutoSetupEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Same helper and name as the button.
                    AddAutoSetupBindingCollection(lblABBIsEnabledBinding.Bindings, "BlackABB");

                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lblABB, IsEnabledProperty, lblABBIsEnabledBinding);
                    #endregion
                    #region [MASTERGAIN]

                    // MasterGain(MASTERGAIN)
                    System.Windows.Data.Binding masterGainValueBinding = new Binding("GainMaster") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // CnaByteValueToMasterGainSelect7segConverter turns GainMaster into the value
                    // the MasterGain display shows; that display's Filter was already set at the
                    // top of the handler.
                    masterGainValueBinding.Converter = new CnaByteValueToMasterGainSelect7segConverter();
                    // The display's Value now follows GainMaster one way.
                    BindingOperations.SetBinding(MasterGain, Rcp7SegItemControl.ValueProperty, masterGainValueBinding);

                    // GainMaster/Enable
                    MultiBinding masterGainEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The MasterGain display, its label and both step buttons each get their own
                    // MultiBinding from GainMaster with no parameter, so all four enable and
                    // disable together.
                    AddBindingCollection(masterGainEnableBinding.Bindings, "GainMaster");
                    // Binds the seven-segment control's own EnableProperty, not IsEnabled.
                    BindingOperations.SetBinding(MasterGain, Rcp7SegItemControl.EnableProperty, masterGainEnableBinding);

                    // GainMasterm/Enableチェック 
                    MultiBinding lblMASTERGAINIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The label uses the same GainMaster check as the display.
                    AddBindingCollection(lblMASTERGAINIsEnabledBinding.Bindings, "GainMaster");
                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lblMASTERGAIN, IsEnabledProperty, lblMASTERGAINIsEnabledBinding);

                    // GainMasterm/Enableチェック
                    MultiBinding btnMasterGainUpIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The up button follows the same check, so it cannot be pressed while the
                    // display is disabled.
                    AddBindingCollection(btnMasterGainUpIsEnabledBinding.Bindings, "GainMaster");
                    // Replaces the up button's binding removed earlier.
                    BindingOperations.SetBinding(btnMasterGainUp, IsEnabledProperty, btnMasterGainUpIsEnabledBinding);

                    // GainMasterm/Enableチェック 
                    MultiBinding btnMasterGainDownIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The down button follows the same GainMaster check as the up button.
                    AddBindingCollection(btnMasterGainDownIsEnabledBinding.Bindings, "GainMaster");
                    // Replaces the down button's binding removed earlier.
                    BindingOperations.SetBinding(btnMasterGainDown, IsEnabledProperty, btnMasterGainDownIsEnabledBinding);
                    #endregion
                    #region [WHITE] 

                    // WhiteR / Enable -> WhiteEnable 
                    MultiBinding lblWhiteIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The WHITE heading label follows the enable state of WhiteR only; WhiteB is
                    // not part of its check.
                    AddBindingCollection(lblWhiteIsEnabledBinding.Bindings, "WhiteR");
                    // Replaces the WHITE label binding removed earlier.
                    BindingOperations.SetBinding(lblWhite, IsEnabledProperty, lblWhiteIsEnabledBinding);
                    #endregion
                    #region [ATW]

                    // WhiteATWOn(ATW)
                    Binding btnAtwStatusBinding = new Binding("WhiteATWOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // WhiteATWOn drives the ATW lamp.
                    btnAtwStatusBinding.Converter = new CnaBoolValueToButtonStatusConverter();
                    // Status now follows WhiteATWOn one way.
                    BindingOperations.SetBinding(btnAtw, RcpCustomImageButton.StatusProperty, btnAtwStatusBinding);

                    // WhiteATWOn / Enable
                    MultiBinding btnAtwIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Enable check keyed on WhiteATWOn, without a parameter.
                    AddBindingCollection(btnAtwIsEnabledBinding.Bindings, "WhiteATWOn");
                    // The ATW button's IsEnabled follows this check.
                    BindingOperations.SetBinding(btnAtw, IsEnabledProperty, btnAtwIsEnabledBinding);

                    // WhiteATWOn / Enable
                    MultiBinding lblAtwIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The label uses the same property so it dims with the button.
                    AddBindingCollection(lblAtwIsEnabledBinding.Bindings, "WhiteATWOn");
                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lblAtw, IsEnabledProperty, lblAtwIsEnabledBinding);
                    #endregion
                    #region [WHITE RGB]
                    #region WhiteR
                    // WhiteR(WHITE:R)
                    // 10bit表示部のバインドタイプを正規化タイプに変更
                    Binding whiteRValueBinding = new Binding("WhiteR") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // ShortToNormalPaintData7SegConverter is shared by WhiteR, WhiteB, BlackR,
                    // BlackB and MasterBlack, so those displays format their values the same way.
                    whiteRValueBinding.Converter = new ShortToNormalPaintData7SegConverter();
                    // The WHITE RED display's Value now follows WhiteR.
                    BindingOperations.SetBinding(WhiteR, Rcp7SegItemControl.ValueProperty, whiteRValueBinding);

                    // WhiteR / Enable がtrueの場合のみActiveにする
                    MultiBinding whiteREnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Enable check for the display, keyed on WhiteR with no parameter.
                    AddBindingCollection(whiteREnableBinding.Bindings, "WhiteR");
                    // Binds the display's own EnableProperty.
                    BindingOperations.SetBinding(WhiteR, Rcp7SegItemControl.EnableProperty, whiteREnableBinding);

                    // WhiteR / Enable がtrueの場合のみ有効
                    MultiBinding udWhiteRedEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The up-down control uses RcpUpDownItemControl.EnableProperty rather than
                    // IsEnabled, the same property cleared earlier.
                    AddBindingCollection(udWhiteRedEnableBinding.Bindings, "WhiteR");
                    // The up-down control now enables with the WhiteR check.
                    BindingOperations.SetBinding(udWhiteRed, RcpUpDownItemControl.EnableProperty, udWhiteRedEnableBinding);
                    #endregion
                    #region sldWhiteRed
                    // WhiteR(WHITE:R)
                    Binding sldWhiteRedValueBinding = new Binding("WhiteR") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // The slider reads the same WhiteR value as the display but through
                    // CnaShortValueToSliderValueConverter with no parameter, so display and slider
                    // move together when the value changes.
                    sldWhiteRedValueBinding.Converter = new CnaShortValueToSliderValueConverter();
                    // OneWay: the slider shows the CNA value, and this binding writes nothing back
                    // to it.
                    BindingOperations.SetBinding(sldWhiteRed, Slider.ValueProperty, sldWhiteRedValueBinding);

                    // WhiteR / Enable がtrueの場合のみActiveにする
                    MultiBinding sldWhiteRedIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The slider uses the same WhiteR check as the display and up-down control.
                    AddBindingCollection(sldWhiteRedIsEnabledBinding.Bindings, "WhiteR");
                    // Replaces the slider's IsEnabled binding removed earlier.
                    BindingOperations.SetBinding(sldWhiteRed, IsEnabledProperty, sldWhiteRedIsEnabledBinding);

                    // SliderTickEnableMultiValueConverter chooses the tick image from the enable
                    // inputs; its parameter is an object array whose first element is the tick
                    // type, TICK_SHORT for all four colour channels.
                    MultiBinding imgWhiteRedTickSourceBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_SHORT },
                    };
                    // Same WhiteR inputs as the other enable checks, so the tick image changes
                    // with them.
                    AddBindingCollection(imgWhiteRedTickSourceBinding.Bindings, "WhiteR");
                    // Replaces the tick image binding removed earlier.
                    BindingOperations.SetBinding(imgWhiteRedTick, Image.SourceProperty, imgWhiteRedTickSourceBinding);
                    #endregion
                    #region WhiteB
                    // WhiteB(WHITE:B)
                    // 10bit表示部のバインドタイプを正規化タイプに変更
                    Binding whiteBValueBinding = new Binding("WhiteB") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Same converter as WhiteR, so both channels format alike.
                    whiteBValueBinding.Converter = new ShortToNormalPaintData7SegConverter();
                    // The WHITE BLUE display's Value now follows WhiteB.
                    BindingOperations.SetBinding(WhiteB, Rcp7SegItemControl.ValueProperty, whiteBValueBinding);

                    // WhiteB / Enable がtrueの場合のみActiveにする
                    MultiBinding whiteBEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Enable check keyed on WhiteB.
                    AddBindingCollection(whiteBEnableBinding.Bindings, "WhiteB");
                    // Binds the display's own EnableProperty.
                    BindingOperations.SetBinding(WhiteB, Rcp7SegItemControl.EnableProperty, whiteBEnableBinding);

                    // WhiteB / Enable がtrueの場合のみ有効
                    MultiBinding udWhiteBlueEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The up-down control follows the WhiteB check.
                    AddBindingCollection(udWhiteBlueEnableBinding.Bindings, "WhiteB");
                    // Binds the up-down control's own EnableProperty.
                    BindingOperations.SetBinding(udWhiteBlue, RcpUpDownItemControl.EnableProperty, udWhiteBlueEnableBinding);
                    #endregion
                    #region sldWhiteBlue
                    // WhiteB(WHITE:B)
                    Binding sldWhiteBlueValueBinding = new Binding("WhiteB") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Same slider converter and no parameter, as for the red slider.
                    sldWhiteBlueValueBinding.Converter = new CnaShortValueToSliderValueConverter();
                    // The blue slider's Value now follows WhiteB one way.
                    BindingOperations.SetBinding(sldWhiteBlue, Slider.ValueProperty, sldWhiteBlueValueBinding);

                    // WhiteB / Enable がtrueの場合のみActiveにする
                    MultiBinding sldWhiteBlueIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Same WhiteB check as the display.
                    AddBindingCollection(sldWhiteBlueIsEnabledBinding.Bindings, "WhiteB");
                    // Replaces the blue slider's IsEnabled binding removed earlier.
                    BindingOperations.SetBinding(sldWhiteBlue, IsEnabledProperty, sldWhiteBlueIsEnabledBinding);

                    // Short tick type, as for the red channel.
                    MultiBinding imgWhiteBlueTickSourceBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_SHORT },
                    };
                    // Tick image inputs keyed on WhiteB.
                    AddBindingCollection(imgWhiteBlueTickSourceBinding.Bindings, "WhiteB");
                    // Replaces the blue tick image binding removed earlier.
                    BindingOperations.SetBinding(imgWhiteBlueTick, Image.SourceProperty, imgWhiteBlueTickSourceBinding);
                    #endregion

                    // BlackR / Enable -> BlackEnable 
                    MultiBinding lblBlackIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The BLACK heading label follows BlackR only, mirroring how the WHITE label
                    // follows WhiteR.
                    AddBindingCollection(lblBlackIsEnabledBinding.Bindings, "BlackR");
                    // Replaces the BLACK label binding removed earlier.
                    BindingOperations.SetBinding(lblBlack, IsEnabledProperty, lblBlackIsEnabledBinding);
                    #region BlackR
                    // BlackR(BLACK:R)
                    // 10bit表示部のバインドタイプを正規化タイプに変更
                    Binding blackRValueBinding = new Binding("BlackR") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Shared paint-data converter, as for the white channels.
                    blackRValueBinding.Converter = new ShortToNormalPaintData7SegConverter();
                    // The BLACK RED display's Value now follows BlackR.
                    BindingOperations.SetBinding(BlackR, Rcp7SegItemControl.ValueProperty, blackRValueBinding);

                    // BlackR / Enable がtrueの場合のみActiveにする
                    MultiBinding blackREnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Enable check keyed on BlackR.
                    AddBindingCollection(blackREnableBinding.Bindings, "BlackR");
                    // Binds the display's own EnableProperty.
                    BindingOperations.SetBinding(BlackR, Rcp7SegItemControl.EnableProperty, blackREnableBinding);

                    // BlackR / Enable がtrueの場合のみ有効
                    MultiBinding udBlackRedEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Up-down control follows the BlackR check.
                    AddBindingCollection(udBlackRedEnableBinding.Bindings, "BlackR");
                    // Binds the up-down control's own EnableProperty.
                    BindingOperations.SetBinding(udBlackRed, RcpUpDownItemControl.EnableProperty, udBlackRedEnableBinding);
                    #endregion
                    #region sldBlackRed
                    // BlackR(BLACK:R)
                    Binding sldBlackRedValueBinding = new Binding("BlackR") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Same slider converter with no parameter.
                    sldBlackRedValueBinding.Converter = new CnaShortValueToSliderValueConverter();
                    // The slider's Value now follows BlackR one way.
                    BindingOperations.SetBinding(sldBlackRed, Slider.ValueProperty, sldBlackRedValueBinding);

                    // BlackR / Enable がtrueの場合のみActiveにする
                    MultiBinding sldBlackRedIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Same BlackR check as the display.
                    AddBindingCollection(sldBlackRedIsEnabledBinding.Bindings, "BlackR");
                    // Replaces the slider's IsEnabled binding removed earlier.
                    BindingOperations.SetBinding(sldBlackRed, IsEnabledProperty, sldBlackRedIsEnabledBinding);

                    // Short tick type, as for the white channels.
                    MultiBinding imgBlackRedTickSourceBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_SHORT },
                    };
                    // Tick inputs keyed on BlackR.
                    AddBindingCollection(imgBlackRedTickSourceBinding.Bindings, "BlackR");
                    // Replaces the tick image binding removed earlier.
                    BindingOperations.SetBinding(imgBlackRedTick, Image.SourceProperty, imgBlackRedTickSourceBinding);
                    #endregion
                    #region BlackB
                    // BlackB(BLACK:B)
                    // 10bit表示部のバインドタイプを正規化タイプに変更
                    Binding blackBValueBinding = new Binding("BlackB") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Shared paint-data converter.
                    blackBValueBinding.Converter = new ShortToNormalPaintData7SegConverter();
                    // The BLACK BLUE display's Value now follows BlackB.
                    BindingOperations.SetBinding(BlackB, Rcp7SegItemControl.ValueProperty, blackBValueBinding);

                    // BlackB / Enable がtrueの場合のみActiveにする
                    MultiBinding blackBEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Enable check keyed on BlackB.
                    AddBindingCollection(blackBEnableBinding.Bindings, "BlackB");
                    // Binds the display's own EnableProperty.
                    BindingOperations.SetBinding(BlackB, Rcp7SegItemControl.EnableProperty, blackBEnableBinding);

                    // BlackB / Enable がtrueの場合のみ有効
                    MultiBinding udBlackBlueEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Up-down control follows the BlackB check.
                    AddBindingCollection(udBlackBlueEnableBinding.Bindings, "BlackB");
                    // Binds the up-down control's own EnableProperty.
                    BindingOperations.SetBinding(udBlackBlue, RcpUpDownItemControl.EnableProperty, udBlackBlueEnableBinding);
                    #endregion
                    #region sldBlackBlue
                    // BlackB(BLACK:B)
                    Binding sldBlackBlueValueBinding = new Binding("BlackB") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Same slider converter with no parameter.
                    sldBlackBlueValueBinding.Converter = new CnaShortValueToSliderValueConverter();
                    // The slider's Value now follows BlackB one way.
                    BindingOperations.SetBinding(sldBlackBlue, Slider.ValueProperty, sldBlackBlueValueBinding);

                    // BlackB / Enable がtrueの場合のみActiveにする
                    MultiBinding sldBlackBlueIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Same BlackB check as the display.
                    AddBindingCollection(sldBlackBlueIsEnabledBinding.Bindings, "BlackB");
                    // Replaces the slider's IsEnabled binding removed earlier.
                    BindingOperations.SetBinding(sldBlackBlue, IsEnabledProperty, sldBlackBlueIsEnabledBinding);

                    // Short tick type, last of the four colour channels.
                    MultiBinding imgBlackBlueTickSourceBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_SHORT },
                    };
                    // Tick inputs keyed on BlackB.
                    AddBindingCollection(imgBlackBlueTickSourceBinding.Bindings, "BlackB");
                    // Replaces the tick image binding removed earlier.
                    BindingOperations.SetBinding(imgBlackBlueTick, Image.SourceProperty, imgBlackBlueTickSourceBinding);
                    #endregion
                    #endregion
                    #region [MASTER WHITE GAIN]
                    // MasterWhiteGain(MASTER WHITE GAIN)
                    Binding masterWhiteGainValueBinding = new Binding("GainMasterDb") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // MASTER WHITE GAIN reads GainMasterDb, not GainMaster, so this display and
                    // the MasterGain display above follow different CNA properties. It also has
                    // its own converter instead of the shared paint-data one.
                    masterWhiteGainValueBinding.Converter = new ShortToMasterWhiteGainPaintData7SegConverter();
                    // The display's Value now follows GainMasterDb.
                    BindingOperations.SetBinding(MasterWhiteGain, Rcp7SegItemControl.ValueProperty, masterWhiteGainValueBinding);

                    // GainMasterDb / Enable がtrueの場合のみActiveにする
                    MultiBinding masterWhiteGainEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Enable check keyed on GainMasterDb with no parameter.
                    AddBindingCollection(masterWhiteGainEnableBinding.Bindings, "GainMasterDb");
                    // Binds the display's own EnableProperty.
                    BindingOperations.SetBinding(MasterWhiteGain, Rcp7SegItemControl.EnableProperty, masterWhiteGainEnableBinding);

                    // GainMasterDb / Enable がtrueの場合のみ有効
                    MultiBinding udMasterWhiteGainEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The up-down control follows the GainMasterDb check.
                    AddBindingCollection(udMasterWhiteGainEnableBinding.Bindings, "GainMasterDb");
                    // Binds the up-down control's own EnableProperty.
                    BindingOperations.SetBinding(udMasterWhiteGain, RcpUpDownItemControl.EnableProperty, udMasterWhiteGainEnableBinding);

                    // sldMasterWhiteGain(スライダー)
                    Binding sldMasterWhiteGainValueBinding = new Binding("GainMasterDb") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Same slider converter as the colour channels, with no parameter.
                    sldMasterWhiteGainValueBinding.Converter = new CnaShortValueToSliderValueConverter();
                    // The slider's Value now follows GainMasterDb one way.
                    BindingOperations.SetBinding(sldMasterWhiteGain, Slider.ValueProperty, sldMasterWhiteGainValueBinding);

                    // GainMasterDb / Enable がtrueの場合のみActiveにする
                    MultiBinding sldMasterWhiteGainIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Same GainMasterDb check as the display.
                    AddBindingCollection(sldMasterWhiteGainIsEnabledBinding.Bindings, "GainMasterDb");
                    // Replaces the slider's IsEnabled binding removed earlier.
                    BindingOperations.SetBinding(sldMasterWhiteGain, IsEnabledProperty, sldMasterWhiteGainIsEnabledBinding);

                    // TICK_LONG here has no second element, whereas the MASTER BLACK and iris tick
                    // bindings add PARALLEL_OK as a second array element.
                    MultiBinding imgMasterWhiteGainTickSourceBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_LONG },
                    };
                    // Tick inputs keyed on GainMasterDb.
                    AddBindingCollection(imgMasterWhiteGainTickSourceBinding.Bindings, "GainMasterDb");
                    // Replaces the tick image binding removed earlier.
                    BindingOperations.SetBinding(imgMasterWhiteGainTick, Image.SourceProperty, imgMasterWhiteGainTickSourceBinding);

                    MultiBinding lblMasterWhiteGainNameIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The name label follows the same GainMasterDb check as the rest of the group.
                    AddBindingCollection(lblMasterWhiteGainNameIsEnabledBinding.Bindings, "GainMasterDb");
                    // Replaces the name label binding removed earlier.
                    BindingOperations.SetBinding(lblMasterWhiteGainName, IsEnabledProperty, lblMasterWhiteGainNameIsEnabledBinding);
                    #endregion
                    #region [MASTER BLACK]
                    // MasterBlack(MASTER BLACK)
                    // 10bit表示部のバインドタイプを正規化タイプに変更
                    Binding masterBlackValueBinding = new Binding("BlackMaster") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // MASTER BLACK uses the shared paint-data converter, the same as the colour
                    // channels.
                    masterBlackValueBinding.Converter = new ShortToNormalPaintData7SegConverter();
                    // The display's Value now follows BlackMaster.
                    BindingOperations.SetBinding(MasterBlack, Rcp7SegItemControl.ValueProperty, masterBlackValueBinding);
                    // BlackMaster / Enable がtrueの場合のみActiveにする
                    MultiBinding masterBlackEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    AddBindingCollection(masterBlackEnableBinding.Bindings, "BlackMaster");
                    // MASTER BLACK and every iris-related check pass PanelEnableMode.PARALLEL_OK (24), where most other
                    // checks pass nothing or 1. Every target in the group must keep the same value
                    // so that they enable together.
                    masterBlackEnableBinding.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    // Binds the display's own EnableProperty with the parallel mode value.
                    BindingOperations.SetBinding(MasterBlack, Rcp7SegItemControl.EnableProperty, masterBlackEnableBinding);

                    // BlackMaster / Enable がtrueの場合のみ有効
                    MultiBinding udMasterBlackEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Up-down control keyed on BlackMaster.
                    AddBindingCollection(udMasterBlackEnableBinding.Bindings, "BlackMaster");
                    // Same parallel mode as the display.
                    udMasterBlackEnableBinding.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    // Binds the up-down control's own EnableProperty.
                    BindingOperations.SetBinding(udMasterBlack, RcpUpDownItemControl.EnableProperty, udMasterBlackEnableBinding);

                    // sldMasterBlack(スライダー)
                    Binding sldMasterBlackValueBinding = new Binding("BlackMaster") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Same slider converter with no parameter; the mode value applies only to the
                    // enable and tick checks.
                    sldMasterBlackValueBinding.Converter = new CnaShortValueToSliderValueConverter();
                    // The slider's Value now follows BlackMaster one way.
                    BindingOperations.SetBinding(sldMasterBlack, Slider.ValueProperty, sldMasterBlackValueBinding);

                    // BlackMaster / Enable がtrueの場合のみActiveにする
                    MultiBinding sldMasterBlackIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Slider enable keyed on BlackMaster.
                    AddBindingCollection(sldMasterBlackIsEnabledBinding.Bindings, "BlackMaster");
                    // Parallel mode, as for the display.
                    sldMasterBlackIsEnabledBinding.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    // Replaces the slider's IsEnabled binding removed earlier.
                    BindingOperations.SetBinding(sldMasterBlack, IsEnabledProperty, sldMasterBlackIsEnabledBinding);

                    // The array order is tick type first and mode second; the mode is boxed as a
                    // byte, like the ConverterParameter values of the enable checks.
                    MultiBinding imgMasterBlackTickSourceBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_LONG, (byte)PanelEnableMode.PARALLEL_OK },
                    };
                    // Tick inputs keyed on BlackMaster.
                    AddBindingCollection(imgMasterBlackTickSourceBinding.Bindings, "BlackMaster");
                    // Replaces the tick image binding removed earlier.
                    BindingOperations.SetBinding(imgMasterBlackTick, Image.SourceProperty, imgMasterBlackTickSourceBinding);

                    MultiBinding lblMasterBlackNameIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Name label keyed on BlackMaster.
                    AddBindingCollection(lblMasterBlackNameIsEnabledBinding.Bindings, "BlackMaster");
                    // Parallel mode, matching the display and slider.
                    lblMasterBlackNameIsEnabledBinding.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    // Replaces the name label binding removed earlier.
                    BindingOperations.SetBinding(lblMasterBlackName, IsEnabledProperty, lblMasterBlackNameIsEnabledBinding);
                    #endregion
                    #region [ND]

                    // ND(ND)
                    Binding nDValueBinding = new Binding("FilterND") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // CnaByteValueToNdFilterConverter maps FilterND to the ND display's value; the
                    // ND group here has only the display and its label.
                    nDValueBinding.Converter = new CnaByteValueToNdFilterConverter();
                    // The ND display's Value now follows FilterND.
                    BindingOperations.SetBinding(ND, Rcp7SegItemControl.ValueProperty, nDValueBinding);

                    // FilterND / NdEnable
                    MultiBinding nDEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Enable check keyed on FilterND with no parameter.
                    AddBindingCollection(nDEnableBinding.Bindings, "FilterND");
                    // Binds the display's own EnableProperty.
                    BindingOperations.SetBinding(ND, Rcp7SegItemControl.EnableProperty, nDEnableBinding);

                    // FilterND / NdEnable
                    MultiBinding lblNdNameIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The label follows the same FilterND check.
                    AddBindingCollection(lblNdNameIsEnabledBinding.Bindings, "FilterND");
                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lblNdName, IsEnabledProperty, lblNdNameIsEnabledBinding);
                    #endregion
                    #region [CC]
                    // CC(CC)
                    Binding cCValueBinding = new Binding("FilterCC") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // CnaByteValueToCcFilterConverter maps FilterCC to the CC display's value.
                    cCValueBinding.Converter = new CnaByteValueToCcFilterConverter();
                    // The CC display's Value now follows FilterCC.
                    BindingOperations.SetBinding(CC, Rcp7SegItemControl.ValueProperty, cCValueBinding);

                    // FilterCC / CcEnable
                    MultiBinding cCEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Enable check keyed on FilterCC.
                    AddBindingCollection(cCEnableBinding.Bindings, "FilterCC");
                    // Binds the display's own EnableProperty.
                    BindingOperations.SetBinding(CC, Rcp7SegItemControl.EnableProperty, cCEnableBinding);

                    // FilterCC / CcEnable
                    MultiBinding lblCcNameIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The label follows the FilterCC check.
                    AddBindingCollection(lblCcNameIsEnabledBinding.Bindings, "FilterCC");
                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lblCcName, IsEnabledProperty, lblCcNameIsEnabledBinding);

                    // FilterCC / IsEnabled
                    MultiBinding btnCcUpIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The up button's IsEnabled follows the FilterCC check.
                    AddBindingCollection(btnCcUpIsEnabledBinding.Bindings, "FilterCC");
                    // Replaces the up button's IsEnabled binding.
                    BindingOperations.SetBinding(btnCcUp, IsEnabledProperty, btnCcUpIsEnabledBinding);

                    // FilterCC / Visibility
                    Binding btnCcUpVisibilityBinding = new Binding("FilterCC") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Visibility of the CC step buttons comes from the FilterCC value itself
                    // through CCFilterToUpDownButtonVisibilityConverter, separate from their
                    // IsEnabled check, so a button can be hidden while enabled or shown while
                    // disabled.
                    btnCcUpVisibilityBinding.Converter = new CCFilterToUpDownButtonVisibilityConverter();
                    // Replaces the up button's Visibility binding.
                    BindingOperations.SetBinding(btnCcUp, VisibilityProperty, btnCcUpVisibilityBinding);

                    // FilterCC / IsEnabled
                    MultiBinding btnCcDownIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The down button follows the same FilterCC check as the up button.
                    AddBindingCollection(btnCcDownIsEnabledBinding.Bindings, "FilterCC");
                    // Replaces the down button's IsEnabled binding.
                    BindingOperations.SetBinding(btnCcDown, IsEnabledProperty, btnCcDownIsEnabledBinding);

                    // FilterCC / Visibility
                    Binding btnCcDownVisibilityBinding = new Binding("FilterCC") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Same visibility converter as the up button; each button gets its own Binding
                    // object.
                    btnCcDownVisibilityBinding.Converter = new CCFilterToUpDownButtonVisibilityConverter();
                    // Replaces the down button's Visibility binding.
                    BindingOperations.SetBinding(btnCcDown, VisibilityProperty, btnCcDownVisibilityBinding);
                    #endregion
                    #region [5600k]
                    // Filter5600KOn(5600K)
                    Binding btn5600kStatusBinding = new Binding("Filter5600KOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // Filter5600KOn drives the 5600K lamp.
                    btn5600kStatusBinding.Converter = new CnaBoolValueToButtonStatusConverter();
                    // Status now follows Filter5600KOn one way.
                    BindingOperations.SetBinding(btn5600k, RcpCustomImageButton.StatusProperty, btn5600kStatusBinding);

                    // Filter5600KOn
                    MultiBinding btn5600kIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Enable check keyed on Filter5600KOn with no parameter.
                    AddBindingCollection(btn5600kIsEnabledBinding.Bindings, "Filter5600KOn");
                    // The button's IsEnabled follows this check.
                    BindingOperations.SetBinding(btn5600k, IsEnabledProperty, btn5600kIsEnabledBinding);

                    // Filter5600KOn
                    MultiBinding lbl5600kIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The label uses the same property.
                    AddBindingCollection(lbl5600kIsEnabledBinding.Bindings, "Filter5600KOn");
                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lbl5600k, IsEnabledProperty, lbl5600kIsEnabledBinding);
                    #endregion
                    #region [AUTO IRIS]
                    // AutoIrisOn(AUTO IRIS)
                    Binding btnAutoIrisStatusBinding = new Binding("AutoIrisOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // AutoIrisOn drives the AUTO IRIS lamp; it also drives udIris's Visibility and
                    // feeds the iris slider's enable check below.
                    btnAutoIrisStatusBinding.Converter = new CnaBoolValueToButtonStatusConverter();
                    // Status now follows AutoIrisOn one way.
                    BindingOperations.SetBinding(btnAutoIris, RcpCustomImageButton.StatusProperty, btnAutoIrisStatusBinding);

                    // AutoIrisOn
                    MultiBinding btnAutoIrisIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Enable check keyed on AutoIrisOn.
                    AddBindingCollection(btnAutoIrisIsEnabledBinding.Bindings, "AutoIrisOn");
                    // The AUTO IRIS button and label take PARALLEL_OK like the iris display and
                    // name label, unlike the other on/off buttons.
                    btnAutoIrisIsEnabledBinding.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    // The button's IsEnabled follows this check.
                    BindingOperations.SetBinding(btnAutoIris, IsEnabledProperty, btnAutoIrisIsEnabledBinding);

                    // AutoIrisOn
                    MultiBinding lblAutoIrisIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The label uses the same property.
                    AddBindingCollection(lblAutoIrisIsEnabledBinding.Bindings, "AutoIrisOn");
                    // Same parallel mode as the button.
                    lblAutoIrisIsEnabledBinding.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    // Replaces the label binding removed earlier.
                    BindingOperations.SetBinding(lblAutoIris, IsEnabledProperty, lblAutoIrisIsEnabledBinding);

                    // Iris
                    MultiBinding udIrisEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // udIris's enable check is keyed on Iris, not AutoIrisOn; AutoIrisOn drives
                    // its Visibility just below instead.
                    AddBindingCollection(udIrisEnableBinding.Bindings, "Iris");
                    // Parallel mode, as for the iris display.
                    udIrisEnableBinding.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    // Binds the up-down control's own EnableProperty.
                    BindingOperations.SetBinding(udIris, RcpUpDownItemControl.EnableProperty, udIrisEnableBinding);

                    // udIris(表示)
                    Binding udIrisVisibilityBinding = new Binding("AutoIrisOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // AutoIrisModeVisibleConverter shows or hides the up-down control from
                    // AutoIrisOn, independently of the enable check above.
                    udIrisVisibilityBinding.Converter = new AutoIrisModeVisibleConverter();
                    // The up-down control's Visibility now follows AutoIrisOn.
                    BindingOperations.SetBinding(udIris, VisibilityProperty, udIrisVisibilityBinding);

                    // Extender(表示)
                    MultiBinding imgExtSourceBinding = new MultiBinding
                    {
                        Bindings =
                            {
                                new Binding("LensExtender") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay },
                                new Binding("DigitalExtender") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay }
                            },
                        Converter = new LExtOrDExtToExtIndicatorMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // LensExtender and DigitalExtender reach
                    // LExtOrDExtToExtIndicatorMultiValueConverter in that order, and the result
                    // becomes one indicator image.
                    BindingOperations.SetBinding(imgExt, Image.SourceProperty, imgExtSourceBinding);

                    // Close(表示)
                    Binding imgCloseSourceBinding = new Binding("ModeCloseOn") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // imgClose reads ModeCloseOn, the same property as the CLOSE button's status,
                    // so indicator and button change together.
                    imgCloseSourceBinding.Converter = new CnaBoolValueToCloseIndicatorConverter();
                    // Replaces the imgClose binding removed earlier.
                    BindingOperations.SetBinding(imgClose, Image.SourceProperty, imgCloseSourceBinding);

                    // Iris(AUTO IRIS)
                    Binding irisValueBinding = new Binding("Iris") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    // ShortToIrisFPaintData7SegConverter is used only for the iris display, unlike
                    // the shared converter used for the colour channels and master black.
                    irisValueBinding.Converter = new ShortToIrisFPaintData7SegConverter();
                    // The iris display's Value now follows Iris.
                    BindingOperations.SetBinding(Iris, Rcp7SegItemControl.ValueProperty, irisValueBinding);

                    // Iris
                    MultiBinding irisEnableBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // Enable check keyed on Iris.
                    AddBindingCollection(irisEnableBinding.Bindings, "Iris");
                    // Parallel mode, as for the other iris targets.
                    irisEnableBinding.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    // Binds the display's own EnableProperty.
                    BindingOperations.SetBinding(Iris, Rcp7SegItemControl.EnableProperty, irisEnableBinding);

                    // sldIris(スライダー)
                    Binding sldIrisValueBinding = new Binding("Iris") { Source = app.Cna.CnaValueArray[m_panelcameraNo], Mode = BindingMode.OneWay };
                    sldIrisValueBinding.Converter = new CnaShortValueToSliderValueConverter();
                    // Only the iris slider passes a parameter to
                    // CnaShortValueToSliderValueConverter; the other sliders pass none. The
                    // literal is boxed as an int, not a byte.
                    sldIrisValueBinding.ConverterParameter = 0x4000;
                    // The iris slider's Value now follows Iris one way.
                    BindingOperations.SetBinding(sldIris, Slider.ValueProperty, sldIrisValueBinding);

                    // Connect/ReserveIrisMbActive/Iris/AutoIrisOn
                    MultiBinding sldIrisIsEnabledBinding = new MultiBinding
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
                    // The iris slider's enable is not built through AddBindingCollection.
                    // AutoIrisModeEnableMultiValueConverter receives Connect, ReserveIrisMbActive,
                    // Iris and AutoIrisOn as an array in that order, with false as its parameter,
                    // so the slider can be enabled differently from the iris display.
                    BindingOperations.SetBinding(sldIris, IsEnabledProperty, sldIrisIsEnabledBinding);

                    // The parameter array carries TICK_LONG and PARALLEL_OK, matching the tick
                    // binding of MASTER BLACK.
                    MultiBinding sldIrisSourceBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new SliderTickEnableMultiValueConverter(),
                        Mode = BindingMode.OneWay,
                        ConverterParameter = new object[] { SliderTickEnableMultiValueConverter.TickType.TICK_LONG, (byte)PanelEnableMode.PARALLEL_OK },
                    };
                    // Tick inputs keyed on Iris.
                    AddBindingCollection(sldIrisSourceBinding.Bindings, "Iris");
                    BindingOperations.SetBinding(sldIris, Image.SourceProperty, sldIrisSourceBinding);

                    MultiBinding lblIrisNameIsEnabledBinding = new MultiBinding
                    {
                        Bindings = { },
                        Converter = new EnableMultiValueConverter(),
                        Mode = BindingMode.OneWay
                    };
                    // The name label is keyed on Iris, like the display.
                    AddBindingCollection(lblIrisNameIsEnabledBinding.Bindings, "Iris");
                    // Parallel mode, matching the display.
                    lblIrisNameIsEnabledBinding.ConverterParameter = (byte)PanelEnableMode.PARALLEL_OK;
                    // Replaces the name label binding removed earlier.
                    BindingOperations.SetBinding(lblIrisName, IsEnabledProperty, lblIrisNameIsEnabledBinding);
                    #endregion
                    #region BindDetail

                    // Runs after every other binding has been set; Detail, whose Data was assigned
                    // at the top, is left to this call with the argument true.
                    BindDetail(true);
                    #endregion
                    #endregion
                }
                // フィルター
                CameraNo.Filter = m_filterImage_CameraNo;

                // Set whether or not the binding block ran. From here on, Loaded events skip all
                // of this method's work, including the Data and Filter assignments.
                IsPanelInitialized = true;
            }
        }
        #endregion
    }
}
