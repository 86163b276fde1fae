using System;
using System.Collections.Generic;
using System.Linq;
using Crestron.SimplSharpPro;
using Crestron.SimplSharpPro.DeviceSupport;
using Processor;
using SyriliaDevice;
using Xunit;

namespace Syrilia.Tests
{
    /// <summary>
    /// One demo as the processor starts it, with a stand-in device on COM 1 and on TCP. The device listens
    /// only once the demo has started, so that the IP driver's start-up poll (answered on another thread)
    /// cannot land in the middle of a test.
    /// </summary>
    public sealed class DemoRig : IDisposable
    {
        public readonly Device Device = new Device();
        public readonly CrestronControlSystem Program;
        public readonly BasicTriListWithSmartObject TP;
        /// <summary>
        /// The device's TCP client threads fill these lists as well as the test thread, so every
        /// access to them locks the list.
        /// </summary>
        private readonly List<string> received = new List<string>();
        private readonly List<string> replied = new List<string>();

        public DemoRig(string demo)
        {
            Environment.SetEnvironmentVariable("CRESTRON_TCP_HOST", "127.0.0.1");
            Device.Received += frame => { lock (received) received.Add(frame); };
            Device.Replied += line => { lock (replied) replied.Add(line); };
            Program = Parts.StartProgram(demo, Device);
            TP = Parts.Panel(Program);
            Device.ListenTcp(SyriliaDriver.Port);
        }

        public string[] Received
        {
            get { lock (received) return received.ToArray(); }
        }

        /// <summary>
        /// Gives the value of the latest reply line for type, which is the text after "type =&gt;
        /// ". For "MAC =&gt; 00:1A:..." the 4 skips " =&gt; " and leaves the address. Last throws
        /// if the device has sent no such line.
        /// </summary>
        public string Reply(string type)
        {
            lock (replied) return replied.Last(l => l.StartsWith(type + " => ")).Substring(type.Length + 4);
        }

        /// <summary>
        /// Each join goes high and then low before the next one, like a single tap on the panel.
        /// </summary>
        public void Press(params uint[] joins)
        {
            foreach (uint join in joins)
            {
                TP.Press(join, true);
                TP.Press(join, false);
            }
        }

        /// <summary>
        /// Reads the feedback that the program drives on the digital join, not the state of the
        /// press.
        /// </summary>
        public bool On(uint join)
        {
            return TP.BooleanInput[join].BoolValue;
        }

        /// <summary>The joins of the group that are high.</summary>
        public uint[] High(IEnumerable<uint> joins)
        {
            return joins.Where(On).ToArray();
        }

        public string Text(uint join)
        {
            return TP.StringInput[join].StringValue;
        }

        /// <summary>
        /// Disposing the device stops its listener and closes its clients, which frees the shared
        /// TCP port for the next test. Nothing here stops Program.
        /// </summary>
        public void Dispose()
        {
            Device.Dispose();
        }
    }

    public class DemoTests
    {
        /// <summary>
        /// Gives consecutive joins starting at first; Joins(61, 3) gives 61, 62 and 63.
        /// </summary>
        private static uint[] Joins(int first, int count)
        {
            return Enumerable.Range(first, count).Select(j => (uint)j).ToArray();
        }

