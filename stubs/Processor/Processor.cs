// Stand-in for the Crestron processor that loads the parts, which can't be had here: its console.
// Starts one part as the processor would, joins one stand-in Syrilia device to it, then reads typed lines:
//   press N | dpad NAME 1|0 | push NAME | release NAME | set NAME VALUE | wait MS
// and prints each panel feedback change, each module output change and each line the device receives and sends.
using System;
using System.Linq;
using System.Threading;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharpPro;
using Crestron.SimplSharpPro.DeviceSupport;
using SyriliaDevice;

namespace Processor
{
    public static class Parts
    {
        public static readonly string[] Programs = { "Syrilia_Share2_Demo", "Syrilia_Share2U_Demo", "Syrilia_CAM300_Demo" };
        public static readonly string[] Modules = { "SYRILIA_CAM300_V1_1", "FENVEBEX", "LANDANIA" };

        /// <summary>
        /// Starts a SIMPL# Pro program as the processor does: the program is made (which makes its COM ports),
        /// COM 1 is joined to the device, feedback is told of each panel feedback set, then InitializeSystem
        /// runs. TCP goes to CRESTRON_TCP_HOST, 127.0.0.1 unless it is set.
        /// </summary>
        public static CrestronControlSystem StartProgram(string part, Device device, Action<Sig> feedback = null)
        {
            // Unless the variable is set, TCP goes to this machine, whereas a real processor
            // connects to the address the program names.
            if (Environment.GetEnvironmentVariable("CRESTRON_TCP_HOST") == null)
                Environment.SetEnvironmentVariable("CRESTRON_TCP_HOST", "127.0.0.1");
            CrestronControlSystem program;
            switch (part)
            {
                case "Syrilia_Share2_Demo": program = new Syrilia_Share2_Demo.ControlSystem(); break;
                case "Syrilia_Share2U_Demo": program = new Syrilia_Share2U_Demo.ControlSystem(); break;
                case "Syrilia_CAM300_Demo": program = new Syrilia_CAM300_Demo.ControlSystem(); break;
                default: throw new ArgumentException("no such program: " + part);
            }
            var com = program.ComPorts[1];
            com.Sent += device.SerialIn;
            device.SerialOut += com.Receive;
            if (feedback != null)
                Panel(program).FeedbackChanged += feedback;
            program.InitializeSystem();
            return program;
        }

        /// <summary>The program's touch panel.</summary>
        public static BasicTriListWithSmartObject Panel(CrestronControlSystem program)
        {
            return program.RegisteredDevices.OfType<BasicTriListWithSmartObject>().First();
        }

        /// <summary>
        /// Starts a SIMPL+ module as the processor does: LogosSplusInitialize, the parameters, FunctionMain;
        /// outputs is told of each output change, TX$ goes to the device and the device's replies to RX$
        /// (with no device, the caller reads TX$ and feeds RX$).
        /// </summary>
        public static SplusObject StartModule(string part, Device device, Action<string, string> outputs, params string[] parameters)
        {
            SplusObject module;
            switch (part)
            {
                case "SYRILIA_CAM300_V1_1": module = new UserModule_SYRILIA_CAM300_V1_1.UserModuleClass_SYRILIA_CAM300_V1_1(part, "1", CrestronStringEncoding.eEncodingASCII); break;
                case "FENVEBEX": module = new UserModule_FENVEBEX.UserModuleClass_FENVEBEX(part, "1", CrestronStringEncoding.eEncodingASCII); break;
                case "LANDANIA": module = new UserModule_LANDANIA.UserModuleClass_LANDANIA(part, "1", CrestronStringEncoding.eEncodingASCII); break;
                default: throw new ArgumentException("no such module: " + part);
            }
            module.LogosSplusInitialize();
            foreach (var parameter in parameters)
            {
                var pair = parameter.Split('=');
                var signal = module.Signal(pair[0]) as UShortParameter;
                if (signal == null || pair.Length != 2)
                    throw new ArgumentException("no such parameter: " + parameter);
                signal.Value = ushort.Parse(pair[1]);
            }
            if (outputs != null)
                module.OutputChanged += outputs;
            if (device != null)
            {
                var rx = (StringInput)module.Signal("RX$");
                module.OutputChanged += (name, value) => { if (name == "TX$") device.SerialIn(value); };
                device.SerialOut += rx.Set;
            }
            module.FunctionMain(null);
            return module;
        }

