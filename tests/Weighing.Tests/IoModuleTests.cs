using System.Diagnostics;
using Xunit;

namespace Weighing.Tests
{
    public class IoModuleTests
    {
        [Fact]
        public void Timer_ReadsTheModuleInputs_AndGateCommandsReachItsCoils()
        {
            using (var harness = new MainHarness(start: false))
            {
                string[] line = harness.Line("io1");
                harness.Sql("UPDATE CommPort SET Enble='True', ComName=@name WHERE PortName='io1'", "@name", line[0]);
                harness.Sql("UPDATE WeighbridgeSetting SET Enble='False' WHERE WeighbridgeNum>1");
                var module = new IoDevice.Device(1);
                module.Coils[1024 + 14] = true; // ground coil 1: bit 0x4000 of the 16 inputs read from coil 1024
                module.Start(line[1]);
                var main = harness.Main;
                // The step flags of entrance A, as a weighing process starting there sets them up.
                string[] steps = { "", "", "", "", "" };
                main.ProcessExpression("1", ref main.ProcessStatus1, ref steps);
                main.Start();
                Assert.True(main.sp_io.IsOpen);

                Assert.True(harness.Until(() => main.ProcessStatus1["GroundCoil_1"], 30000));
                Assert.False(main.ProcessStatus1["GroundCoil_2"]);

                main.IO_Execution(main.IOaddress[0], "(GateOpen_1)&&(TrafficLightOpen_1)", ref main.ProcessStatus1);
                // The gate is pulsed (on, then off), the light is held on.
                Assert.True(harness.Until(() => module.Writes.Count >= 3, 30000));
                Assert.True(module.Coils[1285]);
                Assert.False(module.Coils[1281]);
                // The module's echoes set the step flags; a reply that runs in after another one on
                // the line is not read, so the steps repeat a command while its flag is unset.
                var watch = Stopwatch.StartNew();
                Assert.True(harness.Until(() =>
                {
                    if (main.ProcessStatus1["GateOpen_1"] && main.ProcessStatus1["TrafficLightOpen_1"]) return true;
                    if (watch.ElapsedMilliseconds > 1000)
                    {
                        watch.Restart();
                        main.IO_Execution(main.IOaddress[0], "(GateOpen_1)&&(TrafficLightOpen_1)", ref main.ProcessStatus1);
                    }
                    return false;
                }, 60000));
                lock (module.Coils)
                {
                    Assert.Equal(new[] { 1281, 0xFF00 }, module.Writes[0]);
                    Assert.Equal(new[] { 1281, 0x0000 }, module.Writes[1]);
                    Assert.Equal(new[] { 1285, 0xFF00 }, module.Writes[2]);
                }

                // The reset switches the light and the gates back.
                main.Reset(main.IOaddress[0], ref main.car_number1, ref main.AxleStack1, ref main.ProcessTimes1, ref main.Step1, ref main.ProcessStatus1);
                Assert.True(harness.Until(() => !module.Coils[1285], 30000), "the light stayed on after the reset");
            }
        }
    }
}
