using System;
using System.Linq;
using Xunit;

namespace Weighing.Tests
{
    public class DeviceSdkAndVoiceTests
    {
        [Fact]
        public void ShippedSettings_CallNeitherTheCameraNorTheLedSdk()
        {
            using (var harness = new MainHarness())
            {
                var main = harness.Main;
                // Start armed no camera: every recognition camera is disabled.
                Assert.All(main.m_lUserID, id => Assert.Equal(-1, id));
                Assert.All(main.m_lAlarmHandle, handle => Assert.Equal(-1, handle));
                Assert.All(main.pUid, uid => Assert.Equal(IntPtr.Zero, uid));
                Assert.Equal("", main.RecognitionCameraIP1_1);

                // A weighing saved twice shows nothing on the LED screen, which is off.
                Assert.False(main.LEDScreen);
                UploadTests.MediaFolders(harness);
                UploadTests.Save(harness, "京A12345", "gross_weight", "30000");
                UploadTests.Save(harness, "京A12345", "gross_weight", "30000", "tare_weight", "12000", "net_weight", "18000");
                Assert.Equal("completed", harness.Sql("SELECT data_status FROM weight_information"));
                Assert.All(main.m_CaptureID, id => Assert.Equal(-1, id));
            }
        }

        [Fact]
        public void Timer_SpeaksTheQueuedText_WhenSpeechIsOn()
        {
            using (var harness = new MainHarness(start: false))
            {
                harness.Sql("UPDATE SystemSettings SET bool='True' WHERE Options='SpeakEnble'");
                var main = harness.Main;
                main.Start();
                Assert.True(main.SpeakEnble);
                main.SpeakQueue.Enqueue("京A幺二三四五请上磅");
                Assert.True(harness.Until(() => main.speech.LastText == "京A幺二三四五请上磅" && !main.Speaking));
                Assert.Empty(main.SpeakQueue);
            }
        }
    }
}
