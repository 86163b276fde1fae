// Stand-in for the Crestron processor's SIMPL# Pro runtime (Crestron.SimplSharpPro), the TSW-760 touch panel
// and the processor's COM ports, which can't be had here. The "outside" members (Press, Receive, Sent,
// FeedbackChanged) are where the processor console and the tests stand in for the panel and the wiring.
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Crestron.SimplSharpPro.DeviceSupport;

namespace Crestron.SimplSharpPro
{
    public enum eDeviceRegistrationUnRegistrationResponse
    {
        Success,
        Failure
    }

    public class GenericBase
    {
        public readonly uint ID;
        protected readonly CrestronControlSystem ControlSystem;

        protected GenericBase(uint id, CrestronControlSystem controlSystem)
        {
            ID = id;
            ControlSystem = controlSystem;
        }

        public eDeviceRegistrationUnRegistrationResponse Register()
        {
            ControlSystem.RegisteredDevices.Add(this);
            return eDeviceRegistrationUnRegistrationResponse.Success;
        }
    }

    /// <summary>
    /// The program a processor runs: its ctor, then InitializeSystem.
    /// </summary>
    public abstract class CrestronControlSystem
    {
        public readonly List<GenericBase> RegisteredDevices = new List<GenericBase>();
        public readonly Dictionary<uint, ComPort> ComPorts = new Dictionary<uint, ComPort>();

        protected CrestronControlSystem()
        {
            for (uint i = 1; i <= 2; i++)
                ComPorts[i] = new ComPort(i, this);
        }

        public virtual void InitializeSystem() { }
    }

    public class ComPortSerialDataEventArgs : EventArgs
    {
        public readonly string SerialData;

        public ComPortSerialDataEventArgs(string serialData)
        {
            SerialData = serialData;
        }
    }

    public delegate void ComPortDataReceivedEvent(ComPort receivingComPort, ComPortSerialDataEventArgs args);

    /// <summary>
    /// A processor COM port: Send reaches what is attached to it (Sent), and what that sends back
    /// (Receive) arrives as SerialDataReceived.
    /// </summary>
    public class ComPort : GenericBase
    {
        public event ComPortDataReceivedEvent SerialDataReceived;
        public event Action<string> Sent;

        public ComPort(uint id, CrestronControlSystem controlSystem) : base(id, controlSystem) { }

        public void Send(string data)
        {
            var handler = Sent;
            if (handler != null)
                handler(data);
        }

        public void Receive(string data)
        {
            var handler = SerialDataReceived;
            if (handler != null)
                handler(this, new ComPortSerialDataEventArgs(data));
        }
    }

    public enum eSigType
    {
        NA,
        Bool,
        UShort,
        String
    }

    /// <summary>
    /// One join of a panel or smart object; each value set on it is reported (to the panel, for feedback).
    /// </summary>
    public class Sig
    {
        public readonly eSigType Type;
        public readonly uint Number;
        public readonly string Name;
        private readonly Action<Sig> changed;
        private bool boolValue;
        private string stringValue = "";

        public Sig(eSigType type, uint number, string name, Action<Sig> changed)
        {
            Type = type;
            Number = number;
            Name = name;
            this.changed = changed;
        }

        public bool BoolValue
        {
            get { return boolValue; }
            set
            {
                boolValue = value;
                if (changed != null)
                    changed(this);
            }
        }

        public string StringValue
        {
            get { return stringValue; }
            set
            {
                stringValue = value ?? "";
                if (changed != null)
                    changed(this);
            }
        }
    }

    public class SigEventArgs : EventArgs
    {
        public readonly Sig Sig;

        public SigEventArgs(Sig sig)
        {
            Sig = sig;
        }
    }

    public class SmartObjectEventArgs : EventArgs
    {
        public readonly Sig Sig;

        public SmartObjectEventArgs(Sig sig)
        {
            Sig = sig;
        }
    }
}

namespace Crestron.SimplSharpPro.DeviceSupport
{
    /// <summary>Joins by number, each made when first used.</summary>
    public class SigCollection
    {
        private readonly Dictionary<uint, Sig> sigs = new Dictionary<uint, Sig>();
        private readonly eSigType type;
        private readonly Action<Sig> changed;

        public SigCollection(eSigType type, Action<Sig> changed)
        {
            this.type = type;
            this.changed = changed;
        }

