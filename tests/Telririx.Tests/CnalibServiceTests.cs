/*
 * Each test opens its own CameraSystem in a using block, so Cnalib is started and stopped per test
 * and no state carries over. Transfers and bars text finish asynchronously and are polled with
 * CameraSystem.WaitFor. Panel, camera-list, multi-format and return requests are asserted as soon
 * as the call returns.
 */
using System.Linq;
using Telririx.Common.CnaClassLibrary;
using Xunit;

namespace Telririx.Tests
{
    /// <summary>
    /// The library's jobs that the program's screens do not use: file transfer, bars
    /// characters, capture, panel and system requests, multi-format and return status.
    /// </summary>
    public class CnalibServiceTests
    {
        /// <summary>
        /// Polls CheckFileTrans for the transfer at index until it reports either given status; the
        /// assignment inside the lambda carries that last status out. Any other status, FTS_IDLE
        /// included, keeps polling until WaitFor times out.
        /// </summary>
        private static Cnalib.FileTransStatus WaitForEnd(Cnalib cna, int index, Cnalib.FileTransStatus success, Cnalib.FileTransStatus failure)
        {
            Cnalib.FileTransStatus status = Cnalib.FileTransStatus.FTS_IDLE;
            CameraSystem.WaitFor(() => (status = cna.CheckFileTrans(index)) == success || status == failure);
            return status;
        }

        [Fact]
        public void FileSentToACameraComesBackOnReceive()
        {
            using (var system = new CameraSystem())
            {
                system.Select(1);
                // The byte sum is passed as the checksum argument. The other transfer test passes
                // 0 for bytes 1, 2, 3, whose sum is 6, and expects that send to fail.
                byte[] data = Enumerable.Range(0, 1000).Select(i => (byte)(i * 7)).ToArray();
                uint sum = (uint)data.Sum(b => b);

                // The send and the receive below share the leading arguments 1 and 3, and the
                // receive must return exactly these 1000 bytes.
                int send = system.Cna.RequestFileSend(1, 3, 0, 0, (uint)data.Length, sum, 0, data, false);
                Assert.Equal(Cnalib.FileTransStatus.FTS_SUCCEEDED_SEND,
                    WaitForEnd(system.Cna, send, Cnalib.FileTransStatus.FTS_SUCCEEDED_SEND, Cnalib.FileTransStatus.FTS_FAILED_SEND));
                // A finished send reports 100 percent, and each transfer index is released once
                // its result has been read.
                Assert.Equal(100, system.Cna.GetFtPercentage(send));
                Assert.True(system.Cna.ReleaseFileTrans(send));

                int receive = system.Cna.RequestFileReceive(1, 3, 0, 0, 0, 0, 0, null, false);
                Assert.Equal(Cnalib.FileTransStatus.FTS_RECEIVED,
                    WaitForEnd(system.Cna, receive, Cnalib.FileTransStatus.FTS_RECEIVED, Cnalib.FileTransStatus.FTS_FAILED_RECEIVE));
                var buf = new byte[system.Cna.GetFtDataSize(receive)];
                Assert.True(system.Cna.GetFtReceiveData(receive, buf));
                Assert.Equal(data, buf);
                Assert.True(system.Cna.ReleaseFileTrans(receive));
            }
        }

        [Fact]
        public void TransfersOfAnUnknownFileOrAWrongSumFail()
        {
            using (var system = new CameraSystem())
            {
                // Same call shape as the working receive, but with 99 in place of 3; it must end
                // FTS_FAILED_RECEIVE.
                int receive = system.Cna.RequestFileReceive(1, 99, 0, 0, 0, 0, 0, null, false);
                Assert.Equal(Cnalib.FileTransStatus.FTS_FAILED_RECEIVE,
                    WaitForEnd(system.Cna, receive, Cnalib.FileTransStatus.FTS_RECEIVED, Cnalib.FileTransStatus.FTS_FAILED_RECEIVE));

                int send = system.Cna.RequestFileSend(1, 4, 0, 0, 3, 0, 0, new byte[] { 1, 2, 3 }, false);
                Assert.Equal(Cnalib.FileTransStatus.FTS_FAILED_SEND,
                    WaitForEnd(system.Cna, send, Cnalib.FileTransStatus.FTS_SUCCEEDED_SEND, Cnalib.FileTransStatus.FTS_FAILED_SEND));
                // Failed transfers are released too, and CheckFileTrans on a released index reads
                // FTS_IDLE.
                system.Cna.ReleaseFileTrans(send);
                system.Cna.ReleaseFileTrans(receive);
                Assert.Equal(Cnalib.FileTransStatus.FTS_IDLE, system.Cna.CheckFileTrans(send));
            }
        }

        [Fact]
        public void BarsCharactersSentComeBackInTheCameraValues()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(2);

                // The null at index 1 sends nothing there, so BarsCharacter[1] stays invalid while
                // entries 0 and 2 arrive.
                Assert.True(system.Cna.SendBarsCharacters(new[] { "CAMERA 2", null, "STUDIO A" }));