        /// <summary>
        /// first is the join of the first layout button, so CAM300 sends IN1..IN4 from joins
        /// 11..14.
        /// </summary>
        [Theory]
        [InlineData("Syrilia_Share2_Demo", 10, "FullA LBottomA CHighA CLowB CenterInCenterA LHighB LowB HighA")]
        [InlineData("Syrilia_Share2U_Demo", 10, "TwoWay_PictureByPicture TwoWayCollaboration TwoWay_Equal ThreeWay_PictureByPicture ThreeWay_Equal FourWay_Equal FiveWay_Equal SixWay_Equal")]
        [InlineData("Syrilia_CAM300_Demo", 11, "IN1 IN2 IN3 IN4")]
        public void LayoutButtonsReachTheDeviceAndItsViewReportInterlocksThem(string demo, int first, string commands)
        {
            // Frames come in RS232 form because the connection toggle starts at RS232. After each
            // press only the pressed button may be high, so the device's VIEW report has to clear
            // the button pressed before it.
            using (DemoRig rig = new DemoRig(demo))
            {
                string[] names = commands.Split(' ');
                uint[] buttons = Joins(first, names.Length);
                for (int i = 0; i < names.Length; i++)
                {
                    rig.Press(buttons[i]);
                    Assert.Equal("<" + names[i] + ">", rig.Received.Last());
                    Assert.Equal(new[] { buttons[i] }, rig.High(buttons));
                }
            }
        }

        [Theory]
        [InlineData("Syrilia_Share2_Demo")]
        [InlineData("Syrilia_Share2U_Demo")]
        public void SwapVideoReachesTheDevice(string demo)
        {
            using (DemoRig rig = new DemoRig(demo))
            {
                rig.Press(19);
                Assert.Equal("<SW>", rig.Received.Last());
            }
        }

        [Theory]
        [InlineData("Syrilia_Share2_Demo")]
        [InlineData("Syrilia_Share2U_Demo")]
        [InlineData("Syrilia_CAM300_Demo")]
        public void TheConnectionToggleSendsTheNextCommandOverTcp(string demo)
        {
            using (DemoRig rig = new DemoRig(demo))
            {
                // Join 20's text names the connection in use, and its feedback is high while IP is
                // chosen.
                Assert.Equal("RS232", rig.Text(20));
                rig.Press(20);
                Assert.True(rig.On(20));
                Assert.Equal("IP", rig.Text(20));
                rig.Press(31);
                // The IP reply is handled on the device's client thread, so the test waits for the
                // blackout feedback instead of checking it at once.
                ModuleRig.Until(() => rig.On(31) && !rig.On(32));
                Assert.Contains("$BLK$", rig.Received);
                Assert.DoesNotContain("<BLK>", rig.Received);
                rig.Press(20);
                Assert.False(rig.On(20));
                Assert.Equal("RS232", rig.Text(20));
            }
        }

        /// <summary>
        /// Share2 and Share2U choose camera 2 and camera 1 with joins 29 and 28, and CAM300 with 12
        /// and 11. Join 21 zooms in by 5 and 22 zooms out by 5. Camera 2 goes from 100 to 105, 110
        /// and back to 105. Camera 1 then starts from its own 100 and gives 105.
        /// </summary>
        [Theory]
        [InlineData("Syrilia_Share2_Demo", "29 21 21 22 28 21")]
        [InlineData("Syrilia_Share2U_Demo", "29 21 21 22 28 21")]
        [InlineData("Syrilia_CAM300_Demo", "12 21 21 22 11 21")]
        public void ZoomStepsTheChosenCameraByFive(string demo, string buttons)
        {
            using (DemoRig rig = new DemoRig(demo))
            {
                rig.Press(buttons.Split(' ').Select(uint.Parse).ToArray());
                Assert.Equal(new[] { "<ZOOM 2 105>", "<ZOOM 2 110>", "<ZOOM 2 105>", "<ZOOM 1 105>" },
                    rig.Received.Where(f => f.StartsWith("<ZOOM")));
            }
        }

        [Theory]
        [InlineData("Syrilia_Share2_Demo")]
        [InlineData("Syrilia_Share2U_Demo")]
        [InlineData("Syrilia_CAM300_Demo")]
        public void BlackoutAndUnblackoutAreInterlockedByTheBlackReport(string demo)
        {
            using (DemoRig rig = new DemoRig(demo))
            {
                rig.Press(31);
                Assert.Equal("<BLK>", rig.Received.Last());
                Assert.Equal(new uint[] { 31 }, rig.High(Joins(31, 2)));
                rig.Press(32);
                Assert.Equal("<SHW>", rig.Received.Last());
                Assert.Equal(new uint[] { 32 }, rig.High(Joins(31, 2)));
            }
        }

