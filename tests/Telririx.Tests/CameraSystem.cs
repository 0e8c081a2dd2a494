/*
 * Test fixture that starts one Cnalib session with Cameras cameras and stops it in Dispose, so
 * tests create it in a using block. The constructor blocks until camera Cameras reports Connect.
 * The indexer and Select hand out a camera's CnaValue, and Disconnect and Tally drive the
 * simulated cameras through functions exported by cnalib.dll.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Telririx.Common.CnaClassLibrary;
using Xunit;

// The stand-in keeps one simulated camera system per process, as cnalib.dll does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telririx.Tests
{
    /// <summary>
    /// Starts Cnalib the way the program does, against the stand-in in stubs/cnalib
    /// (four cameras), and stops it again.
    /// </summary>
    public sealed class CameraSystem : IDisposable
    {
        public const int Cameras = 4;

        public readonly Cnalib Cna = new Cnalib(Cameras);

        [DllImport("cnalib.dll")]
        private static extern void standin_disconnect(int cam_no);

        [DllImport("cnalib.dll")]
        private static extern void standin_tally(int cam_no, bool red, bool green, bool yellow);

        public CameraSystem()
        {
            Assert.True(Cna.InitCna(1, CnsConnectionSetting.CNS_MCS, CnsConnectionSetting.CNS_PASSIVE,
                CnsConnectionSetting.CNS_MASTER, "127.0.0.1", "127.0.0.1", 1, "127.0.0.1"));
            // Reading slot Cameras means CnaValueArray holds at least Cameras + 1 entries, and
            // camera numbers up to Cameras index it directly.
            WaitFor(() => Cna.CnaValueArray[Cameras].Connect);
        }

        public CnaValue this[int cam_no]
        {
            get { return Cna.CnaValueArray[cam_no]; }
        }

        public CnaValue Select(int cam_no)
        {
            // The test fails unless the selection is confirmed, so callers can read the returned
            // values at once.
            Assert.True(Cna.SendCamselComAndWait(cam_no));
            return Cna.CnaValueArray[cam_no];
        }

        public void Disconnect(int cam_no)
        {
            standin_disconnect(cam_no);
        }

        public void Tally(int cam_no, bool red, bool green, bool yellow)
        {
            standin_tally(cam_no, red, green, yellow);
        }

        public static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                // This is checked before each 10 ms sleep, so a condition that never holds fails
                // with "timed out" after about five seconds instead of hanging.
                Assert.True(watch.ElapsedMilliseconds < 5000, "timed out");
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            Cna.TermCna();
        }
    }
}
