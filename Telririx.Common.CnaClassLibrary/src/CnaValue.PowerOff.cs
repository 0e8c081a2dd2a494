/*
 * Keeps the cached camera settings in step with the camera's state and derives combined state from
 * raw flags sent by the base station. InvalidateCamPwOff marks each cached setting as not valid
 * and resets the broadcast-format flags. UpdateShutterModes turns the shutter on-flag and its
 * sub-mode flags into four mode flags, and it writes them through SetShutterModes.
 * GetChuBloadCastFormat decodes the Bcf flags into one format value; it never reads
 * BroadcastFormat, so right after invalidation it returns BCF_NTSC while BroadcastFormat holds
 * BCF_UNKNOWN. The panel properties at the end are not reset by invalidation, raise a change
 * notification on every set, and are left out of XML serialization.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace Telririx.Common.CnaClassLibrary
{
    /// <summary>
    /// Base for all CNA values.  
    /// Defines commonly used members, used to monitor 
    /// this value from elsewhere within the application.
    /// </summary>
    public partial class CnaValue : INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// This function must be called if the camera power is turned off or if the
        /// camera loses communication connection to the control panel. It invalidates
        /// all values in the CNA object instance
        /// </summary>
        protected void InvalidateCamPwOff(bool on_off)
        {
            // Only a false argument does any work: true returns at once and leaves every value and
            // validity state as it was. This method only clears validity and never sets anything
            // back to valid. Each value below is reassigned from its own Valid(false) result and
            // written back through its property, so that property's setter runs once per value. A
            // value added to the class is only invalidated on power loss if a matching line is
            // added here.
            if (on_off == true)
            {
                // Powered-on case: nothing is reset, including the Bcf flags and the lens file
                // entries.
                return;
            }
            //------------------------------------
            // CHU (Base Station)
            //------------------------------------
            BroadcastFormat = CHU_BloadCastFormatType.BCF_UNKNOWN;
            // The Bcf fields are plain bool and number values and are reset outright, not through
            // Valid. With all of them false or zero, GetChuBloadCastFormat takes the old-encoding
            // branch, finds BcfHd false and BcfPal false, and returns BCF_NTSC.
            BcfPal = false;
            BcfHd = false;
            // While BcfEcsSEvsNew is false, GetChuBloadCastFormat reads only BcfHd and BcfPal, so
            // resetting BcfFreq1000, BcfFrameFreq, BcfProgressive and BcfH540 below only matters
            // once the new-encoding flag is set again.
            BcfEcsSEvsNew = false;
            BcfFreq1000 = false;
            // BcfFrameFreq is a number, not a flag: GetChuBloadCastFormat switches on 0, 1, 2, 4
            // and 5, and zero selects the first case in each of those switches.
            BcfFrameFreq = 0;
            BcfProgressive = false;
            BcfH540 = false;

            //------------------------------------
            // CHU STATUS section
            //------------------------------------
            ExtModelCode = ExtModelCode.Valid(false);
            // Identity, diagnosis, optical level, software version, serial number and hour
            // counters go through the same Valid(false) reassignment as the imaging values, even
            // though they describe the unit rather than a picture setting.
            ChuName = ChuName.Valid(false);
            ChuCameraNo = ChuCameraNo.Valid(false);
            ChuDiagnosisStatus = ChuDiagnosisStatus.Valid(false);
            ChuCableDiagnosisStatus = ChuCableDiagnosisStatus.Valid(false);
            ChuOpticalLevel = ChuOpticalLevel.Valid(false);
            ChuSystemSoftVersion = ChuSystemSoftVersion.Valid(false);
            ChuSystemSerialNo = ChuSystemSerialNo.Valid(false);
            ChuOperaitonHours = ChuOperaitonHours.Valid(false);
            ChuAnOperaitonHours = ChuAnOperaitonHours.Valid(false);

            //------------------------------------
            // CHU BLACK section
            //------------------------------------
            BlackR = BlackR.Valid(false);
            // The R, G and B channels, the master value and BlackABB are separate values, so each
            // needs its own line to be cleared.
            BlackG = BlackG.Valid(false);
            BlackB = BlackB.Valid(false);
            BlackMaster = BlackMaster.Valid(false);
            BlackABB = BlackABB.Valid(false);

            //------------------------------------
            // CHU WHITE section
            //------------------------------------
            WhiteR = WhiteR.Valid(false);
            WhiteG = WhiteG.Valid(false);
            WhiteB = WhiteB.Valid(false);
            WhiteMaster = WhiteMaster.Valid(false);
            // Colour temperature balance and temperature, the AWB value and the ATW on-flag sit
            // with the white gains and are invalidated with them.
            WhiteColortempBalance = WhiteColortempBalance.Valid(false);
            WhiteColortempCTemp = WhiteColortempCTemp.Valid(false);
            WhiteAWB = WhiteAWB.Valid(false);
            WhiteATWOn = WhiteATWOn.Valid(false);

            //------------------------------------
            // CHU FLARE section
            //------------------------------------
            FlareR = FlareR.Valid(false);
            FlareG = FlareG.Valid(false);
            FlareB = FlareB.Valid(false);
            FlareMaster = FlareMaster.Valid(false);
            FlareOn = FlareOn.Valid(false);

            //------------------------------------
            // CHU DETAIL section
            //------------------------------------
            DetailLevel = DetailLevel.Valid(false);
            // The detail values and their on-flags (DetailOn, DetailLevelDepOn,
            // DetailKneeApertureOn, DetailFineDetailOn) are separate values; clearing a level does
            // not clear its on-flag, so both appear here.
            DetailLimiter = DetailLimiter.Valid(false);
            DetailCrispening = DetailCrispening.Valid(false);
            DetailLevelDep = DetailLevelDep.Valid(false);
            DetailHvRatio = DetailHvRatio.Valid(false);
            DetailFrequency = DetailFrequency.Valid(false);
            DetailMixRatio = DetailMixRatio.Valid(false);
            DetailDetailComb = DetailDetailComb.Valid(false);
            DetailWLimiter = DetailWLimiter.Valid(false);
            DetailBLimiter = DetailBLimiter.Valid(false);
            DetailFine = DetailFine.Valid(false);
            DetailKneeAperture = DetailKneeAperture.Valid(false);
            DetailLevelDepOn = DetailLevelDepOn.Valid(false);
            DetailOn = DetailOn.Valid(false);
            DetailKneeApertureOn = DetailKneeApertureOn.Valid(false);
            DetailFineDetailOn = DetailFineDetailOn.Valid(false);

            //------------------------------------
            // CHU SKIN DETAIL section
            //------------------------------------
            Skindetail1Level = Skindetail1Level.Valid(false);
            // Each of the three skin-detail channels has its own level, phase, width, saturation,
            // auto-hue, gate and channel on-flag. These are cleared per channel, and the shared
            // SkindetailSkinDetailOn is cleared after them.
            Skindetail2Level = Skindetail2Level.Valid(false);
            Skindetail3Level = Skindetail3Level.Valid(false);
            Skindetail1Phase = Skindetail1Phase.Valid(false);
            Skindetail2Phase = Skindetail2Phase.Valid(false);
            Skindetail3Phase = Skindetail3Phase.Valid(false);
            Skindetail1Width = Skindetail1Width.Valid(false);
            Skindetail2Width = Skindetail2Width.Valid(false);
            Skindetail3Width = Skindetail3Width.Valid(false);
            Skindetail1Saturation = Skindetail1Saturation.Valid(false);
            Skindetail2Saturation = Skindetail2Saturation.Valid(false);
            Skindetail3Saturation = Skindetail3Saturation.Valid(false);
            Skindetail1AutoHueCh = Skindetail1AutoHueCh.Valid(false);
            Skindetail2AutoHueCh = Skindetail2AutoHueCh.Valid(false);
            Skindetail3AutoHueCh = Skindetail3AutoHueCh.Valid(false);
            Skindetail1GateChOn = Skindetail1GateChOn.Valid(false);
            Skindetail2GateChOn = Skindetail2GateChOn.Valid(false);
            Skindetail3GateChOn = Skindetail3GateChOn.Valid(false);
            Skindetail1SkinDetailChOn = Skindetail1SkinDetailChOn.Valid(false);
            Skindetail2SkinDetailChOn = Skindetail2SkinDetailChOn.Valid(false);
            Skindetail3SkinDetailChOn = Skindetail3SkinDetailChOn.Valid(false);
            SkindetailSkinDetailOn = SkindetailSkinDetailOn.Valid(false);

            //------------------------------------
            // CHU GAMMA section
            //------------------------------------
            GammaStep = GammaStep.Valid(false);
            GammaR = GammaR.Valid(false);
            GammaG = GammaG.Valid(false);
            GammaB = GammaB.Valid(false);
            GammaMaster = GammaMaster.Valid(false);
            GammaOn = GammaOn.Valid(false);

            //------------------------------------
            // CHU BLACK GAMMA section
            //------------------------------------
            BlackgammaR = BlackgammaR.Valid(false);
            BlackgammaG = BlackgammaG.Valid(false);
            BlackgammaB = BlackgammaB.Valid(false);
            BlackgammaMaster = BlackgammaMaster.Valid(false);
            BlackgammaOn = BlackgammaOn.Valid(false);
            BlackgammaRgbRange = BlackgammaRgbRange.Valid(false);

            //------------------------------------
            // CHU KNEE section
            //------------------------------------
            KneeMaxOn = KneeMaxOn.Valid(false);
            KneeOn = KneeOn.Valid(false);
            // Knee point and slope each have R, G, B and master values, and the auto-knee values
            // are separate again; every one is reset so no stale knee state survives the power
            // loss.
            KneepointR = KneepointR.Valid(false);
            KneepointG = KneepointG.Valid(false);
            KneepointB = KneepointB.Valid(false);
            KneepointMaster = KneepointMaster.Valid(false);
            KneeslopeR = KneeslopeR.Valid(false);
            KneeslopeG = KneeslopeG.Valid(false);
            KneeslopeB = KneeslopeB.Valid(false);
            KneeslopeMaster = KneeslopeMaster.Valid(false);
            AutoKneeOn = AutoKneeOn.Valid(false);
            AutoKneePointLimit = AutoKneePointLimit.Valid(false);
            AutoKneeAdaptiveOn = AutoKneeAdaptiveOn.Valid(false);
            AutoKneeSlope = AutoKneeSlope.Valid(false);
            KneeSatOn = KneeSatOn.Valid(false);
            KneeSat = KneeSat.Valid(false);

            //------------------------------------
            // CHU MATRIX section
            //------------------------------------
            MatrixRG = MatrixRG.Valid(false);
            // The six cross terms come before the sixteen hue and sixteen saturation values. Each
            // numbered value is its own property, so changing the number of areas means changing
            // this list too.
            MatrixGB = MatrixGB.Valid(false);
            MatrixBR = MatrixBR.Valid(false);
            MatrixRB = MatrixRB.Valid(false);
            MatrixGR = MatrixGR.Valid(false);
            MatrixBG = MatrixBG.Valid(false);
            MatrixGatePhase = MatrixGatePhase.Valid(false);
            Matrix1Hue = Matrix1Hue.Valid(false);
            Matrix2Hue = Matrix2Hue.Valid(false);
            Matrix3Hue = Matrix3Hue.Valid(false);
            Matrix4Hue = Matrix4Hue.Valid(false);
            Matrix5Hue = Matrix5Hue.Valid(false);
            Matrix6Hue = Matrix6Hue.Valid(false);
            Matrix7Hue = Matrix7Hue.Valid(false);
            Matrix8Hue = Matrix8Hue.Valid(false);
            Matrix9Hue = Matrix9Hue.Valid(false);
            Matrix10Hue = Matrix10Hue.Valid(false);
            Matrix11Hue = Matrix11Hue.Valid(false);
            Matrix12Hue = Matrix12Hue.Valid(false);
            Matrix13Hue = Matrix13Hue.Valid(false);
            Matrix14Hue = Matrix14Hue.Valid(false);
            Matrix15Hue = Matrix15Hue.Valid(false);
            Matrix16Hue = Matrix16Hue.Valid(false);
            Matrix1Saturation = Matrix1Saturation.Valid(false);
            Matrix2Saturation = Matrix2Saturation.Valid(false);
            Matrix3Saturation = Matrix3Saturation.Valid(false);
            Matrix4Saturation = Matrix4Saturation.Valid(false);
            Matrix5Saturation = Matrix5Saturation.Valid(false);
            Matrix6Saturation = Matrix6Saturation.Valid(false);
            Matrix7Saturation = Matrix7Saturation.Valid(false);
            Matrix8Saturation = Matrix8Saturation.Valid(false);
            Matrix9Saturation = Matrix9Saturation.Valid(false);
            Matrix10Saturation = Matrix10Saturation.Valid(false);
            Matrix11Saturation = Matrix11Saturation.Valid(false);
            Matrix12Saturation = Matrix12Saturation.Valid(false);
            Matrix13Saturation = Matrix13Saturation.Valid(false);
            Matrix14Saturation = Matrix14Saturation.Valid(false);
            Matrix15Saturation = Matrix15Saturation.Valid(false);
            Matrix16Saturation = Matrix16Saturation.Valid(false);
            // The matrix on-flags (gate, multi, preset, user, overall, adaptive) are invalidated
            // after the numeric values; their order here has no bearing on each other because each
            // line reads only its own value.
            MatrixGateOn = MatrixGateOn.Valid(false);
            MatrixPresetMatrix = MatrixPresetMatrix.Valid(false);
            MatrixMltMatrixOn = MatrixMltMatrixOn.Valid(false);
            MatrixPresetMatrixOn = MatrixPresetMatrixOn.Valid(false);
            MatrixUserMatrixOn = MatrixUserMatrixOn.Valid(false);
            MatrixMatrixOn = MatrixMatrixOn.Valid(false);
            MatrixAdaptiveMatrixOn = MatrixAdaptiveMatrixOn.Valid(false);

            //------------------------------------
            // CHU V-MOD SAW section
            //------------------------------------
            VModSawR = VModSawR.Valid(false);
            VModSawG = VModSawG.Valid(false);
            VModSawB = VModSawB.Valid(false);
            VModSawMaster = VModSawMaster.Valid(false);
            VModSawOn = VModSawOn.Valid(false);

            //------------------------------------
            // CHU SATURATION section
            //------------------------------------
            SaturationChuSat = SaturationChuSat.Valid(false);
            // ChuSaturationEnable belongs to the saturation group and is invalidated with it,
            // alongside the level and its on-flag.
            SaturationChuSatOn = SaturationChuSatOn.Valid(false);
            ChuSaturationEnable = ChuSaturationEnable.Valid(false);

            //------------------------------------
            // CHU GAMMA TABLE section
            //------------------------------------
            GammatableType = GammatableType.Valid(false);
            // The gamma table type and each table selection are cleared together, so a type
            // without a valid table, or the reverse, cannot remain after power loss.
            GammatableStandard = GammatableStandard.Valid(false);
            GammatableSpecial = GammatableSpecial.Valid(false);
            GammatableHyper = GammatableHyper.Valid(false);
            GammatableUser = GammatableUser.Valid(false);

            //------------------------------------
            // CHU OTHER IMAGING section
            //------------------------------------
            WhiteclipR = WhiteclipR.Valid(false);
            WhiteclipG = WhiteclipG.Valid(false);
            WhiteclipB = WhiteclipB.Valid(false);
            WhiteclipMaster = WhiteclipMaster.Valid(false);
            WhiteclipOn = WhiteclipOn.Valid(false);
            // Low-key saturation, CCS and noise suppression share the OTHER IMAGING group with
            // white clip; each level and its on-flag are cleared separately.
            LowkeysatOn = LowkeysatOn.Valid(false);
            LowkeysatRange = LowkeysatRange.Valid(false);
            LowkeysatLevel = LowkeysatLevel.Valid(false);
            CcsLevel = CcsLevel.Valid(false);
            CcsOn = CcsOn.Valid(false);
            NsLevel = NsLevel.Valid(false);
            NsOn = NsOn.Valid(false);

            //------------------------------------
            // CHU MODE section
            //------------------------------------
            ModeVfpwOn = ModeVfpwOn.Valid(false);
            // The six test on-flags, the close flag and the mode level are independent values,
            // each cleared on its own line.
            ModeTest1On = ModeTest1On.Valid(false);
            ModeTest2On = ModeTest2On.Valid(false);
            ModeTest3On = ModeTest3On.Valid(false);
            ModeTest4On = ModeTest4On.Valid(false);
            ModeTest5On = ModeTest5On.Valid(false);
            ModeTest6On = ModeTest6On.Valid(false);
            ModeCloseOn = ModeCloseOn.Valid(false);
            ModeLevel = ModeLevel.Valid(false);

            //------------------------------------
            // CHU FILE DATA section
            //------------------------------------
            StandardfileCount = StandardfileCount.Valid(false);
            // Only the standard file count and the recalled number are cached for standard files,
            // and both are invalidated.
            StandardfileRecalledNo = StandardfileRecalledNo.Valid(false);

            //------------------------------------
            // CHU CAM SET UP section
            //------------------------------------
            // ND FILTER/FOCUS section
            GainMasterDb = GainMasterDb.Valid(false);
            // Gain is held both as a dB value and as a master value; both are cleared, so neither
            // can be read as current while the other is invalid.
            GainMaster = GainMaster.Valid(false);
            FilterND = FilterND.Valid(false);
            FilterCC = FilterCC.Valid(false);
            FilterCtrlOn = FilterCtrlOn.Valid(false);
            Filter5600KOn = Filter5600KOn.Valid(false);
            Iris = Iris.Valid(false);
            LensExtender = LensExtender.Valid(false);
            DigitalExtender = DigitalExtender.Valid(false);
            // The auto-iris on-flag and its level, APL ratio, gain and window pattern are
            // invalidated together with the manual iris value above.
            AutoIrisOn = AutoIrisOn.Valid(false);
            AutoIrisLevel = AutoIrisLevel.Valid(false);
            AutoIrisAplRatio = AutoIrisAplRatio.Valid(false);
            AutoIrisGainP = AutoIrisGainP.Valid(false);
            AutoIrisWindowPattern = AutoIrisWindowPattern.Valid(false);
            // SHUTTER section
            ShutterSlsOn = ShutterSlsOn.Valid(false);
            // The on-flags cleared here (ShutterSlsOn, ShutterOn, ShutterEcsOn, ShutterSEvsOn) are
            // the inputs of UpdateShutterModes. Once ShutterOn is invalid, a later call to it
            // treats the shutter as off.
            ShutterOn = ShutterOn.Valid(false);
            ShutterEcsOn = ShutterEcsOn.Valid(false);
            ShutterSEvsOn = ShutterSEvsOn.Valid(false);
            // The four mode flags are the outputs of SetShutterModes. They become invalid here,
            // but any later UpdateShutterModes call writes all four as valid again, as false when
            // ShutterOn is not valid.
            ShutterSSMode = ShutterSSMode.Valid(false);
            ShutterSlsMode = ShutterSlsMode.Valid(false);
            ShutterEcsMode = ShutterEcsMode.Valid(false);
            ShutterSEvsMode = ShutterSEvsMode.Valid(false);
            // The shutter values for each mode are cleared separately from the mode flags;
            // UpdateShutterModes does not read these values.
            ShutterSls = ShutterSls.Valid(false);
            Shutter = Shutter.Valid(false);
            ShutterEcs = ShutterEcs.Valid(false);
            ShutterSEvs = ShutterSEvs.Valid(false);
            // SCENE FILE section
            ScenefileStore = false;
            ScenefileCount = ScenefileCount.Valid(false);
            ScenefileRecalledNo = ScenefileRecalledNo.Valid(false);
            // LENS/FILE section
            var lensFileNameArray = LensfileName;
            // LensfileName holds one entry per lens file name, each with its own m_valid flag, so
            // it is cleared entry by entry. An empty collection skips the loop and is written back
            // unchanged.
            for (int cnt = 0; cnt < lensFileNameArray.Count(); cnt++)
            {
                // Only the validity flag of each entry is changed here; the entries stay in the
                // collection.
                lensFileNameArray[cnt].m_valid = false;
            }
            // Changing entries alone would not run the LensfileName setter; assigning the
            // collection back makes it run once, after every entry has been cleared.
            LensfileName = lensFileNameArray;
            // The name length and the recalled lens file number are cached apart from the names
            // and need their own invalidation.
            LensfileNameLen = LensfileNameLen.Valid(false);
            LensfileRecalledNo = LensfileRecalledNo.Valid(false);
            // FR section
            FlickerReductionOn = FlickerReductionOn.Valid(false);
            // The flicker-reduction on-flag, power frequency, area, average mode, gain and offset
            // are all cleared. A power frequency kept from a previous session would not match a
            // camera that comes back in a different state.
            FlickerReductionPowerFrequency = FlickerReductionPowerFrequency.Valid(false);
            FlickerReductionArea = FlickerReductionArea.Valid(false);
            FlickerReductionAverageMode = FlickerReductionAverageMode.Valid(false);
            FlickerReductionGainMaster = FlickerReductionGainMaster.Valid(false);
            FlickerReductionOffsetMaster = FlickerReductionOffsetMaster.Valid(false);

            //------------------------------------
            // CHU S.S section
            //------------------------------------
            WhiteShadingHSawR = WhiteShadingHSawR.Valid(false);
            // White shading has horizontal and vertical saw and parabola terms for R, G and B,
            // twelve values in all, plus the auto white shading entry.
            WhiteShadingHSawG = WhiteShadingHSawG.Valid(false);
            WhiteShadingHSawB = WhiteShadingHSawB.Valid(false);
            WhiteShadingHParaR = WhiteShadingHParaR.Valid(false);
            WhiteShadingHParaG = WhiteShadingHParaG.Valid(false);
            WhiteShadingHParaB = WhiteShadingHParaB.Valid(false);
            WhiteShadingVSawR = WhiteShadingVSawR.Valid(false);
            WhiteShadingVSawG = WhiteShadingVSawG.Valid(false);
            WhiteShadingVSawB = WhiteShadingVSawB.Valid(false);
            WhiteShadingVParaR = WhiteShadingVParaR.Valid(false);
            WhiteShadingVParaG = WhiteShadingVParaG.Valid(false);
            WhiteShadingVParaB = WhiteShadingVParaB.Valid(false);
            WhiteShadingAutoWhiteShading = WhiteShadingAutoWhiteShading.Valid(false);
            // Black shading mirrors the twelve white shading terms and has its own auto entry; the
            // two groups are separate values and are both cleared.
            BlackShadingHSawR = BlackShadingHSawR.Valid(false);
            BlackShadingHSawG = BlackShadingHSawG.Valid(false);
            BlackShadingHSawB = BlackShadingHSawB.Valid(false);
            BlackShadingHParaR = BlackShadingHParaR.Valid(false);
            BlackShadingHParaG = BlackShadingHParaG.Valid(false);
            BlackShadingHParaB = BlackShadingHParaB.Valid(false);
            BlackShadingVSawR = BlackShadingVSawR.Valid(false);
            BlackShadingVSawG = BlackShadingVSawG.Valid(false);
            BlackShadingVSawB = BlackShadingVSawB.Valid(false);
            BlackShadingVParaR = BlackShadingVParaR.Valid(false);
            BlackShadingVParaG = BlackShadingVParaG.Valid(false);
            BlackShadingVParaB = BlackShadingVParaB.Valid(false);
            BlackShadingAutoBlackShading = BlackShadingAutoBlackShading.Valid(false);

            //------------------------------------
            // CHU A.W.B section
            //------------------------------------
            BlackSetR = BlackSetR.Valid(false);
            // The black set values and the ATW speed form the A.W.B group.
            BlackSetG = BlackSetG.Valid(false);
            BlackSetB = BlackSetB.Valid(false);
            ATWSpeed = ATWSpeed.Valid(false);

            //------------------------------------
            // CHU OHB MATRIX section
            //------------------------------------
            OHB_MatrixOn = OHB_MatrixOn.Valid(false);
            // The OHB matrix uses the same term names as the CHU MATRIX group but is a separate
            // set of values, so clearing one group leaves the other untouched unless both are
            // listed, as they are here.
            OHB_MatrixRG = OHB_MatrixRG.Valid(false);
            OHB_MatrixGB = OHB_MatrixGB.Valid(false);
            OHB_MatrixBR = OHB_MatrixBR.Valid(false);
            OHB_MatrixRB = OHB_MatrixRB.Valid(false);
            OHB_MatrixGR = OHB_MatrixGR.Valid(false);
            OHB_MatrixBG = OHB_MatrixBG.Valid(false);
            OHB_Matrix1Hue = OHB_Matrix1Hue.Valid(false);
            OHB_Matrix2Hue = OHB_Matrix2Hue.Valid(false);
            OHB_Matrix3Hue = OHB_Matrix3Hue.Valid(false);
            OHB_Matrix4Hue = OHB_Matrix4Hue.Valid(false);
            OHB_Matrix5Hue = OHB_Matrix5Hue.Valid(false);
            OHB_Matrix6Hue = OHB_Matrix6Hue.Valid(false);
            OHB_Matrix7Hue = OHB_Matrix7Hue.Valid(false);
            OHB_Matrix8Hue = OHB_Matrix8Hue.Valid(false);
            OHB_Matrix9Hue = OHB_Matrix9Hue.Valid(false);
            OHB_Matrix10Hue = OHB_Matrix10Hue.Valid(false);
            OHB_Matrix11Hue = OHB_Matrix11Hue.Valid(false);
            OHB_Matrix12Hue = OHB_Matrix12Hue.Valid(false);
            OHB_Matrix13Hue = OHB_Matrix13Hue.Valid(false);
            OHB_Matrix14Hue = OHB_Matrix14Hue.Valid(false);
            OHB_Matrix15Hue = OHB_Matrix15Hue.Valid(false);
            OHB_Matrix16Hue = OHB_Matrix16Hue.Valid(false);
            OHB_Matrix1Saturation = OHB_Matrix1Saturation.Valid(false);
            OHB_Matrix2Saturation = OHB_Matrix2Saturation.Valid(false);
            OHB_Matrix3Saturation = OHB_Matrix3Saturation.Valid(false);
            OHB_Matrix4Saturation = OHB_Matrix4Saturation.Valid(false);
            OHB_Matrix5Saturation = OHB_Matrix5Saturation.Valid(false);
            OHB_Matrix6Saturation = OHB_Matrix6Saturation.Valid(false);
            OHB_Matrix7Saturation = OHB_Matrix7Saturation.Valid(false);
            OHB_Matrix8Saturation = OHB_Matrix8Saturation.Valid(false);
            OHB_Matrix9Saturation = OHB_Matrix9Saturation.Valid(false);
            OHB_Matrix10Saturation = OHB_Matrix10Saturation.Valid(false);
            OHB_Matrix11Saturation = OHB_Matrix11Saturation.Valid(false);
            OHB_Matrix12Saturation = OHB_Matrix12Saturation.Valid(false);
            OHB_Matrix13Saturation = OHB_Matrix13Saturation.Valid(false);
            OHB_Matrix14Saturation = OHB_Matrix14Saturation.Valid(false);
            OHB_Matrix15Saturation = OHB_Matrix15Saturation.Valid(false);
            OHB_Matrix16Saturation = OHB_Matrix16Saturation.Valid(false);

            //------------------------------------
            // CHU MICROPHONE section
            //------------------------------------
            MicrophoneGainChannel1 = MicrophoneGainChannel1.Valid(false);
            // Both microphone channel gains are cleared; each channel is its own value.
            MicrophoneGainChannel2 = MicrophoneGainChannel2.Valid(false);

            //------------------------------------
            // CHU ALAC section
            //------------------------------------
            ALACModeOn = ALACModeOn.Valid(false);
            // The ALAC mode and status on-flags are invalidated together.
            ALACStatusOn = ALACStatusOn.Valid(false);

            //------------------------------------
            // CHU OPERATION section
            //------------------------------------
            WhiteSetupMode = WhiteSetupMode.Valid(false);
            // The operation modes (white setup, gamma and white RGB, AWS, fan, V detail creation
            // and control, test 2, chroma filter, VSO display and 720p) are independent values.
            GammaRgbMode = GammaRgbMode.Valid(false);
            WhiteRgbMode = WhiteRgbMode.Valid(false);
            AwsMode = AwsMode.Valid(false);
            CameraFanMode = CameraFanMode.Valid(false);
            VDetailCreationMode = VDetailCreationMode.Valid(false);
            VDetailControlMode = VDetailControlMode.Valid(false);
            Test2Mode = Test2Mode.Valid(false);
            ChromaFilter = ChromaFilter.Valid(false);
            VsoModeDisplayOn = VsoModeDisplayOn.Valid(false);
            Vso720pMode = Vso720pMode.Valid(false);

            //------------------------------------
            // CHU OP-VF DISPLAY section
            //------------------------------------
            OpVfDispExtender = OpVfDispExtender.Valid(false);
            // The OP-VF display entries control which items the viewfinder shows; each is cleared,
            // including the battery, return, talk and message entries.
            OpVfDispZoom = OpVfDispZoom.Valid(false);
            OpVfDispZoomDisp = OpVfDispZoomDisp.Valid(false);
            OpVfDispFocus = OpVfDispFocus.Valid(false);
            OpVfDispND = OpVfDispND.Valid(false);
            OpVfDispCC = OpVfDispCC.Valid(false);
            OpVfDisp5600K = OpVfDisp5600K.Valid(false);
            OpVfDispIris = OpVfDispIris.Valid(false);
            OpVfDispWhite = OpVfDispWhite.Valid(false);
            OpVfDispDigitalExtender = OpVfDispDigitalExtender.Valid(false);
            OpVfDispGain = OpVfDispGain.Valid(false);
            OpVfDispShutter = OpVfDispShutter.Valid(false);
            OpVfDispBattery = OpVfDispBattery.Valid(false);
            OpVfDispReturn = OpVfDispReturn.Valid(false);
            OpVfDispTalk = OpVfDispTalk.Valid(false);
            OpVfDispMessage = OpVfDispMessage.Valid(false);

            //------------------------------------
            // CHU OP-IND DISPLAY section
            //------------------------------------
            OpIndNd = OpIndNd.Valid(false);
            // Each indicator value has a matching Norm value, and both halves of every pair are
            // invalidated.
            OpIndNormNd = OpIndNormNd.Valid(false);
            OpIndCc = OpIndCc.Valid(false);
            OpIndNormCc = OpIndNormCc.Valid(false);
            OpIndWhite = OpIndWhite.Valid(false);
            OpIndNormWhite = OpIndNormWhite.Valid(false);
            OpInd5600K = OpInd5600K.Valid(false);
            OpIndNorm5600K = OpIndNorm5600K.Valid(false);
            OpIndGain = OpIndGain.Valid(false);
            OpIndNormGain = OpIndNormGain.Valid(false);
            OpIndShutter = OpIndShutter.Valid(false);
            OpIndNormShutter = OpIndNormShutter.Valid(false);
            OpIndFan = OpIndFan.Valid(false);
            OpIndNormFan = OpIndNormFan.Valid(false);
            OpIndExtender = OpIndExtender.Valid(false);
            OpIndNormExtender = OpIndNormExtender.Valid(false);
            OpIndFormat = OpIndFormat.Valid(false);
            OpIndNormFormat = OpIndNormFormat.Valid(false);
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Set all true or false shutter related variables
        /// based on current shutter value status
        /// </summary>
        public void UpdateShutterModes()
        {
            // The modes are chosen by priority. When ShutterOn is valid and true, SLS is checked
            // first, then ECS, then SEVS, and plain SS is used when none of them is valid and
            // true. A sub-flag that is invalid counts as off. Example: ShutterOn valid true,
            // ShutterSlsOn invalid, ShutterEcsOn valid true gives SetShutterModes(false, false,
            // true, false). Every call passes at most one true argument, so at most one mode flag
            // ends up true.
            if (ShutterOn.m_valid && ShutterOn.m_value)
            {
                // SLS is tested before the others, so if the camera reports more than one sub-mode
                // on, SLS wins.
                if (ShutterSlsOn.m_valid && ShutterSlsOn.m_value)
                {
                    SetShutterModes(false, true, false, false);
                }
                else
                {
                    // ECS is only reached when SLS is not both valid and on; it outranks SEVS.
                    if (ShutterEcsOn.m_valid && ShutterEcsOn.m_value)
                    {
                        SetShutterModes(false, false, true, false);
                    }
                    else
                    {
                        // SEVS is the last sub-mode checked and applies only when neither SLS nor
                        // ECS is valid and on.
                        if (ShutterSEvsOn.m_valid && ShutterSEvsOn.m_value)
                        {
                            SetShutterModes(false, false, false, true);
                        }
                        else
                        {
                            // Shutter on with no usable sub-mode falls back to SS. For example,
                            // SlsOn valid false, EcsOn invalid and SEvsOn valid false selects SS.
                            SetShutterModes(true, false, false, false);
                        }
                    }
                }
            }
            else
            {
                // An invalid ShutterOn is treated the same as a valid false one: all four mode
                // flags are written as valid and false rather than left invalid.
                SetShutterModes(false, false, false, false);
            }
        }

        /// <summary>
        /// Helper function to set shutter modes flags
        /// </summary>
        public void SetShutterModes(bool ss, bool sls, bool ecs, bool sevs)
        {
            // Each flag is written only when it is invalid or holds a different value, so a
            // repeated call with the same arguments assigns nothing and runs no setter. After any
            // call all four flags are valid. The method is public and takes any combination,
            // including several true flags, although UpdateShutterModes never passes more than
            // one.
            if (!ShutterSSMode.m_valid || (ShutterSSMode.m_value != ss))
            {
                // The value is read into a local, given both the new value and the valid mark, and
                // assigned back, so the property receives the complete new state in one
                // assignment.
                CnaBoolValue val = ShutterSSMode;
                val.m_value = ss;
                val.m_valid = true;
                ShutterSSMode = val;
            }
            // Same rule for SLS: a valid flag already equal to sls is left alone.
            if (!ShutterSlsMode.m_valid || (ShutterSlsMode.m_value != sls))
            {
                CnaBoolValue val = ShutterSlsMode;
                val.m_value = sls;
                val.m_valid = true;
                ShutterSlsMode = val;
            }
            // Same rule for ECS; the four checks are independent, so one flag can be skipped while
            // another is written.
            if (!ShutterEcsMode.m_valid || (ShutterEcsMode.m_value != ecs))
            {
                CnaBoolValue val = ShutterEcsMode;
                val.m_value = ecs;
                val.m_valid = true;
                ShutterEcsMode = val;
            }
            // Same rule for SEVS, the last of the four flags.
            if (!ShutterSEvsMode.m_valid || (ShutterSEvsMode.m_value != sevs))
            {
                CnaBoolValue val = ShutterSEvsMode;
                val.m_value = sevs;
                val.m_valid = true;
                ShutterSEvsMode = val;
            }
        }

        /// <summary>
        /// Returns current Broad Cast format enum, based on flags read
        /// from base station.
        /// </summary>
        public CHU_BloadCastFormatType GetChuBloadCastFormat()
        {
            // The result is computed from the Bcf fields on every call, and BroadcastFormat is
            // neither read nor written. BcfEcsSEvsNew chooses between two encodings: the old one
            // reads only BcfHd and BcfPal, and the new one also reads BcfH540, BcfFreq1000,
            // BcfProgressive and the numeric BcfFrameFreq. In the new encoding any combination
            // that is not listed returns BCF_UNDEFINITION.
            if (!BcfEcsSEvsNew)
            {
                // old format, only 2 opportunities
                if (BcfHd)
                {
                    // In the old encoding BcfHd takes precedence, so HD with BcfPal also set still
                    // returns BCF_OLD_HD.
                    return CHU_BloadCastFormatType.BCF_OLD_HD;    // HD
                }
                else
                {
                    // Reached only for non-HD: PAL set gives BCF_PAL and clear gives BCF_NTSC.
                    // Every old-encoding input therefore maps to one of three values and never to
                    // BCF_UNDEFINITION.
                    if (BcfPal)
                    {
                        return CHU_BloadCastFormatType.BCF_PAL;   // PAL SD
                    }
                    else
                    {
                        return CHU_BloadCastFormatType.BCF_NTSC;  // NTSC SD
                    }
                }
            }
            else
            {
                // new definition, some combinations impossible
                if (!BcfHd)
                {
                    // SD
                    if (!BcfPal)
                    {
                        // NTSC
                        if (BcfH540)
                        {
                            // 540p - not possible
                            return CHU_BloadCastFormatType.BCF_UNDEFINITION;     // 540p undefined?
                        }
                        else
                        {
                            // SD NTSC rejects BcfFreq1000 set, and BcfH540 set was rejected just
                            // above. The SD NTSC results below are therefore reached only with
                            // BcfFreq1000 clear.
                            if (BcfFreq1000)
                            {
                                // 1000/1001 cycle\
                                return CHU_BloadCastFormatType.BCF_UNDEFINITION;  // NTSC undefined?
                            }
                            else
                            {
                                // Progressive SD NTSC accepts frame frequency 0 (BCF_NTSC_29P) and
                                // 2 (BCF_NTSC_23P); any other number is undefined.
                                if (BcfProgressive)
                                {
                                    // progressive
                                    switch (BcfFrameFreq)
                                    {
                                        // Frame frequency 0 with progressive set and BcfFreq1000
                                        // clear.
                                        case 0:
                                            return CHU_BloadCastFormatType.BCF_NTSC_29P;   // NTSC 29.97P
                                        case 2:
                                            return CHU_BloadCastFormatType.BCF_NTSC_23P;   // NTSC 23.98P
                                        default:
                                            return CHU_BloadCastFormatType.BCF_UNDEFINITION;  // NTSC undefined?
                                    }
                                }
                                else
                                {
                                    // interlaced
                                    switch (BcfFrameFreq)
                                    {
                                        // Interlaced SD NTSC has one valid code: 0 gives
                                        // BCF_NTSC_59I, and 2, which progressive accepts, is
                                        // undefined here.
                                        case 0:
                                            return CHU_BloadCastFormatType.BCF_NTSC_59I;   // NTSC 59.94I
                                        default:
                                            return CHU_BloadCastFormatType.BCF_UNDEFINITION;  // NTSC undefined?
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // PAL
                        if (BcfH540)
                        {
                            // 540p - not possible
                            return CHU_BloadCastFormatType.BCF_UNDEFINITION;     // 540p undefined?
                        }
                        else
                        {
                            // SD PAL needs both frame frequency 1 and BcfFreq1000 set; only then
                            // does BcfProgressive choose between BCF_PAL_25P and BCF_PAL_50I.
                            // Example: BcfFrameFreq 1 with BcfFreq1000 clear returns
                            // BCF_UNDEFINITION.
                            if ((BcfFrameFreq == 1) && BcfFreq1000)
                            {
                                if (BcfProgressive)
                                {
                                    return CHU_BloadCastFormatType.BCF_PAL_25P;    // PAL 25P
                                }
                                else
                                {
                                    return CHU_BloadCastFormatType.BCF_PAL_50I;    // PAL 50i
                                }
                            }
                            else
                            {
                                return CHU_BloadCastFormatType.BCF_UNDEFINITION;   // PAL undefined?
                            }
                        }
                    }
                }
                else
                {
                    // HD
                    if (!BcfPal)
                    {
                        // HD with BcfPal clear and BcfH540 set allows only frame frequency 0.
                        // BcfProgressive is not read, and BcfFreq1000 alone picks BCF_540_60P
                        // (set) or BCF_540_59P (clear).
                        if (BcfH540)
                        {
                            // NTSC 540p
                            switch (BcfFrameFreq)
                            {
                                case 0:
                                    if (BcfFreq1000)
                                    {
                                        return CHU_BloadCastFormatType.BCF_540_60P;    // 540_60P
                                    }
                                    else
                                    {
                                        return CHU_BloadCastFormatType.BCF_540_59P;    // 540_59P
                                    }
                                default:
                                    return CHU_BloadCastFormatType.BCF_UNDEFINITION;   // undefined 540?
                            }
                        }
                        else
                        {
                            // NTSC 1080
                            switch (BcfFrameFreq)
                            {
                                // Frame frequency 0 is the only 1080 case where both scan types
                                // are defined and BcfFreq1000 may take either value, which gives
                                // four results: 30P, 29P, 60I and 59I.
                                case 0:
                                    if (BcfProgressive)
                                    {
                                        // progressive
                                        if (BcfFreq1000)
                                        {
                                            return CHU_BloadCastFormatType.BCF_1080_30P;   // NTSC 1080_30P
                                        }
                                        else
                                        {
                                            return CHU_BloadCastFormatType.BCF_1080_29P;   // NTSC 1080_29P
                                        }
                                    }
                                    else
                                    {
                                        // interlaced
                                        if (BcfFreq1000)
                                        {
                                            return CHU_BloadCastFormatType.BCF_1080_60I;   // NTSC 1080_60I
                                        }
                                        else
                                        {
                                            return CHU_BloadCastFormatType.BCF_1080_59I;   // NTSC 1080_59I
                                        }
                                    }
                                // Frame frequency 1 gives the 1080 25P/50I pair, and BcfFreq1000
                                // must be set. In the new encoding these are reached with BcfPal
                                // clear, because HD with BcfPal set returns BCF_UNDEFINITION
                                // further down.
                                case 1:
                                    // PAL FRAME FREQ
                                    if (BcfFreq1000)
                                    {
                                        if (BcfProgressive)
                                        {
                                            return CHU_BloadCastFormatType.BCF_1080_25P;   // 1080_25P
                                        }
                                        else
                                        {
                                            return CHU_BloadCastFormatType.BCF_1080_50I;   // 1080_50I
                                        }
                                    }
                                    else
                                    {
                                        return CHU_BloadCastFormatType.BCF_UNDEFINITION;   // undefined 1080?
                                    }
                                // Frame frequency 2 is defined only for progressive; BcfFreq1000
                                // picks BCF_1080_24P (set) or BCF_1080_23P (clear).
                                case 2:
                                    if (BcfProgressive)
                                    {
                                        if (BcfFreq1000)
                                        {
                                            return CHU_BloadCastFormatType.BCF_1080_24P;   // 1080_24P
                                        }
                                        else
                                        {
                                            return CHU_BloadCastFormatType.BCF_1080_23P;   // 1080_23P
                                        }
                                    }
                                    else
                                    {
                                        return CHU_BloadCastFormatType.BCF_UNDEFINITION;   // undefined 1080?
                                    }
                                // Worked example: BcfEcsSEvsNew true, BcfHd true, BcfPal false,
                                // BcfH540 false, BcfFrameFreq 4, BcfProgressive true and
                                // BcfFreq1000 false return BCF_1080_59P. The same input with
                                // BcfFreq1000 true returns BCF_1080_60P, and with BcfProgressive
                                // false returns BCF_UNDEFINITION.
                                case 4:
                                    if (BcfProgressive)
                                    {
                                        if (BcfFreq1000)
                                        {
                                            return CHU_BloadCastFormatType.BCF_1080_60P;   // 1080_60P
                                        }
                                        else
                                        {
                                            return CHU_BloadCastFormatType.BCF_1080_59P;   // 1080_59P
                                        }
                                    }
                                    else
                                    {
                                        return CHU_BloadCastFormatType.BCF_UNDEFINITION;   // undefined 1080?
                                    }
                                // Frame frequency 5 has a single defined result, BCF_1080_50P,
                                // which needs both BcfFreq1000 and BcfProgressive set; the other
                                // three combinations are undefined.
                                case 5:
                                    if (BcfFreq1000)
                                    {
                                        if (BcfProgressive)
                                        {
                                            return CHU_BloadCastFormatType.BCF_1080_50P;   // 1080_50P
                                        }
                                        else
                                        {
                                            return CHU_BloadCastFormatType.BCF_UNDEFINITION;   // undefined 1080?
                                        }
                                    }
                                    else
                                    {
                                        return CHU_BloadCastFormatType.BCF_UNDEFINITION;   // undefined 1080?
                                    }
                                // Frame frequency 3, and any number other than 0, 1, 2, 4 or 5, is
                                // undefined for 1080.
                                default:
                                    return CHU_BloadCastFormatType.BCF_UNDEFINITION;       // undefined 1080?
                            }
                        }
                    }
                    else
                    {
                        // PAL definition not possible
                        return CHU_BloadCastFormatType.BCF_UNDEFINITION;               // undefined definition?
                    }
                }
            }
        }
        #endregion Public methods

        #region Properties
        /// <summary>
        /// This value indicates if the panel this instance is
        /// associated with is considered the active panel or a
        /// reserved panel for this camera.
        /// Risk is that base SEM 'caches' settings locally and
        /// applies them to any camera lca is currently connected to. 
        /// We need to prevent this behavior if we have more than
        /// one panel configured for this camera. 
        /// </summary>
        [XmlIgnore()]
        public bool PanelActive
        {
            // The backing field is returned as is. XmlIgnore means XmlSerializer neither writes
            // nor reads this property, so it is not carried through XML save and load.
            // InvalidateCamPwOff does not touch it either.
            get
            {
                return m_panelActive;
            }
            set
            {
                // There is no equality check: assigning the current value again still stores it
                // and still calls NotifyChanged.
                m_panelActive = value;
                // The string must match the property name as written. The compiler does not check
                // it, so it has to be changed by hand whenever the property is renamed.
                NotifyChanged(@"PanelActive");
            }
        }

        /// <summary>
        /// This value indicates if this panel is
        /// a reserved panel for this camera. This means that
        /// a setting change was made to another camera before
        /// sending a save on this one.
        /// This is needed to prevent this camera graying out.
        /// </summary>
        [XmlIgnore()]
        public bool ReservePanelActive
        {
            // Same pattern as PanelActive: the field is returned as is, the property is excluded
            // from XML serialization, and it is not reset by InvalidateCamPwOff.
            get
            {
                return m_reservePanelActive;
            }
            set
            {
                // Stored unconditionally, and the notification below follows every set, even when
                // the value does not change.
                m_reservePanelActive = value;
                // The name string has to be kept in step with the property by hand, as with
                // PanelActive.
                NotifyChanged(@"ReservePanelActive");
            }
        }

        /// <summary>
        /// This value indicates if the panel active settings have been
        /// applied to this CNA object. It is reset once another camera has been
        /// selected
        /// </summary>
        [XmlIgnore()]
        public bool SentReservePanelActive { get; set; }

        /// <summary>
        /// This value indicates if the camera associated with this instance is
        /// one of the camera involved in matrix update.
        /// This information is required to determine if the iris text shown by the
        /// Op Indicator (hpModule) should be grayed out.
        /// </summary>
        [XmlIgnore()]
        public bool IrisMbActive
        {
            // Same backing-field pattern. SentReservePanelActive above is an auto-property and
            // raises no notification when set, so only the three properties written this way call
            // NotifyChanged.
            get
            {
                return m_irismbActive;
            }
            set
            {
                // Stored without comparing to the old value, so every assignment is followed by a
                // notification.
                m_irismbActive = value;
                // The name string must stay identical to the property name; a mismatch is not
                // caught at compile time.
                NotifyChanged(@"IrisMbActive");
            }
        }

        #endregion


    }
}