        [Theory]
        [InlineData("Syrilia_Share2_Demo")]
        [InlineData("Syrilia_Share2U_Demo")]
        [InlineData("Syrilia_CAM300_Demo")]
        public void InversionButtonsReachTheDeviceAndItsReportsInterlockEachInput(string demo)
        {
            using (DemoRig rig = new DemoRig(demo))
            {
                for (int input = 1; input <= 4; input++)
                {
                    // Input n has three buttons starting at 58 + 3n, one each for the values 0, 1
                    // and 2, so input 1 uses 61..63 and input 4 uses 70..72. The order 1, 2, 0
                    // changes the state on every press and leaves the input at 0.
                    uint[] buttons = Joins(58 + 3 * input, 3);
                    foreach (int value in new[] { 1, 2, 0 })
                    {
                        rig.Press(buttons[value]);
                        Assert.Equal("<INV " + input + " " + value + ">", rig.Received.Last());
                        Assert.Equal(new[] { buttons[value] }, rig.High(buttons));
                    }
                }
            }
        }

        [Theory]
        [InlineData("Syrilia_Share2_Demo")]
        [InlineData("Syrilia_Share2U_Demo")]
        [InlineData("Syrilia_CAM300_Demo")]
        public void TheDirectionPadTiltsAndPansCameraOneUntilReleased(string demo)
        {
            using (DemoRig rig = new DemoRig(demo))
            {
                // Smart object 1 is the direction pad. Each direction is pressed and released, and
                // the release sends 0 for its axis.
                SmartObject pad = rig.TP.SmartObjects[1];
                foreach (string name in new[] { "Up", "Down", "Left", "Right" })
                {
                    pad.Press(name, true);
                    pad.Press(name, false);
                }
                // Skip(1) drops the <GET> poll that is sent when the demo starts.
                Assert.Equal(new[] { "<TILT 1 1>", "<TILT 1 0>", "<TILT 1 -1>", "<TILT 1 0>",
                    "<PAN 1 -1>", "<PAN 1 0>", "<PAN 1 1>", "<PAN 1 0>" }, rig.Received.Skip(1));
            }
        }

        [Theory]
        [InlineData("Syrilia_Share2_Demo", "HighA")]
        [InlineData("Syrilia_Share2U_Demo", "SixWay_Equal")]
        [InlineData("Syrilia_CAM300_Demo", "3")]
        public void ReportsOfTheDeviceNotSelectedLeaveThePanelAlone(string demo, string view)
        {
            using (DemoRig rig = new DemoRig(demo))
            {
                // Choosing IP leaves the RS232 driver unselected. If they were applied, the lines
                // fed to COM 1 below would move the layout, blackout, INV1 and Input 1 feedback.
                rig.Press(20);
                // These are the layout buttons 10..17, blackout 31..32 and inversion 61..72.
                uint[] joins = Joins(10, 8).Concat(Joins(31, 2)).Concat(Joins(61, 12)).ToArray();
                uint[] high = rig.High(joins);
                string resolution = rig.Text(11);
                rig.Program.ComPorts[1].Receive("VIEW => " + view + "\r\nBLACK => enabled\r\nINV1 => 2\r\nInput 1 => 640x480\r\n");
                Assert.Equal(high, rig.High(joins));
                Assert.Equal(resolution, rig.Text(11));
            }
        }

