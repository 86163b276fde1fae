/*
 * Drives each module through its inputs and checks the frames it sends on TX$ and the outputs it
 * sets. ModuleRig starts one module, by default wired to a Device, and records every output change
 * through a callback. Tests set or pulse inputs, then poll the recorded frames and outputs until
 * an expectation holds or a timeout fails it. Sends happen on other threads, so every check waits
 * rather than reading once. The same tests run against the camera part and both switcher parts
 * through MemberData, and switcher-only features use a narrower list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Crestron.Logos.SplusObjects;
using Processor;
using SyriliaDevice;
using Xunit;

namespace Syrilia.Tests
{
    /// <summary>
    /// One SIMPL+ module started as the processor starts it, joined to a stand-in device
    /// (or, without one, with TX$ read and RX$ fed by the test).
    /// </summary>
    public sealed class ModuleRig : IDisposable
    {
        /// <summary>
        /// Null when the rig is built with withDevice false; the test then writes RX$ itself.
        /// </summary>
        public readonly Device Device;
        public readonly SplusObject Module;
        /// <summary>
        /// Every TX$ value in the order it was sent. Only appended inside the lock on Changes.
        /// </summary>
        public readonly List<string> Sent = new List<string>();
        /// <summary>
        /// Every output change as "name=value", repeats included, so a pulse that has already ended
        /// can still be found.
        /// </summary>
        public readonly List<string> Changes = new List<string>();

        public ModuleRig(string part, string control = "0", bool withDevice = true)
        {
            // The Device flag is true only for the FENVEBEX part.
            if (withDevice)
                Device = new Device(part == "FENVEBEX");
            // The callback can run on the module's own threads, so both lists are guarded by the
            // one lock on Changes.
            Module = Parts.StartModule(part, Device, (name, value) =>
            {
                lock (Changes)
                {
                    Changes.Add(name + "=" + value);
                    if (name == "TX$")
                        Sent.Add(value);
                }
            }, "CONTROL=" + control);
        }

        /// <summary>
        /// Every value goes to the module as its ToString() text, so ints, shorts and strings are
        /// all passed the same way.
        /// </summary>
        public void Set(string name, object value) { Parts.Set(Module, name, value.ToString()); }

        /// <summary>
        /// A press followed by a release. Triggers that act on the rising edge see one press.
        /// </summary>
        public void Push(string name)
        {
            Set(name, 1);
            Set(name, 0);
        }

        /// <summary>
        /// Reads the current value rather than the recorded history. A numeric output becomes its
        /// decimal text. Any signal that is neither a UShortOutput nor a StringOutput fails the
        /// cast and throws.
        /// </summary>
        public string Output(string name)
        {
            var signal = Module.Signal(name);
            if (signal is UShortOutput)
                return ((UShortOutput)signal).Value.ToString();
            return ((StringOutput)signal).Value;
        }

        public bool HasSent(string frame)
        {
            lock (Changes) return Sent.Contains(frame);
        }

        public bool HasChanged(string change)
        {
            lock (Changes) return Changes.Contains(change);
        }

        /// <summary>Waits up to ms for the condition, then asserts it.</summary>
        public static void Until(Func<bool> condition, int ms = 2000)
        {
            // Polls every 10 ms. The final Assert evaluates the condition again, so a condition
            // that becomes true right at the deadline still passes.
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < ms)
                Thread.Sleep(10);
            Assert.True(condition());
        }

        public void Expect(string frame) { Until(() => HasSent(frame)); }

        /// <summary>
        /// Compares text, so ExpectOutput("X", 1) matches a numeric output of 1 and
        /// ExpectOutput("X", "1") matches the same.
        /// </summary>
        public void ExpectOutput(string name, object value) { Until(() => Output(name) == value.ToString()); }

        /// <summary>What a push, set or release sends goes out on a thread of its own: give it time, then assert nothing went.</summary>
        public void ExpectNothingSent()
        {
            // Sent covers everything since the rig was built, so earlier sets in the test, such as
            // choosing a camera, must also have sent nothing.
            Thread.Sleep(300);
            lock (Changes) Assert.Empty(Sent);
        }

        public void Dispose()
        {
            // Device is null when the rig was built without one.
            if (Device != null)
                Device.Dispose();
        }
    }

    public class ModuleTests
    {
        /// <summary>
        /// The camera part and both switcher parts. Tests that use this list assert behaviour the
        /// three share.
        /// </summary>
        public static IEnumerable<object[]> AllModules = new[] { new object[] { "SYRILIA_CAM300_V1_1" }, new object[] { "FENVEBEX" }, new object[] { "LANDANIA" } };
        /// <summary>
        /// Only these parts are given the layout, swap, input-2 and audio tests.
        /// </summary>
        public static IEnumerable<object[]> SwitcherModules = new[] { new object[] { "FENVEBEX" }, new object[] { "LANDANIA" } };

        [Theory, MemberData(nameof(AllModules))]
        public void BlackoutAndUnblackoutFollowTheBlackReport(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                rig.Push("BLACKOUT");
                rig.Expect("<BLK>");
                rig.ExpectOutput("BLACKOUT_FB", 1);
                rig.Push("UNBLACKOUT");
                rig.Expect("<SHW>");
                rig.ExpectOutput("BLACKOUT_FB", 0);
            }
        }

        [Fact]
        public void SourceSelectsAnInputAndTheViewReportSetsSourceFeedback()
        {
            using (var rig = new ModuleRig("SYRILIA_CAM300_V1_1"))
            {
                rig.Set("SOURCE", 3);
                rig.Expect("<IN3>");
                rig.ExpectOutput("SOURCE_FB", 3);
            }
        }

        [Theory, MemberData(nameof(AllModules))]
        public void PanAndTiltMoveWhilePushedForPtzCamera1Or2(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                rig.Set("PTZ_CAM_INPUT_VALUE", 2);
                foreach (var move in new[] { "PAN_CLOCKWISE PAN 2 1", "PAN_COUNTERCLOCKWISE PAN 2 -1", "TILT_UP TILT 2 1", "TILT_DOWN TILT 2 -1" })
                {
                    // Splitting at most in two keeps the frame whole, so "PAN_CLOCKWISE PAN 2 1"
                    // gives the input PAN_CLOCKWISE and the frame text "PAN 2 1".
                    var words = move.Split(new[] { ' ' }, 2);
                    rig.Set(words[0], 1);
                    rig.Expect("<" + words[1] + ">");
                    rig.Set(words[0], 0);
                    // Release must send the same command with its last number replaced by 0. For
                    // example, "PAN 2 1" becomes "<PAN 2 0>".
                    rig.Expect("<" + words[1].Substring(0, words[1].LastIndexOf(' ')) + " 0>");
                }
            }
        }

        [Theory, MemberData(nameof(AllModules))]
        public void PanTiltAndZoomSendNothingForAnotherCamera(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                // Camera 3 is chosen so that none of the pan, tilt or zoom inputs below should
                // reach the wire.
                rig.Set("PTZ_CAM_INPUT_VALUE", 3);
                rig.Push("PAN_CLOCKWISE");
                rig.Push("TILT_UP");
                rig.Set("ZOOM_VALUE", 200);
                rig.ExpectNothingSent();
            }
        }

        [Theory, MemberData(nameof(AllModules))]
        public void ZoomIsSentOnlyWithin100To500(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                rig.Set("PTZ_CAM_INPUT_VALUE", 1);
                // 99 and 501 lie just outside the range and send nothing. 500 and 100 show that
                // both ends are inclusive.
                rig.Set("ZOOM_VALUE", 99);
                rig.Set("ZOOM_VALUE", 501);
                rig.ExpectNothingSent();
                rig.Set("ZOOM_VALUE", 500);
                rig.Expect("<ZOOM 1 500>");
                rig.Set("ZOOM_VALUE", 100);
                rig.Expect("<ZOOM 1 100>");
            }
        }

        [Theory, MemberData(nameof(AllModules))]
        public void PresetIsSavedThenRecalled(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                rig.Set("PTZ_CAM_INPUT_VALUE", 1);
                rig.Set("PRESET_VALUE", 4);
                rig.Push("SAVE_PRESET_VALUE");
                rig.Expect("<SAVEPRESET 1 4>");
                rig.Push("RECALL_PRESET_VALUE");
                rig.Expect("<PRESET 1 4>");
                // ACK_FB is checked through the history because it may already have dropped back
                // by the time it is read.
                rig.ExpectOutput("NACK_FB", 0);
                ModuleRig.Until(() => rig.HasChanged("ACK_FB=1"));
                Assert.False(rig.HasChanged("NACK_FB=1"));
            }
        }

        [Theory, MemberData(nameof(AllModules))]
        public void InversionOfEachInputIsSentAndReadBack(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                // The camera part has four inversion inputs and the switchers have three. i % 3
                // gives values 1, 2, 0 and then 1 again for input 4.
                var inputs = part == "SYRILIA_CAM300_V1_1" ? 4 : 3;
                for (var i = 1; i <= inputs; i++)
                {
                    rig.Set("INPUT" + i + "_INVERSION", i % 3);
                    rig.Expect("<INV " + i + " " + i % 3 + ">");
                    rig.ExpectOutput("INPUT" + i + "_INVERSION_FB", i % 3);
                }
            }
        }

        [Theory, MemberData(nameof(AllModules))]
        public void PollAllFillsTheInfoOutputsAndTheAckMakesItReadyAgain(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                rig.Push("POLLALL");
                rig.Expect("<GET>");
                rig.ExpectOutput("MAC_ADDRESS", "00:1A:2B:3C:4D:5E");
                rig.ExpectOutput("IP_ADDRESS", "127.0.0.1");
                rig.ExpectOutput("SUBNET_MASK", "255.255.255.0");
                rig.ExpectOutput("STREAMERAPP_VERSION", "2.1.0");
                rig.ExpectOutput("SOURCE1_RESOLUTION", "1920x1080@60");
                rig.ExpectOutput("SOURCE3_RESOLUTION", "1280x720@60");
                rig.ExpectOutput("DEVICEID_FB", 1);
                // READYTOPOLL must have dropped to 0 while the poll was out, and the device's ack
                // then raises it back to 1.
                ModuleRig.Until(() => rig.HasChanged("READYTOPOLL=0"));
                rig.ExpectOutput("READYTOPOLL", 1);
            }
        }

        [Theory, MemberData(nameof(AllModules))]
        public void PollAllSendsGetOnlyWhileReadyToPoll(string part)
        {
            using (var rig = new ModuleRig(part, withDevice: false))
            {
                // The reply has to end the way the part splits its RX$ lines: a bare carriage
                // return for FENVEBEX, CR LF for the others.
                var lineEnd = part == "FENVEBEX" ? "\r" : "\r\n";
                rig.Push("POLLALL");
                rig.Expect("<GET>");
                rig.ExpectOutput("READYTOPOLL", 0);
                rig.Push("POLLALL");
                // A second POLLALL while READYTOPOLL is 0 must add no frame. The pause gives a
                // send time to show up before Sent is counted.
                Thread.Sleep(300);
                Assert.Single(rig.Sent);
                rig.Set("RX$", "ACK" + lineEnd);
                rig.ExpectOutput("READYTOPOLL", 1);
                rig.Push("POLLALL");
                ModuleRig.Until(() => rig.Sent.Count == 2);
            }
        }

        [Theory, MemberData(nameof(AllModules))]
        public void SaveRebootAndFactoryDefaultThenRebootAfterFiveSeconds(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                rig.Push("SAVEASDEFAULT");
                rig.Expect("<SAVE>");
                rig.Push("FACTORYDEFAULT");
                rig.Expect("<RSTR>");
                // After <RSTR>, no <RST> may appear within 4 s. One must then appear within the
                // next 2.5 s, which fixes the delay at between 4 and 6.5 s.
                Thread.Sleep(4000);
                Assert.False(rig.HasSent("<RST>"));
                ModuleRig.Until(() => rig.HasSent("<RST>"), 2500);
                rig.Push("REBOOTDEVICE");
                // The earlier <RST> is still in Sent, so the reboot is shown by a second one.
                ModuleRig.Until(() => rig.Sent.Count(frame => frame == "<RST>") == 2);
            }
        }

        [Theory, MemberData(nameof(AllModules))]
        public void NackPulsesNackFeedback(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                rig.Set("PTZ_CAM_INPUT_VALUE", 1);
                // Preset 9 is expected to be refused, unlike preset 4 in the save-and-recall test,
                // so only NACK_FB may pulse.
                rig.Set("PRESET_VALUE", 9);
                rig.Push("RECALL_PRESET_VALUE");
                ModuleRig.Until(() => rig.HasChanged("NACK_FB=1"));
                rig.ExpectOutput("NACK_FB", 0);
                Assert.False(rig.HasChanged("ACK_FB=1"));
            }
        }

        [Theory, MemberData(nameof(AllModules))]
        public void ControlOneFramesCommandsForIp(string part)
        {
            // With CONTROL=1 the frames are wrapped in '$' and their spaces become underscores.
            // For example, the zoom command is expected as "$ZOOM_1_250$" rather than "<ZOOM 1
            // 250>".
            using (var rig = new ModuleRig(part, "1"))
            {
                rig.Push("BLACKOUT");
                rig.Expect("$BLK$");
                rig.ExpectOutput("BLACKOUT_FB", 1);
                rig.Set("PTZ_CAM_INPUT_VALUE", 1);
                rig.Set("ZOOM_VALUE", 250);
                rig.Expect("$ZOOM_1_250$");
            }
        }

        [Theory, MemberData(nameof(SwitcherModules))]
        public void LayoutIsSentByNameAndTheViewReportSetsLayoutFeedback(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                // Each pair is a layout number and the frame name it must send. For example,
                // LAYOUT 11 sends "<TB1>", and the feedback repeats the number.
                foreach (var layout in new[] { "1 S1", "2 S2", "11 TB1", "22 BS2", "31 PPTR1", "42 PPTL2", "51 PPBR1", "62 PPBL2", "72 SS2" })
                {
                    var words = layout.Split(' ');
                    rig.Set("LAYOUT", words[0]);
                    rig.Expect("<" + words[1] + ">");
                    rig.ExpectOutput("LAYOUT_FB", words[0]);
                }
            }
        }

        [Theory, MemberData(nameof(SwitcherModules))]
        public void SwapVideoSwapsTheView(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                // Starting from layout 11, a swap is expected to move the feedback to 12.
                rig.Set("LAYOUT", 11);
                rig.ExpectOutput("LAYOUT_FB", 11);
                rig.Push("SWAP_VIDEO");
                rig.Expect("<SW>");
                rig.ExpectOutput("LAYOUT_FB", 12);
            }
        }

        [Theory, MemberData(nameof(SwitcherModules))]
        public void Input2IsSetToUsbOrHdmi(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                rig.Push("SET_INPUT_2_USB");
                rig.Expect("<SWUSB>");
                rig.Push("POLLALL");
                // After switching input 2 to USB, the polled resolution of source 2 carries a "USB
                // " prefix.
                rig.ExpectOutput("SOURCE2_RESOLUTION", "USB 1280x720@30");
                rig.Push("SET_INPUT_2_HDMI");
                rig.Expect("<SWHDMI>");
            }
        }

        [Theory, MemberData(nameof(SwitcherModules))]
        public void AudioLevelsAreSentAsTwosComplementAndReadBack(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                var levels = new[] { "USB1_IN_LEVEL AIN1", "USB2_IN_LEVEL AIN2", "HDMI_IN_LEVEL AIN3", "ANALOG_IN_LEVEL AIN4",
                    "ANALOG_OUT_LEVEL AOUT1", "USB1_OUT_LEVEL AOUT2", "USB2_OUT_LEVEL AOUT3", "HDMI_OUT_LEVEL AOUT4" };
                for (var i = 0; i < levels.Length; i++)
                {
                    var words = levels[i].Split(' ');
                    // Even indexes use negative levels and odd indexes positive ones, so both sign
                    // cases are covered. For example, i=0 gives -10, sent as 246, and i=1 gives
                    // 21, sent unchanged.
                    short level = (short)(i % 2 == 0 ? -10 - i : 20 + i);
                    rig.Set(words[0], level);
                    rig.Expect("<" + words[1] + " " + Utils.TwosComplement((sbyte)level) + ">");
                    // The feedback is the level's 16-bit pattern read as unsigned. For example,
                    // -10 reads back as 65526.
                    rig.ExpectOutput(words[0] + "_FB", (ushort)level);
                }
            }
        }

        [Theory, MemberData(nameof(SwitcherModules))]
        public void AudioOutputSourcesAreSentAndReadBack(string part)
        {
            using (var rig = new ModuleRig(part))
            {
                foreach (var output in new[] { "HDMI AOUTHDMI", "ANALOG AOUTANALOG", "USB1 AOUTUSB1", "USB2 AOUTUSB2" })
                {
                    var words = output.Split(' ');
                    // 255 is sent to each audio output's source input and is expected both in the
                    // frame and in the feedback.
                    rig.Set("AOUT_" + words[0] + "_SOURCE", 255);
                    rig.Expect("<" + words[1] + " 255>");
                    rig.ExpectOutput("AOUT_" + words[0] + "_SOURCE_FB", 255);
                }
            }
        }
    }
}