        /// <summary>Sets a module input by its SIMPL+ name: a digital goes high for any value but 0.</summary>
        public static void Set(SplusObject module, string name, string value)
        {
            var signal = module.Signal(name);
            if (signal is DigitalInput)
                ((DigitalInput)signal).Set(value != "0");
            else if (signal is AnalogInput)
                ((AnalogInput)signal).Set(value.StartsWith("-") ? (ushort)short.Parse(value) : ushort.Parse(value));
            else if (signal is StringInput)
                ((StringInput)signal).Set(value);
            else
                throw new ArgumentException("no such input: " + name);
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0 || !Parts.Programs.Contains(args[0]) && !Parts.Modules.Contains(args[0]))
            {
                Console.Error.WriteLine("usage: Processor PART [PARAM=VALUE ...], PART one of " + string.Join(", ", Parts.Programs.Concat(Parts.Modules)));
                return 2;
            }
            var part = args[0];
            using (var device = new Device(part == "FENVEBEX"))
            {
                device.Received += frame => Console.WriteLine("device received: " + Shown(frame));
                device.Replied += line => Console.WriteLine("device sent: " + Shown(line));
                BasicTriListWithSmartObject panel = null;
                SplusObject module = null;
                if (Parts.Programs.Contains(part))
                {
                    device.ListenTcp(Syrilia.SyriliaDriver.Port);
                    panel = Parts.Panel(Parts.StartProgram(part, device, sig => Console.WriteLine(sig.Type == eSigType.Bool
                        ? string.Format("bool {0} = {1}", sig.Number, sig.BoolValue)
                        : string.Format("string {0} = {1}", sig.Number, sig.StringValue))));
                }
                else
                {
                    try
                    {
                        module = Parts.StartModule(part, device, (name, value) => Console.WriteLine("{0} = {1}", name, Shown(value)), args.Skip(1).ToArray());
                    }
                    catch (Exception e) when (e is ArgumentException || e is FormatException || e is OverflowException)
                    {
                        Console.Error.WriteLine(e.Message);
                        return 2;
                    }
                }
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    try
                    {
                        if (!Run(line.Trim().Split(new[] { ' ' }, 3), panel, module))
                            Console.WriteLine("cannot read: " + line);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("cannot do: " + line + " (" + e.Message + ")");
                    }
                }
            }
            return 0;
        }

        private static bool Run(string[] words, BasicTriListWithSmartObject panel, SplusObject module)
        {
            switch (words[0])
            {
                case "":
                    return true;
                case "wait":
                    Thread.Sleep(int.Parse(words[1]));
                    return true;
                case "press":
                    if (panel == null || words.Length != 2)
                        return false;
                    panel.Press(uint.Parse(words[1]), true);
                    panel.Press(uint.Parse(words[1]), false);
                    return true;
                case "dpad":
                    return panel != null && words.Length == 3 && panel.SmartObjects[1].Press(words[1], words[2] == "1");
                case "push":
                case "release":
                    if (module == null || words.Length != 2)
                        return false;
                    Parts.Set(module, words[1], words[0] == "push" ? "1" : "0");
                    return true;
                case "set":
                    if (module == null || words.Length != 3)
                        return false;
                    Parts.Set(module, words[1], words[2]);
                    return true;
            }
            return false;
        }

        private static string Shown(string text)
        {
            return text.Replace("\r", "\\r").Replace("\n", "\\n");
        }
    }
}
