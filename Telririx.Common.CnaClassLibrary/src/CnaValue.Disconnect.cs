/*
 * Marks the cached CCU state held by CnaValue as invalid when InvalidateDisconnect is called with
 * false, and does nothing when it is called with true. The call flag, the parallel flag and the
 * three tally flags are switched off outright. Every other CCU value is replaced by what its own
 * Valid(false) returns and written back through its property; these run from camera power and
 * diagnostics through picture settings, phase and aspect to the multi-format module data. The
 * bar-character strings are handled one element at a time in their array. The method ends by
 * calling InvalidateCamPwOff(false), so one call gives callers both invalidations.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace Telririx.Common.CnaClassLibrary
{
    // ＣＣＵのバリューです。
    public partial class CnaValue: INotifyPropertyChanged
    {
        /// <summary>
        /// Only on_off false does any work. Each step assigns through a property rather than a
        /// backing field, except for the bar-character array elements. So the setters of this
        /// INotifyPropertyChanged class run for every value touched here.
        /// </summary>
        protected void InvalidateDisconnect(bool on_off)
        {
			// With on_off true the method returns at once, leaving every flag and validity mark
			// untouched and skipping InvalidateCamPwOff. For example, InvalidateDisconnect(true)
			// changes nothing, while InvalidateDisconnect(false) walks the whole list below.
			if (on_off)	return;

			// These five are set directly to false rather than passed through Valid(false), so
			// after this method they read as off.
			this.Parallel = false;
			this.Call = false;
			// Red, green and yellow tally are cleared together, so no tally indication survives
			// the call, whichever one was lit before.
			this.TallyR = false;
			this.TallyG = false;
			this.TallyY = false;

            // カメラパワー
			this.CameraPower = this.CameraPower.Valid(false);
            // カラーバーＯＮ
            this.ModeBarsOn = this.ModeBarsOn.Valid(false);
            // キャラクタＯＮ
            this.CharacterOn = this.CharacterOn.Valid(false);
            // キャラクタ最大ページ
            this.MaxCharacterDisplayPage = this.MaxCharacterDisplayPage.Valid(false);
            // キャラクタ表示ページ
            this.CharacterDisplayPage = this.CharacterDisplayPage.Valid(false);
            // プレビューＯＮ
            this.PreviewOn = this.PreviewOn.Valid(false);
            // プレビューＬＥＤ
            this.PreviewLedOn = this.PreviewLedOn.Valid(false);

            // 周波数有効、無効
            this.CcuBcSystemFreq1000 = this.CcuBcSystemFreq1000.Valid(false);

            // メニューネーム
            this.CcuName = this.CcuName.Valid(false);
            // カメラＮＯ
			this.CcuCameraNo = this.CcuCameraNo.Valid(false);
            // ＣＣＵダイアグのステータス
            this.CcuDiagnosisStatus = this.CcuDiagnosisStatus.Valid(false);
            // ＣＣＵケーブルダイアグのステータス
            this.CcuCableDiagnosisStatus = this.CcuCableDiagnosisStatus.Valid(false);
            // シリアル光受光レベル
            this.CcuOpticalLevel = this.CcuOpticalLevel.Valid(false);
            // ＣＣＵシステムソフトバージョン
            this.CcuSystemSoftVersion = this.CcuSystemSoftVersion.Valid(false);
            // ＣＣＵシステムシリアルナンバー
			this.CcuSystemSerialNo = this.CcuSystemSerialNo.Valid(false);
            // ＣＣＵ運用時間
            this.CcuOperaitonHours = this.CcuOperaitonHours.Valid(false);
            // ＣＣＵスキンゲート
            this.CcuSkinGateOn = this.CcuSkinGateOn.Valid(false);

            // CCU部
            // サチュレーション
            this.SaturationCcuSat = this.SaturationCcuSat.Valid(false);
            // サチュレーションＯＮ
            this.SaturationCcuSatOn = this.SaturationCcuSatOn.Valid(false);
            // モノクロサチュレーション
            this.MonocolorSat = this.MonocolorSat.Valid(false);
            // モノクロ色相
            this.MonocolorHue = this.MonocolorHue.Valid(false);
            // モノクロＯＮ
            this.MonocolorOn = this.MonocolorOn.Valid(false);

            // クロスカラーＯＮ
            this.CrossColorReduceOn = this.CrossColorReduceOn.Valid(false);
            // クロスカラーリデュースレベル
            this.SD_DetailCrsColLevel = this.SD_DetailCrsColLevel.Valid(false);
            // クロスカラーリデュースコアリング
            this.SD_DetailCrsColCoring = this.SD_DetailCrsColCoring.Valid(false);

            // ガンマＯＮ
            this.SD_GammaOn = this.SD_GammaOn.Valid(false);
            // ガンママスター
            this.SD_GammaMaster = this.SD_GammaMaster.Valid(false);

            // ディティールＯＮ
            this.SD_DetailOn = this.SD_DetailOn.Valid(false);
            // ディティールレベル
            this.SD_DetailLevel = this.SD_DetailLevel.Valid(false);
            // ディティールリミッタ
            this.SD_DetailLimiter = this.SD_DetailLimiter.Valid(false);
            // ディティールＷリミッタ
            this.SD_DetailWhiteLimiter = this.SD_DetailWhiteLimiter.Valid(false);
            // ディティールＢリミッタ
            this.SD_DetailBlackLimiter = this.SD_DetailBlackLimiter.Valid(false);
            // ディティールクリスペニング
            this.SD_DetailCrispening = this.SD_DetailCrispening.Valid(false);
            // ディティール水平
            this.SD_DetailFrequency = this.SD_DetailFrequency.Valid(false);
            // ディティール垂直
            this.SD_DetailHvRatio = this.SD_DetailHvRatio.Valid(false);
            // ディティールレベルデペンド
            this.SD_DetailLevelDepend = this.SD_DetailLevelDepend.Valid(false);
            // ディティールコンビネーション
            this.SD_DetailComb = this.SD_DetailComb.Valid(false);

            // マトリックスＯＮ
            this.SD_MatrixOn = this.SD_MatrixOn.Valid(false);
            // マトリックスプリセット
            this.SD_PresetMatrixOn = this.SD_PresetMatrixOn.Valid(false);
            // マトリックスユーザー
            this.SD_UserMatrixOn = this.SD_UserMatrixOn.Valid(false);
            // マトリックスマルチ
            this.SD_MultiMatrixOn = this.SD_MultiMatrixOn.Valid(false);
            // マトリックス
            this.SD_MatrixRG = this.SD_MatrixRG.Valid(false);
            // These are the other five matrix pairs. With SD_MatrixRG above, all six two-letter
            // combinations of distinct R, G and B are marked invalid.
            this.SD_MatrixGB = this.SD_MatrixGB.Valid(false);
            this.SD_MatrixBR = this.SD_MatrixBR.Valid(false);
            this.SD_MatrixRB = this.SD_MatrixRB.Valid(false);
            this.SD_MatrixGR = this.SD_MatrixGR.Valid(false);
            this.SD_MatrixBG = this.SD_MatrixBG.Valid(false);

            // マトリックスセレクト
            this.SD_Matrix1Hue = this.SD_Matrix1Hue.Valid(false);
            // These are hue entries 2 through 16. With SD_Matrix1Hue above, all sixteen hue values
            // are marked invalid, and the saturation block that follows covers the same sixteen
            // indices.
            this.SD_Matrix2Hue = this.SD_Matrix2Hue.Valid(false);
            this.SD_Matrix3Hue = this.SD_Matrix3Hue.Valid(false);
            this.SD_Matrix4Hue = this.SD_Matrix4Hue.Valid(false);
            this.SD_Matrix5Hue = this.SD_Matrix5Hue.Valid(false);
            this.SD_Matrix6Hue = this.SD_Matrix6Hue.Valid(false);
            this.SD_Matrix7Hue = this.SD_Matrix7Hue.Valid(false);
            this.SD_Matrix8Hue = this.SD_Matrix8Hue.Valid(false);
            this.SD_Matrix9Hue = this.SD_Matrix9Hue.Valid(false);
            this.SD_Matrix10Hue = this.SD_Matrix10Hue.Valid(false);
            this.SD_Matrix11Hue = this.SD_Matrix11Hue.Valid(false);
            this.SD_Matrix12Hue = this.SD_Matrix12Hue.Valid(false);
            this.SD_Matrix13Hue = this.SD_Matrix13Hue.Valid(false);
            this.SD_Matrix14Hue = this.SD_Matrix14Hue.Valid(false);
            this.SD_Matrix15Hue = this.SD_Matrix15Hue.Valid(false);
            this.SD_Matrix16Hue = this.SD_Matrix16Hue.Valid(false);
            // Saturation entries 1 through 16 match the sixteen hue indices one for one. Adding a
            // new index means adding a line in both blocks.
            this.SD_Matrix1Saturation = this.SD_Matrix1Saturation.Valid(false);
            this.SD_Matrix2Saturation = this.SD_Matrix2Saturation.Valid(false);
            this.SD_Matrix3Saturation = this.SD_Matrix3Saturation.Valid(false);
            this.SD_Matrix4Saturation = this.SD_Matrix4Saturation.Valid(false);
            this.SD_Matrix5Saturation = this.SD_Matrix5Saturation.Valid(false);
            this.SD_Matrix6Saturation = this.SD_Matrix6Saturation.Valid(false);
            this.SD_Matrix7Saturation = this.SD_Matrix7Saturation.Valid(false);
            this.SD_Matrix8Saturation = this.SD_Matrix8Saturation.Valid(false);
            this.SD_Matrix9Saturation = this.SD_Matrix9Saturation.Valid(false);
            this.SD_Matrix10Saturation = this.SD_Matrix10Saturation.Valid(false);
            this.SD_Matrix11Saturation = this.SD_Matrix11Saturation.Valid(false);
            this.SD_Matrix12Saturation = this.SD_Matrix12Saturation.Valid(false);
            this.SD_Matrix13Saturation = this.SD_Matrix13Saturation.Valid(false);
            this.SD_Matrix14Saturation = this.SD_Matrix14Saturation.Valid(false);
            this.SD_Matrix15Saturation = this.SD_Matrix15Saturation.Valid(false);
            this.SD_Matrix16Saturation = this.SD_Matrix16Saturation.Valid(false);

            // Ｈステップ
            this.PhaseHStep = this.PhaseHStep.Valid(false);
            // Ｈコース
            this.PhaseHCoarse = this.PhaseHCoarse.Valid(false);
            // Ｈファイン
            this.PhaseHFine = this.PhaseHFine.Valid(false);

            // Ｓ／Ｃ
            this.PhaseSC = this.PhaseSC.Valid(false);

            // バーストフラグ
            this.PhaseBurstFlag = this.PhaseBurstFlag.Valid(false);

            // ４：３モニタ外部同期安定度マーカー
            this.MonitorOutput43MarkerOn = this.MonitorOutput43MarkerOn.Valid(false);

            // ４：３モニタ外部同期安定度マーカー変調つき
            this.MonitorOutput43ModOn = this.MonitorOutput43ModOn.Valid(false);

            // ４：３モニタ外部同期安定度マーカーゲートレベル
            this.MonitorOutputGateMarker = this.MonitorOutputGateMarker.Valid(false);

            // ４：３モニタ外部同期安定度変調レベル
            this.MonitorOutputModLevel = this.MonitorOutputModLevel.Valid(false);

			// 補間モード水平
            this.InterpolationH = this.InterpolationH.Valid(false);
			// 補間モード垂直
            this.InterpolationV = this.InterpolationV.Valid(false);
			// アスペクト
            this.AspectratioAspect = this.AspectratioAspect.Valid(false);
			// レターボックス高さ比
            this.AspectratioLetterBox = this.AspectratioLetterBox.Valid(false);
			// センターロック
            this.AspectratioCenterLock = this.AspectratioCenterLock.Valid(false);
			// クロップ位置
            this.AspectratioCropPosition = this.AspectratioCropPosition.Valid(false);

            // ＧＥＮ　ＬＯＣＫ　ＭＯＤＥ		現在動作中のゲンロックモード
            this.GenLockMode = this.GenLockMode.Valid(false);			

            // クロマＯＮ
            this.ChromaOn = this.ChromaOn.Valid(false);

            // バーキャラクターＯＮ
            this.BarsCharacterOn = this.BarsCharacterOn.Valid(false);

            // バーキャラクター
            CnaStringValue[] chars = this.BarsCharacter;
            // Count() here is the LINQ extension on the array, which is why System.Linq is
            // imported. It throws ArgumentNullException if BarsCharacter returns null, so the
            // property must hold an array at this point. An empty array skips the loop and is
            // still stored back below.
            for (int i = 0; i < chars.Count(); i++) {
                // The validity field is written on the element in the array obtained from the
                // property, instead of calling Valid(false) and assigning a result. For a
                // three-element array the loop runs with i = 0, 1, 2 and clears m_valid on each.
                chars[i].m_valid = false;
            }
            // Storing the array back goes through the BarsCharacter setter, the same property path
            // the other values use. If the getter hands out a separate array, this assignment is
            // what puts the cleared flags into the object.
            this.BarsCharacter = chars;
            //
            // マルチフォーマット関連
            //

            // マトリックスソース
            this.MatrixSelectSrc1 = this.MatrixSelectSrc1.Valid(false);
            // These are sources 2 to 4; with MatrixSelectSrc1 above, all four matrix select
            // sources are invalidated. The STAT, aspect and letter-box blocks below follow the
            // same 1 to 4 numbering.
            this.MatrixSelectSrc2 = this.MatrixSelectSrc2.Valid(false);
            this.MatrixSelectSrc3 = this.MatrixSelectSrc3.Valid(false);
            this.MatrixSelectSrc4 = this.MatrixSelectSrc4.Valid(false);

            // マトリックスＳＴＡＴ
            this.MatrixSelectStat1 = this.MatrixSelectStat1.Valid(false);
            // These are STAT entries 2 to 4, completing the set of four started with
            // MatrixSelectStat1.
            this.MatrixSelectStat2 = this.MatrixSelectStat2.Valid(false);
            this.MatrixSelectStat3 = this.MatrixSelectStat3.Valid(false);
            this.MatrixSelectStat4 = this.MatrixSelectStat4.Valid(false);

            // アスペクト
            this.MatrixSelectRet1Aspect = this.MatrixSelectRet1Aspect.Valid(false);
            // These lines cover the current aspect for returns 2 to 4, then the maximum aspect for
            // all four returns. Both the current and the maximum value of each return are marked,
            // so neither is left valid on its own.
            this.MatrixSelectRet2Aspect = this.MatrixSelectRet2Aspect.Valid(false);
            this.MatrixSelectRet3Aspect = this.MatrixSelectRet3Aspect.Valid(false);
            this.MatrixSelectRet4Aspect = this.MatrixSelectRet4Aspect.Valid(false);
            this.MatrixSelectRet1MaxAspect = this.MatrixSelectRet1MaxAspect.Valid(false);
            this.MatrixSelectRet2MaxAspect = this.MatrixSelectRet2MaxAspect.Valid(false);
            this.MatrixSelectRet3MaxAspect = this.MatrixSelectRet3MaxAspect.Valid(false);
            this.MatrixSelectRet4MaxAspect = this.MatrixSelectRet4MaxAspect.Valid(false);

            // レターボックス
            this.MatrixSelectRet1LetterBox = this.MatrixSelectRet1LetterBox.Valid(false);
            // Letter-box values follow the aspect pattern. The current value for returns 2 to 4
            // comes here, and the maximum value for returns 1 to 4 comes in the next four lines.
            this.MatrixSelectRet2LetterBox = this.MatrixSelectRet2LetterBox.Valid(false);
            this.MatrixSelectRet3LetterBox = this.MatrixSelectRet3LetterBox.Valid(false);
            this.MatrixSelectRet4LetterBox = this.MatrixSelectRet4LetterBox.Valid(false);
            this.MatrixSelectRet1MaxLetterBox = this.MatrixSelectRet1MaxLetterBox.Valid(false);
            this.MatrixSelectRet2MaxLetterBox = this.MatrixSelectRet2MaxLetterBox.Valid(false);
            this.MatrixSelectRet3MaxLetterBox = this.MatrixSelectRet3MaxLetterBox.Valid(false);
            this.MatrixSelectRet4MaxLetterBox = this.MatrixSelectRet4MaxLetterBox.Valid(false);

            //
            // システム設定
            //
            // マルチフォーマット対応モジュールのバージョンや有効フォーマットを格納
            this.MfVersion = this.MfVersion.Valid(false);

            // These are module names for the system, the camera transmit module and outputs 1 to
            // 16, eighteen entries in all. The enabled-format and current-format blocks below list
            // the same eighteen slots in the same order.
            this.MfSystemModuleName = this.MfSystemModuleName.Valid(false);
            this.MfCameraTransmitModuleName = this.MfCameraTransmitModuleName.Valid(false);
            this.MfOutput1ModuleName = this.MfOutput1ModuleName.Valid(false);
            this.MfOutput2ModuleName = this.MfOutput2ModuleName.Valid(false);
            this.MfOutput3ModuleName = this.MfOutput3ModuleName.Valid(false);
            this.MfOutput4ModuleName = this.MfOutput4ModuleName.Valid(false);
            this.MfOutput5ModuleName = this.MfOutput5ModuleName.Valid(false);
            this.MfOutput6ModuleName = this.MfOutput6ModuleName.Valid(false);
            this.MfOutput7ModuleName = this.MfOutput7ModuleName.Valid(false);
            this.MfOutput8ModuleName = this.MfOutput8ModuleName.Valid(false);
            this.MfOutput9ModuleName = this.MfOutput9ModuleName.Valid(false);
            this.MfOutput10ModuleName = this.MfOutput10ModuleName.Valid(false);
            this.MfOutput11ModuleName = this.MfOutput11ModuleName.Valid(false);
            this.MfOutput12ModuleName = this.MfOutput12ModuleName.Valid(false);
            this.MfOutput13ModuleName = this.MfOutput13ModuleName.Valid(false);
            this.MfOutput14ModuleName = this.MfOutput14ModuleName.Valid(false);
            this.MfOutput15ModuleName = this.MfOutput15ModuleName.Valid(false);
            this.MfOutput16ModuleName = this.MfOutput16ModuleName.Valid(false);

            // 対応フォーマット
            this.MfSystemEnableFormat = this.MfSystemEnableFormat.Valid(false);
            // These are enabled formats for the same eighteen slots; MfSystemEnableFormat on the
            // line above is the first of them.
            this.MfCameraTransmitEnableFormat = this.MfCameraTransmitEnableFormat.Valid(false);
            this.MfOutput1EnableFormat = this.MfOutput1EnableFormat.Valid(false);
            this.MfOutput2EnableFormat = this.MfOutput2EnableFormat.Valid(false);
            this.MfOutput3EnableFormat = this.MfOutput3EnableFormat.Valid(false);
            this.MfOutput4EnableFormat = this.MfOutput4EnableFormat.Valid(false);
            this.MfOutput5EnableFormat = this.MfOutput5EnableFormat.Valid(false);
            this.MfOutput6EnableFormat = this.MfOutput6EnableFormat.Valid(false);
            this.MfOutput7EnableFormat = this.MfOutput7EnableFormat.Valid(false);
            this.MfOutput8EnableFormat = this.MfOutput8EnableFormat.Valid(false);
            this.MfOutput9EnableFormat = this.MfOutput9EnableFormat.Valid(false);
            this.MfOutput10EnableFormat = this.MfOutput10EnableFormat.Valid(false);
            this.MfOutput11EnableFormat = this.MfOutput11EnableFormat.Valid(false);
            this.MfOutput12EnableFormat = this.MfOutput12EnableFormat.Valid(false);
            this.MfOutput13EnableFormat = this.MfOutput13EnableFormat.Valid(false);
            this.MfOutput14EnableFormat = this.MfOutput14EnableFormat.Valid(false);
            this.MfOutput15EnableFormat = this.MfOutput15EnableFormat.Valid(false);
            this.MfOutput16EnableFormat = this.MfOutput16EnableFormat.Valid(false);

            // 現在のフォーマット
            this.MfSystemCurrentFormat = this.MfSystemCurrentFormat.Valid(false);
            // These are current formats for the same eighteen slots. After this block, the name,
            // enabled format and current format of every module slot are all marked invalid,
            // together with MfVersion.
            this.MfCameraTransmitCurrentFormat = this.MfCameraTransmitCurrentFormat.Valid(false);
            this.MfOutput1CurrentFormat = this.MfOutput1CurrentFormat.Valid(false);
            this.MfOutput2CurrentFormat = this.MfOutput2CurrentFormat.Valid(false);
            this.MfOutput3CurrentFormat = this.MfOutput3CurrentFormat.Valid(false);
            this.MfOutput4CurrentFormat = this.MfOutput4CurrentFormat.Valid(false);
            this.MfOutput5CurrentFormat = this.MfOutput5CurrentFormat.Valid(false);
            this.MfOutput6CurrentFormat = this.MfOutput6CurrentFormat.Valid(false);
            this.MfOutput7CurrentFormat = this.MfOutput7CurrentFormat.Valid(false);
            this.MfOutput8CurrentFormat = this.MfOutput8CurrentFormat.Valid(false);
            this.MfOutput9CurrentFormat = this.MfOutput9CurrentFormat.Valid(false);
            this.MfOutput10CurrentFormat = this.MfOutput10CurrentFormat.Valid(false);
            this.MfOutput11CurrentFormat = this.MfOutput11CurrentFormat.Valid(false);
            this.MfOutput12CurrentFormat = this.MfOutput12CurrentFormat.Valid(false);
            this.MfOutput13CurrentFormat = this.MfOutput13CurrentFormat.Valid(false);
            this.MfOutput14CurrentFormat = this.MfOutput14CurrentFormat.Valid(false);
            this.MfOutput15CurrentFormat = this.MfOutput15CurrentFormat.Valid(false);
            this.MfOutput16CurrentFormat = this.MfOutput16CurrentFormat.Valid(false);

            // This runs last, after every CCU value above has been marked. It is passed false
            // unconditionally because this point is only reached when on_off was false. Whatever
            // InvalidateCamPwOff resets for the camera-power-off case is therefore also reset on
            // this path.
            InvalidateCamPwOff(false); 
        }
    }
}
