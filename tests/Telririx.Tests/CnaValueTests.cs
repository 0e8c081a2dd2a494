/*
 * Tests CnaValue on its own, built with a null argument. They cover the side effects of its
 * Connect and CameraPower setters and a Serialize/Deserialize round trip.
 */
using System.IO;
using Telririx.Common.CnaClassLibrary;
using Xunit;

namespace Telririx.Tests
{
    public class CnaValueTests
    {
        /// <summary>
        /// Values are set valid first, so a later false m_valid can only come from the setter under
        /// test.
        /// </summary>
        private static CnaShortValue Valid(short value)
        {
            return new CnaShortValue { m_valid = true, m_value = value };
        }

        [Fact]
        public void DisconnectMarksValuesInvalidAndLampsOff()
        {
            var v = new CnaValue(null);
            v.Connect = true;
            v.SD_DetailLevel = Valid(5);
            v.CcuCameraNo = new CnaIntValue { m_valid = true, m_value = 3 };
            v.Parallel = true;

            v.Connect = false;

            // The plain bool Parallel is reset along with the typed values, so a disconnect clears
            // more than the Cna*Value fields.
            Assert.False(v.SD_DetailLevel.m_valid);
            Assert.False(v.CcuCameraNo.m_valid);
            Assert.False(v.Parallel);
        }

        [Fact]
        public void PowerOffMarksChuValuesInvalid()
        {
            var v = new CnaValue(null);
            v.CameraPower = new CnaCameraPowerStatusValue { m_valid = true, m_value = CameraPowerStatus.CAMPW_ON };
            v.ChuCameraNo = new CnaIntValue { m_valid = true, m_value = 7 };
            v.BcfHd = true;

            // Only the power status moves from ON to OFF. The checks below show that ChuCameraNo,
            // BcfHd and BroadcastFormat reset with it.
            v.CameraPower = new CnaCameraPowerStatusValue { m_valid = true, m_value = CameraPowerStatus.CAMPW_OFF };

            Assert.False(v.ChuCameraNo.m_valid);
            Assert.False(v.BcfHd);
            Assert.Equal(CHU_BloadCastFormatType.BCF_UNKNOWN, v.BroadcastFormat);
        }

        [Fact]
        public void SerializeThenDeserializeKeepsValues()
        {
            var v = new CnaValue(null);
            v.BlackR = Valid(-12);
            v.GammaOn = new CnaBoolValue { m_valid = true, m_value = true };
            string file = Path.GetTempFileName();
            try
            {
                // Camera number 4 is stored with the values and comes back as m_cameraNumber. The
                // finally block deletes the temp file even when an assert fails.
                v.Serialize(file, 4, "test");
                var back = CnaValue.Deserialize(file);

                Assert.Equal(4, back.m_cameraNumber);
                Assert.True(back.BlackR.m_valid);
                Assert.Equal(-12, back.BlackR.m_value);
                Assert.True(back.GammaOn.m_value);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
