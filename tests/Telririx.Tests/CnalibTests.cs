/*
 * Exercises the Cnalib camera-control library through a CameraSystem harness that is built and
 * disposed around every test, so each test starts with fresh cameras and ends with the library's
 * thread stopped. Most tests select a camera with Select, send commands through system.Cna, and
 * then read the per-camera CnaValue that the harness indexer returns, checking both the value and
 * its m_valid flag. A second, unselected camera is often checked as well, to show that a command
 * reached only the selected one. The paint commands share one data-driven theory, fed by
 * PaintGroups, which pairs each send delegate with a reader for the value it changes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Telririx.Common.CnaClassLibrary;
using Xunit;

namespace Telririx.Tests
{
    public class CnalibTests
    {
        /// <summary>
        /// Short aliases for the three modifiers. In the paint theory, ABS sets the value, REL adds
        /// the step to it, and CLEAR restores the value read right after selection. On switches,
        /// REL toggles the flag instead.
        /// </summary>
        private const CommandModifier REL = CommandModifier.CM_REL;
        private const CommandModifier ABS = CommandModifier.CM_ABS;
        private const CommandModifier CLEAR = CommandModifier.CM_CLEAR;

        [Fact]
        public void StartAnnouncesCamerasAndStopEndsTheThreads()
        {
            // Declared outside the using block so that Join can be checked after Dispose has run.
            Thread manage;
            using (var system = new CameraSystem())
            {
                // Camera numbers run from 1 to CameraSystem.Cameras. Every one of them must be
                // connected and powered on as soon as the harness starts.
                for (int cam = 1; cam <= CameraSystem.Cameras; cam++)
                {
                    Assert.True(system[cam].Connect);
                    Assert.True(system[cam].CameraPower.m_valid);
                    Assert.Equal(CameraPowerStatus.CAMPW_ON, system[cam].CameraPower.m_value);
                }
                // The indexer accepts the number one past the last camera and reports it as not
                // connected.
                Assert.False(system[CameraSystem.Cameras + 1].Connect);
                // Reads the private field t_manage_s700p_task through reflection. Renaming or
                // removing that field makes this line throw and fails the test.
                manage = (Thread)typeof(Cnalib).GetField("t_manage_s700p_task", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(system.Cna);
                Assert.True(manage.IsAlive);
            }
            // Join returns false if the thread is still running after 2000 ms, so disposing the
            // harness must stop the thread within that time.
            Assert.True(manage.Join(2000));
        }

        [Fact]
        public void SelectingACameraBringsItsValues()
        {
            using (var system = new CameraSystem())
            {
                // Select returns the CnaValue of camera 2, already filled with the values read
                // when the camera was selected.
                CnaValue v = system.Select(2);

                Assert.True(system.Cna.CameraNo.m_valid);
                Assert.Equal(2, system.Cna.CameraNo.m_value);
                Assert.True(v.PanelActive);
                Assert.True(v.BlackR.m_valid);
                Assert.True(v.DetailOn.m_value);
                Assert.Equal(2, v.CcuCameraNo.m_value);
                Assert.Equal(CHU_BloadCastFormatType.BCF_1080_59I, v.BroadcastFormat);
                // Camera 3 was never selected, so none of its values has been fetched and BlackR
                // is still marked invalid.
                Assert.False(system[3].BlackR.m_valid);
            }
        }

        [Fact]
        public void SelectingAnAbsentCameraFails()
        {
            using (var system = new CameraSystem())
            {
                // Asks for a camera past the last one. The call must return false and must not
                // mark CameraNo valid.
                Assert.False(system.Cna.SendCamselComAndWait(CameraSystem.Cameras + 1));
                Assert.False(system.Cna.CameraNo.m_valid);
            }
        }

        [Fact]
        public void CamselZeroDeselectsWithoutSending()
        {
            using (var system = new CameraSystem())
            {
                system.Select(1);

                // Camsel 0 returns true and deselects, leaving CameraNo at 0.
                Assert.True(system.Cna.SendCamselCom(0));

                Assert.Equal(0, system.Cna.CameraNo.m_value);
                // With no camera selected, a paint send returns false, and the previously selected
                // camera's BlackR stays at 0.
                Assert.False(system.Cna.SendBlackRCom(false, ABS, 5));
                Assert.Equal(0, system[1].BlackR.m_value);

                system.Select(1);
                // A negative number is not checked for its return value, but it must also leave
                // CameraNo at 0.
                system.Cna.SendCamselComAndWait(-1);
                Assert.Equal(0, system.Cna.CameraNo.m_value);
            }
        }

        [Fact]
        public void ActiveCallAndPreviewReachTheSelectedCamera()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);
                // Must be set before the active-off call below. Without it an off request is not
                // applied, as the next test shows.
                system.Cna.SendActiveOff = true;

                // Turning active off clears both PanelActive and IrisMbActive, and turning it on
                // sets both again.
                Assert.True(system.Cna.SendActiveCom(false));
                Assert.False(v.PanelActive);
                Assert.False(v.IrisMbActive);
                Assert.True(system.Cna.SendActiveCom(true));
                Assert.True(v.PanelActive);
                Assert.True(v.IrisMbActive);

                Assert.True(system.Cna.SendCallCom(true));
                Assert.True(v.Call);

                // Unlike the paint sends, this one takes no all-cameras flag as its first
                // argument. It must set both PreviewOn and PreviewLedOn on camera 1 only.
                Assert.True(system.Cna.SendPreviewOnCom(ABS, true, null));
                Assert.True(v.PreviewOn.m_value);
                Assert.True(v.PreviewLedOn.m_value);
                Assert.False(system[2].PreviewOn.m_valid);
            }
        }

        [Fact]
        public void PanelActiveOffIsNotSentUnlessSendActiveOff()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);

                // While SendActiveOff is false the call still returns true, but PanelActive stays
                // on.
                Assert.True(system.Cna.SendPanelActiveCom(false));
                Assert.True(v.PanelActive);

                system.Cna.SendActiveOff = true;
                Assert.True(system.Cna.SendPanelActiveCom(false));
                Assert.False(v.PanelActive);
            }
        }

        /// <summary>
        /// Each row holds a name, a send delegate and a reader. The false first argument of each
        /// send is the all-cameras flag, the position where AllOnSendsToEveryConnectedCamera passes
        /// system.Cna.AllOn. Some overloads take a trailing null.
        /// </summary>
        public static IEnumerable<object[]> PaintGroups()
        {
            yield return Group("black", (c, m, d) => c.SendBlackRCom(false, m, d), v => v.BlackR);
            yield return Group("white", (c, m, d) => c.SendWhiteGCom(false, m, d, null), v => v.WhiteG);
            yield return Group("flare", (c, m, d) => c.SendFlareMasterCom(false, m, d, null), v => v.FlareMaster);
            yield return Group("detail", (c, m, d) => c.SendDetailLevelCom(false, m, d, null), v => v.DetailLevel);
            yield return Group("SD detail", (c, m, d) => c.SendSDDetailCrispeningCom(false, m, d, null), v => v.SD_DetailCrispening);
            yield return Group("skin detail", (c, m, d) => c.SendSkindetail1PhaseCom(false, m, d), v => v.Skindetail1Phase);
            yield return Group("gamma", (c, m, d) => c.SendGammaMasterCom(false, m, d), v => v.GammaMaster);
            yield return Group("black gamma", (c, m, d) => c.SendBlackgammaBCom(false, m, d), v => v.BlackgammaB);
            yield return Group("knee", (c, m, d) => c.SendKneeslopeRCom(false, m, d, null), v => v.KneeslopeR);
            yield return Group("matrix", (c, m, d) => c.SendMatrixGRCom(false, m, d, null), v => v.MatrixGR);
            yield return Group("saturation", (c, m, d) => c.SendChuSaturationCom(false, m, d), v => v.SaturationChuSat);
            yield return Group("gain", (c, m, d) => c.SendGainMasterDbCom(false, m, d), v => v.GainMasterDb);
            yield return Group("iris", (c, m, d) => c.SendIrisCom(false, m, d, null), v => v.Iris);
        }

        /// <summary>
        /// Packs one theory row. The array order must match the parameters of
        /// PaintValueTakesRelativeAbsoluteAndClear.
        /// </summary>
        private static object[] Group(string name, Func<Cnalib, CommandModifier, short, bool> send, Func<CnaValue, CnaShortValue> read)
        {
            return new object[] { name, send, read };
        }

        [Theory]
        [MemberData(nameof(PaintGroups))]
        public void PaintValueTakesRelativeAbsoluteAndClear(string group, Func<Cnalib, CommandModifier, short, bool> send, Func<CnaValue, CnaShortValue> read)
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);
                // Captured before any change so the CLEAR step can be checked against it.
                short start = read(v).m_value;

                Assert.True(send(system.Cna, ABS, 40));
                Assert.Equal(40, read(v).m_value);
                // A REL step of -3 applied to 40 gives 37.
                Assert.True(send(system.Cna, REL, -3));
                Assert.Equal(37, read(v).m_value);
                // CLEAR ignores its 0 argument and must bring back the starting value, which is
                // not necessarily zero.
                Assert.True(send(system.Cna, CLEAR, 0));
                Assert.Equal(start, read(v).m_value);
                // The group name is the failure message, so a failing row is easy to identify.
                // Camera 2 must stay invalid in every group.
                Assert.False(read(system[2]).m_valid, group);
            }
        }

        [Fact]
        public void FilterAndMasterGainStepsStayInAByte()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);

                Assert.True(system.Cna.SendFilterNdCom(false, ABS, 3, null));
                Assert.Equal(3, v.FilterND.m_value);
                // A REL step of 255 must leave GainMaster reading 255, the largest value a byte
                // holds.
                Assert.True(system.Cna.SendGainMasterCom(false, REL, 255, null));
                Assert.Equal(255, v.GainMaster.m_value);
                // REL on a switch toggles it, and here the result must be on.
                Assert.True(system.Cna.SendFilter5600kOnCom(false, REL, false));
                Assert.True(v.Filter5600KOn.m_value);
            }
        }

        [Fact]
        public void StepButtonsStepOnceWithinTheDisplayedRange()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);

                // Here 0x80 and 0x40 behave as step-up and step-down buttons, not as absolute
                // values. The first 0x80 gives 1. Thirty more presses would give 31, but the value
                // stops at 0x16 (22). One 0x40 press then gives 0x15.
                Assert.True(system.Cna.SendGainMasterCom(false, ABS, 0x80));
                Assert.Equal(1, v.GainMaster.m_value);
                for (int i = 0; i < 30; i++)
                {
                    system.Cna.SendGainMasterCom(false, ABS, 0x80);
                }
                Assert.Equal(0x16, v.GainMaster.m_value);
                Assert.True(system.Cna.SendGainMasterCom(false, ABS, 0x40));
                Assert.Equal(0x15, v.GainMaster.m_value);
                // The same step-down value sent to shutter select must leave Shutter at 0.
                Assert.True(system.Cna.SendShutterSelectCom(false, ABS, 0x40, null));
                Assert.Equal(0, v.Shutter.m_value);
            }
        }

        [Fact]
        public void SkinAndMatrixGatesAreValidAfterSelectAndSwitch()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);
                // Both gates must be valid immediately after selection, with no extra request.
                Assert.True(v.Skindetail1GateChOn.m_valid);
                Assert.True(v.MatrixGateOn.m_valid);

                Assert.True(system.Cna.SendSkindetail1GateChOnCom(false, true));
                Assert.True(v.Skindetail1GateChOn.m_value);
                // Turning on the skin-detail gate does not turn on the matrix gate.
                Assert.False(v.MatrixGateOn.m_value);
                Assert.True(system.Cna.SendMatrixGateOnCom(false, true, 3));
                Assert.True(v.MatrixGateOn.m_value);

                // Marks CcuSkinGateOn invalid. A CI_ALL_SIGMA scan must still return true and
                // leave Skindetail1GateChOn valid.
                v.CcuSkinGateOn = v.CcuSkinGateOn.Valid(false);
                int scanNo = 0;
                Assert.True(system.Cna.CameraScan(ref scanNo, new[] { CommandId.CI_ALL_SIGMA }, null, false));
                Assert.True(v.Skindetail1GateChOn.m_valid);
            }
        }

        [Fact]
        public void MatrixHueAndSaturationFollowThePhaseAndAllClear()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);

                // Phase 3 selects the matrix pair that the hue and saturation sends write to. The
                // asserts below show that it lands in Matrix4Hue and Matrix4Saturation, while
                // Matrix3Hue stays 0.
                Assert.True(system.Cna.SendMatrixPhaseCom(false, ABS, 3));
                Assert.Equal(3, system.Cna.MatrixPhase);
                Assert.True(system.Cna.SendMatrixHueCom(false, ABS, system.Cna.MatrixPhase, 12, null));
                // A REL step of -4 reads back as -4, so the saturation must start at 0.
                Assert.True(system.Cna.SendMatrixSaturationCom(false, REL, system.Cna.MatrixPhase, -4, null));
                Assert.Equal(12, v.Matrix4Hue.m_value);
                Assert.Equal(-4, v.Matrix4Saturation.m_value);
                Assert.Equal(0, v.Matrix3Hue.m_value);

                Assert.True(system.Cna.SendMatrixRBCom(false, ABS, 9, null));
                // All-clear zeroes the phase hue and MatrixRB alike.
                Assert.True(system.Cna.SendMatrixAllClearCom(false));
                Assert.Equal(0, v.Matrix4Hue.m_value);
                Assert.Equal(0, v.MatrixRB.m_value);
            }
        }

        [Fact]
        public void ShutterModesGoOutAsOnePackedCommand()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);

                // Turning ECS on sets the packed mode to ECS and sets ShutterEcsMode.
                Assert.True(system.Cna.SendShutterEcsOnCom(false, true));
                Assert.Equal(ShutterModeType.ECS, v.ShutterMode);
                Assert.True(v.ShutterEcsMode.m_value);

                // Called with no value, SendShutterOnCom steps through the modes: from ECS to
                // SHUTTER (ECS off, SS mode on), then from SHUTTER to OFF.
                Assert.True(system.Cna.SendShutterOnCom(false));
                Assert.Equal(ShutterModeType.SHUTTER, v.ShutterMode);
                Assert.False(v.ShutterEcsOn.m_value);
                Assert.True(v.ShutterSSMode.m_value);

                Assert.True(system.Cna.SendShutterOnCom(false));
                Assert.Equal(ShutterModeType.OFF, v.ShutterMode);
            }
        }

        [Fact]
        public void ShutterSendsRefuseAnUnknownCameraOrUnknownValues()
        {
            using (var system = new CameraSystem())
            {
                // No camera has been selected yet, so the send must fail.
                Assert.False(system.Cna.SendShutterOnCom(false, true));

                // Sets CameraNo directly to a number that is not one of the harness cameras.
                system.Cna.CameraNo = new CnaIntValue { m_valid = true, m_value = 97 };
                Assert.False(system.Cna.SendShutterSlsOnCom(false, true));

                // Camera 1 is set valid without Select, so its shutter values were never fetched.
                // Every shutter send must then fail, and ShutterOn must stay invalid.
                system.Cna.CameraNo = new CnaIntValue { m_valid = true, m_value = 1 };
                Assert.False(system.Cna.SendShutterEcsOnCom(false, true));
                Assert.False(system.Cna.SendShutterModeCom(false, ShutterModeType.SHUTTER));
                Assert.False(system[1].ShutterOn.m_valid);
            }
        }

        [Fact]
        public void AllOnSendsToEveryConnectedCamera()
        {
            using (var system = new CameraSystem())
            {
                system.Select(1);
                system.Cna.AllOn = true;

                // With AllOn passed as the first argument, FlareR 7 must reach every camera from 1
                // to Cameras, not only the selected one.
                Assert.True(system.Cna.SendFlareRCom(system.Cna.AllOn, ABS, 7, null));

                for (int cam = 1; cam <= CameraSystem.Cameras; cam++)
                {
                    Assert.Equal(7, system[cam].FlareR.m_value);
                }
            }
        }

        [Fact]
        public void ModeSwitchesToggleAndBarsClose()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);

                // REL toggles: the first call turns ModeBarsOn on and the second turns it off.
                Assert.True(system.Cna.SendModeBarsOnCom(false, REL, false));
                Assert.True(v.ModeBarsOn.m_value);
                Assert.True(system.Cna.SendModeBarsOnCom(false, REL, false));
                Assert.False(v.ModeBarsOn.m_value);
                // ABS sets the switch to the given state regardless of its current state.
                Assert.True(system.Cna.SendModeCloseOnCom(false, ABS, true));
                Assert.True(v.ModeCloseOn.m_value);
                Assert.True(system.Cna.SendModeTest2OnCom(false, ABS, true));
                Assert.True(v.ModeTest2On.m_value);
            }
        }

        [Fact]
        public void CharacterTurnsOnAndPagesToTheLast()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);

                // The page is set to 0 before the character display is turned on.
                Assert.True(system.Cna.SendCharacterDisplayPageCom(false, ABS, 0, null, false));
                Assert.True(system.Cna.SendCharacterOnCom(ABS, true, null));
                Assert.True(v.CharacterOn.m_value);

                // Five ABS requests for page 128 must settle on MaxCharacterDisplayPage, not on
                // 128.
                for (int i = 0; i < 5; i++)
                {
                    system.Cna.SendCharacterDisplayPageCom(false, ABS, 128, null, false);
                }
                Assert.Equal(v.MaxCharacterDisplayPage.m_value, v.CharacterDisplayPage.m_value);
            }
        }

        [Fact]
        public void AutoSetupWaitsThenReportsRunningAndItsEnd()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);
                var seen = new List<AutoSetupStatus>();
                // Records each WhiteAWB value reported through PropertyChanged, so the whole
                // sequence is checked, not just the final state.
                v.PropertyChanged += (s, e) => { if (e.PropertyName == "WhiteAWB") seen.Add(v.WhiteAWB.m_value); };

                // START followed by EXECUTE must report STANDBY, then EXECUTE, then OK, in that
                // order.
                Assert.True(system.Cna.SendWhiteAWBCom(false, AutoSetupStatus.AUTO_START, null));
                Assert.True(system.Cna.SendWhiteAWBCom(false, AutoSetupStatus.AUTO_EXECUTE, null));

                Assert.Equal(new[] { AutoSetupStatus.AUTO_STANDBY, AutoSetupStatus.AUTO_EXECUTE, AutoSetupStatus.AUTO_OK }, seen.ToArray());
                // A BREAK sent after START must leave BlackABB at AUTO_BREAK.
                Assert.True(system.Cna.SendBlackABBCom(false, AutoSetupStatus.AUTO_START, null));
                Assert.True(system.Cna.SendBlackABBCom(false, AutoSetupStatus.AUTO_BREAK, null));
                Assert.Equal(AutoSetupStatus.AUTO_BREAK, v.BlackABB.m_value);
            }
        }

        [Fact]
        public void SceneStoreRecallAndCancel()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);
                // BlackR 20 is stored in scene 5 and then changed to -8. Recall must restore 20
                // and record 5. Cancel must bring back -8 and reset the recalled number to 0.
                system.Cna.SendBlackRCom(false, ABS, 20);
                Assert.True(system.Cna.SendSceneStoreCom(false, 5));
                system.Cna.SendBlackRCom(false, ABS, -8);

                Assert.True(system.Cna.SendSceneRecallCom(false, 5));
                Assert.Equal(20, v.BlackR.m_value);
                Assert.Equal(5, v.ScenefileRecalledNo.m_value);

                Assert.True(system.Cna.SendSceneRecallCancelCom(false));
                Assert.Equal(-8, v.BlackR.m_value);
                Assert.Equal(0, v.ScenefileRecalledNo.m_value);
            }
        }

        [Fact]
        public void StandardRecallMarksNowRecallThenResetsPaint()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);
                system.Cna.SendGammaRCom(false, ABS, 11);
                bool marked = false;
                // Listens for StandardfileNowRecall turning true, because the test checks that the
                // flag was raised during the recall, not what it holds afterwards.
                v.PropertyChanged += (s, e) => { if (e.PropertyName == "StandardfileNowRecall" && v.StandardfileNowRecall.m_value) marked = true; };

                // Recalling standard file 1 must zero GammaR, which was set to 11, and record 1 as
                // the recalled number.
                Assert.True(system.Cna.SendStandardRecallCom(false, 1));

                Assert.True(marked);
                Assert.Equal(0, v.GammaR.m_value);
                Assert.Equal(1, v.StandardfileRecalledNo.m_value);
            }
        }

        [Fact]
        public void StandardRecallIsNotReportedAgainByScanOrSelect()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);
                int recalls = 0;
                // Counts only the events that report recalled number 1.
                v.PropertyChanged += (s, e) => { if (e.PropertyName == "StandardfileRecalledNo" && v.StandardfileRecalledNo.m_value == 1) recalls++; };

                Assert.True(system.Cna.SendStandardRecallCom(false, 1));
                // Invalidates NowRecall, then rescans the standard mode type and selects the
                // camera again. Neither step may raise another recall event with number 1. The
                // count rises only when a new recall is sent.
                v.StandardfileNowRecall = v.StandardfileNowRecall.Valid(false);
                int scanNo = 0;
                Assert.True(system.Cna.CameraScan(ref scanNo, new[] { CommandId.RCP_CMD_URC_MODE_TYPE_STANDARD }, null, false));
                system.Select(1);

                Assert.True(v.StandardfileNowRecall.m_valid);
                Assert.Equal(1, recalls);
                Assert.True(system.Cna.SendStandardRecallCom(false, 1));
                Assert.Equal(2, recalls);
            }
        }

        [Fact]
        public void CameraPowerToggleWaitsForTheNewState()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);
                // Requests the CHU camera number first, so the test can check that it becomes
                // invalid at power off.
                system.Cna.SendChuCameraNumberReqCom(false, null);
                Assert.True(v.ChuCameraNo.m_valid);

                // Toggles the camera power and returns once the new state is reported. Power off
                // must invalidate ChuCameraNo and GammaOn. Power on again must make the flare,
                // gamma, knee and adaptive-matrix switches valid.
                Assert.True(system.Cna.SendCamPwCtrlComAndWait());

                Assert.Equal(CameraPowerStatus.CAMPW_OFF, v.CameraPower.m_value);
                Assert.False(v.ChuCameraNo.m_valid);
                Assert.False(v.GammaOn.m_valid);
                Assert.True(system.Cna.SendCamPwCtrlComAndWait());
                Assert.Equal(CameraPowerStatus.CAMPW_ON, v.CameraPower.m_value);
                Assert.True(v.FlareOn.m_valid && v.GammaOn.m_valid && v.KneeOn.m_valid && v.MatrixAdaptiveMatrixOn.m_valid);

                // After ChuSaturationEnable is marked invalid, a CMD_CHU scan must make it valid
                // again.
                v.ChuSaturationEnable = v.ChuSaturationEnable.Valid(false);
                int scanNo = 0;
                system.Cna.CameraScan(ref scanNo, new[] { CommandId.CMD_CHU }, null, false);
                Assert.True(v.ChuSaturationEnable.m_valid);
            }
        }

        [Fact]
        public void TallyReachesTheCamera()
        {
            using (var system = new CameraSystem())
            {
                // The three flags are red, green and yellow, as the asserts show: true, false,
                // true. Camera 1 must be unaffected.
                system.Tally(2, true, false, true);

                Assert.True(system[2].TallyR);
                Assert.False(system[2].TallyG);
                Assert.True(system[2].TallyY);
                Assert.False(system[1].TallyR);
            }
        }

        [Fact]
        public void CameraScanRequestsEachCommandThenEndsTheRound()
        {
            using (var system = new CameraSystem())
            {
                system.Select(1);
                CnaValue v = system[1];
                // After deselecting and invalidating the three values, each CameraScan call
                // handles one command. Each call advances scanNo and returns true only on the call
                // that ends the round. Here that gives false, false, true and a final scanNo of 3.
                var commands = new[] { CommandId.RCP_CMD_BRIDGE_UNIT_CAMERA_NO_SELECT, CommandId.CI_RET_MATRIX_2_SATURATION, CommandId.AST_REC };
                system.Cna.SendCamselCom(0);
                v.CcuCameraNo = v.CcuCameraNo.Valid(false);
                v.Matrix2Saturation = v.Matrix2Saturation.Valid(false);
                v.BlackABB = v.BlackABB.Valid(false);

                int scanNo = 0;
                Assert.False(system.Cna.CameraScan(ref scanNo, commands, null, true));
                Assert.False(system.Cna.CameraScan(ref scanNo, commands, null, true));
                Assert.True(system.Cna.CameraScan(ref scanNo, commands, null, true));

                Assert.Equal(3, scanNo);
                Assert.True(v.CcuCameraNo.m_valid);
                Assert.True(v.Matrix2Saturation.m_valid);
                Assert.True(v.BlackABB.m_valid);
            }
        }

        [Fact]
        public void ADroppedCameraHasItsValuesMarkedInvalid()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(3);

                // After camera 3 is dropped it must report not connected, its CameraPower must be
                // invalid, and selecting it again must fail.
                system.Disconnect(3);

                Assert.False(v.Connect);
                Assert.False(v.CameraPower.m_valid);
                Assert.False(system.Cna.SendCamselComAndWait(3));
            }
        }
    }
}