        [Theory]
        [InlineData("Syrilia_Share2_Demo")]
        [InlineData("Syrilia_Share2U_Demo")]
        [InlineData("Syrilia_CAM300_Demo")]
        public void PollingFillsTheDeviceInfoAndResolutions(string demo)
        {
            using (DemoRig rig = new DemoRig(demo))
            {
                // Only the RS232 poll shows up, because the device starts listening after the demo
                // starts and the IP driver's start-up poll never reaches it.
                Assert.Equal(new[] { "<GET>" }, rig.Received);
                string[] types = { "MAC", "IP", "StreamerApp", "NETMASK", "Input 1", "Input 2", "Input 3", "Input 4" };
                // Each type is paired with the serial join it fills, and the expected text is
                // whatever the device actually reported.
                uint[] joins = { 51, 52, 53, 54, 11, 12, 13, 14 };
                for (int i = 0; i < types.Length; i++)
                    Assert.Equal(rig.Reply(types[i]), rig.Text(joins[i]));
            }
        }
    }

    public class DriverTests
    {
        /// <summary>
        /// An empty control system, used only to get a COM port for a driver built without a demo.
        /// </summary>
        private sealed class Host : CrestronControlSystem
        {
        }

        [Fact]
        public void AReportSplitAcrossTwoReceivesIsStillParsed()
        {
            ComPort port = new Host().ComPorts[1];
            SHARE2 driver = new SHARE2(ref port);
            List<PropertyChangedEventArgs> changes = new List<PropertyChangedEventArgs>();
            driver.PropertyChanged += (sender, args) => changes.Add(args);
            // The first piece has no line end, so no property may change yet. The second piece
            // completes "INV2 => 1", and value 1 gives Inverted for input 2. The ACK line adds no
            // change.
            port.Receive("INV2 =");
            Assert.Empty(changes);
            port.Receive("> 1\r\nACK\r\n");
            Assert.Equal("InversionStateFB[2]", changes.Single().PropertyName);
            Assert.Equal(InversionState.Inverted, changes.Single().PropertyValue);
            Assert.Equal(InversionState.Inverted, driver.InversionStateFB[2]);
        }

        [Fact]
        public void ZoomStaysWithin100And500()
        {
            ComPort port = new Host().ComPorts[1];
            SHARE2U driver = new SHARE2U(ref port);
            List<string> sent = new List<string>();
            port.Sent += sent.Add;
            // Zoom starts at 100. Zooming out by 5 stays at 100, and +300 gives 400. Another +300
            // would make 700 and is held at 500, and +5 is held at 500 again. A frame is sent
            // every time.
            driver.ZoomOut(1, 5);
            driver.ZoomIn(1, 300);
            driver.ZoomIn(1, 300);
            driver.ZoomIn(1, 5);
            Assert.Equal(new[] { "<ZOOM 1 100>", "<ZOOM 1 400>", "<ZOOM 1 500>", "<ZOOM 1 500>" }, sent);
        }

        [Fact]
        public void IpFramesJoinWithUnderscoresBetweenDollarsAndRs232WithSpacesBetweenBrackets()
        {
            // This is set here as DemoRig does, since this test builds its device and drivers
            // without a rig.
            Environment.SetEnvironmentVariable("CRESTRON_TCP_HOST", "127.0.0.1");
            using (Device device = new Device())
            {
                List<string> received = new List<string>();
                device.Received += frame => { lock (received) received.Add(frame); };
                device.ListenTcp(SyriliaDriver.Port);
                ComPort port = new Host().ComPorts[1];
                // port.Sent feeds the RS232 driver's output straight into the device, so the first
                // frame is recorded during the assignment on the next line.
                port.Sent += device.SerialIn;
                // OneEighty goes out as value 2 in both the RS232 and the IP form.
                new CAM300(ref port).SetInversionState[3] = InversionState.OneEighty;
                new CAM300("127.0.0.1").SetInversionState[3] = InversionState.OneEighty;
                // The TCP frame is handled on the device's client thread, so the test waits until
                // both frames are recorded. The RS232 frame is always first.
                ModuleRig.Until(() => { lock (received) return received.Count == 2; });
                Assert.Equal(new[] { "<INV 3 2>", "$INV_3_2$" }, received);
            }
        }
    }
}