        public Sig this[uint number]
        {
            get
            {
                lock (sigs)
                {
                    Sig sig;
                    if (!sigs.TryGetValue(number, out sig))
                        sigs[number] = sig = new Sig(type, number, null, changed);
                    return sig;
                }
            }
        }
    }

    public delegate void SigEventHandler(BasicTriList currentDevice, SigEventArgs args);

    /// <summary>
    /// A panel's joins: the inputs are feedback that the program sets (FeedbackChanged tells whoever
    /// shows the panel of each value set), the outputs are what the panel sends (Press).
    /// </summary>
    public class BasicTriList : GenericBase
    {
        public readonly SigCollection BooleanInput;
        public readonly SigCollection StringInput;
        public readonly SigCollection BooleanOutput;
        public event SigEventHandler SigChange;
        public event Action<Sig> FeedbackChanged;

        public BasicTriList(uint id, CrestronControlSystem controlSystem) : base(id, controlSystem)
        {
            BooleanInput = new SigCollection(eSigType.Bool, OnFeedback);
            StringInput = new SigCollection(eSigType.String, OnFeedback);
            BooleanOutput = new SigCollection(eSigType.Bool, null);
        }

        private void OnFeedback(Sig sig)
        {
            var handler = FeedbackChanged;
            if (handler != null)
                handler(sig);
        }

        /// <summary>The panel's button join goes high (true) or low (false).</summary>
        public void Press(uint join, bool value)
        {
            var sig = BooleanOutput[join];
            sig.BoolValue = value;
            var handler = SigChange;
            if (handler != null)
                handler(this, new SigEventArgs(sig));
        }
    }

    public delegate void SmartObjectSigChangeEventHandler(GenericBase currentDevice, SmartObjectEventArgs args);

    public class SmartObject
    {
        public readonly uint ID;
        private readonly GenericBase panel;
        private readonly Dictionary<string, Sig> sigs = new Dictionary<string, Sig>();
        public event SmartObjectSigChangeEventHandler SigChange;

        public SmartObject(uint id, GenericBase panel, IEnumerable<string> signalNames)
        {
            ID = id;
            this.panel = panel;
            uint number = 1;
            foreach (var name in signalNames)
                sigs[name] = new Sig(eSigType.Bool, number++, name, null);
        }

        /// <summary>The smart object's signal of that name goes high or low; false if it has none.</summary>
        public bool Press(string name, bool value)
        {
            Sig sig;
            if (!sigs.TryGetValue(name, out sig))
                return false;
            sig.BoolValue = value;
            var handler = SigChange;
            if (handler != null)
                handler(panel, new SmartObjectEventArgs(sig));
            return true;
        }
    }

    public class BasicTriListWithSmartObject : BasicTriList
    {
        public readonly Dictionary<uint, SmartObject> SmartObjects = new Dictionary<uint, SmartObject>();

        public BasicTriListWithSmartObject(uint id, CrestronControlSystem controlSystem) : base(id, controlSystem) { }

        /// <summary>
        /// Reads a panel's .sgd file: &lt;SmartObject Id="1"&gt;&lt;Signal Name="Up"/&gt;...&lt;/SmartObject&gt;.
        /// </summary>
        public void LoadSmartObjects(string path)
        {
            foreach (var element in XDocument.Load(path).Descendants("SmartObject"))
            {
                var id = uint.Parse(element.Attribute("Id").Value);
                var names = new List<string>();
                foreach (var signal in element.Elements("Signal"))
                    names.Add(signal.Attribute("Name").Value);
                SmartObjects[id] = new SmartObject(id, this, names);
            }
        }
    }

    /// <summary>The TSW-760 touch panel.</summary>
    public class Tsw760 : BasicTriListWithSmartObject
    {
        public Tsw760(uint ipId, CrestronControlSystem controlSystem) : base(ipId, controlSystem) { }
    }
}

namespace Crestron.SimplSharpPro.UI
{
    // Imported by the demos; the panel class they use is in DeviceSupport.
    internal static class UINamespace { }
}

namespace Crestron.SimplSharpPro.Diagnostics
{
    // Imported by the demos; nothing of it is called.
    internal static class DiagnosticsNamespace { }
}

namespace Crestron.SimplSharpPro.CrestronThread
{
    public static class Thread
    {
        public static int MaxNumberOfUserThreads { get; set; }
    }
}