                CameraSystem.WaitFor(() => v.BarsCharacter[2].m_valid);
                Assert.Equal("CAMERA 2", v.BarsCharacter[0].m_value);
                Assert.Equal("STUDIO A", v.BarsCharacter[2].m_value);
                Assert.False(v.BarsCharacter[1].m_valid);
                string text = null;
                // GetTextData returns the text length, 8 for "STUDIO A", and takes 3 for the entry
                // at index 2 of BarsCharacter, so its numbering starts at 1.
                Assert.Equal(8, system.Cna.GetTextData(KindOfCharcterPattern.CP_KIND_CCU_CBARS, 3, ref text));
                Assert.Equal("STUDIO A", text);
            }
        }

        [Fact]
        public void BarsCharactersNeedASelectedCamera()
        {
            using (var system = new CameraSystem())
            {
                Assert.False(system.Cna.SendBarsCharacters(new[] { "X" }));
            }
        }

        [Fact]
        public void CaptureKeepsEachAppliedCommandUntilUnset()
        {
            using (var system = new CameraSystem())
            {
                system.Select(1);
                // Capture is switched on before the sends; a command sent after UnsetCaptCallback
                // cannot be read back.
                system.Cna.SetCaptCallback();

                system.Cna.SendBlackRCom(false, CommandModifier.CM_ABS, 0x0123);
                system.Cna.SendModeBarsOnCom(false, CommandModifier.CM_ABS, true);

                byte d0 = 0, d1 = 0;
                // The value 0x0123 comes back split, with the high byte 0x01 in d0 and the low
                // byte 0x23 in d1. The bool bars-on command reads back as 1 in d0.
                Assert.True(system.Cna.GetCaptData(0x23, (byte)CommandId.BLACK_RCOM, ref d0, ref d1));
                Assert.Equal(0x01, d0);
                Assert.Equal(0x23, d1);
                Assert.True(system.Cna.GetCaptData(0x21, unchecked((byte)CommandId.CI_MODE_BARS_ON), ref d0, ref d1));
                Assert.Equal(1, d0);

                system.Cna.UnsetCaptCallback();
                system.Cna.SendBlackGCom(false, CommandModifier.CM_ABS, 5);
                Assert.False(system.Cna.GetCaptData(0x23, (byte)CommandId.BLACK_GCOM, ref d0, ref d1));
            }
        }

        [Fact]
        public void PanelAssignChangesAndResetsToTheBackup()
        {
            using (var system = new CameraSystem())
            {
                Assert.True(system.Cna.SendPanelListRequestCom());
                Assert.True(system.Cna.RcpaEnablePanel.m_value[2]);
                Assert.False(system.Cna.RcpaEnablePanel.m_value[CameraSystem.Cameras + 1]);

                // The backup for panel 2 is 4 and the live assignment is changed to 3. The group
                // reset restores 4, and panel 13 is refused.
                Assert.True(system.Cna.SetPanelAssignBackupTable(2, 4));
                Assert.True(system.Cna.SendPanelAssignChangeCom(2, 3));
                Assert.True(system.Cna.RcpaAssign.m_valid);
                Assert.Equal(3, system.Cna.RcpaAssign.m_value[2]);

                Assert.True(system.Cna.SendPanelGroupAssignResetCom(2));
                Assert.Equal(4, system.Cna.RcpaAssign.m_value[2]);
                Assert.False(system.Cna.SendPanelAssignChangeCom(13, 1));
            }
        }

        [Fact]
        public void SystemCameraListTellsWhichCamerasAreThere()
        {
            using (var system = new CameraSystem())
            {
                // After the request, slot 4 is enabled and slot 5 is not. InvalidateRcpaValues
                // clears both the valid flag and the entries, so slot 1 reads false again.
                Assert.True(system.Cna.SendSyscamListRequestCom());

                Assert.True(system.Cna.RcpaEnableCamera.m_valid);
                Assert.True(system.Cna.RcpaEnableCamera.m_value[CameraSystem.Cameras]);
                Assert.False(system.Cna.RcpaEnableCamera.m_value[CameraSystem.Cameras + 1]);

                system.Cna.InvalidateRcpaValues();
                Assert.False(system.Cna.RcpaEnableCamera.m_valid);
                Assert.False(system.Cna.RcpaEnableCamera.m_value[1]);
            }
        }

        [Fact]
        public void MultiFormatStatusFillsTheCurrentFormat()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);

                // Selecting a camera already fills its multi-format status. Selecting item 2 then
                // updates m_num and m_name of the current format before the call returns.
                Assert.Equal(MultiFormatVersionType.MFN_NEW_VER, v.MfVersion.m_value);
                Assert.Equal("SYSTEM", v.MfSystemModuleName.m_value);
                Assert.Equal(3, v.MfSystemEnableFormat.m_value.Length);
                Assert.Equal("1080/59.94i", v.MfSystemCurrentFormat.m_value.m_name);
                Assert.False(v.MfOutput1CurrentFormat.m_valid);

                Assert.True(system.Cna.SelectMfnItemFormat(MultiFormatNewStatusType.MFN_SYSTEM_STATUS, 2, null));
                Assert.Equal(2, v.MfSystemCurrentFormat.m_value.m_num);
                Assert.Equal("1080/23.98PsF", v.MfSystemCurrentFormat.m_value.m_name);
            }
        }

        [Fact]
        public void ReturnSettingStatusFillsTheReturnValues()
        {
            using (var system = new CameraSystem())
            {
                CnaValue v = system.Select(1);
                Assert.Equal("CAM", v.MatrixSelectStat2.m_value.m_name);
                Assert.Equal(3, v.MatrixSelectSrc2.m_value.Length);

                // Switching return 2 to item 1 shows "EXT" there, while return 1 still reads
                // "CAM".
                Assert.True(system.Cna.SendMatrixSelectStatCom(false, ReturnSettingStatusType.RSS_RETURN2, 1, null));

                Assert.Equal(1, v.MatrixSelectStat2.m_value.m_num);
                Assert.Equal("EXT", v.MatrixSelectStat2.m_value.m_name);
                Assert.Equal("CAM", v.MatrixSelectStat1.m_value.m_name);
            }
        }
    }
}
