// Stand-in for the Crestron processor's SIMPL+ runtime (Crestron.Logos.SplusObjects), which can't be had here.
// Only what the three SIMPL+ modules call, plus the side the processor uses to set inputs and read outputs.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Crestron.Logos.SplusLibrary;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII,
        eEncodingUTF16
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    /// <summary>
    /// A SIMPL+ STRING: keeps at most its declared size, as on the processor.
    /// </summary>
    public class CrestronString
    {
        private string value = "";
        private readonly int size;

        public CrestronString(CrestronStringEncoding encoding, int size, SplusObject owner)
        {
            this.size = size;
        }

        public CrestronString(string value)
        {
            size = int.MaxValue;
            this.value = value ?? "";
        }

        public void UpdateValue(CrestronString newValue)
        {
            var text = newValue == null ? "" : newValue.value;
            value = text.Length > size ? text.Substring(0, size) : text;
        }

        public static implicit operator CrestronString(string value)
        {
            return new CrestronString(value);
        }

        public static CrestronString operator +(CrestronString a, CrestronString b)
        {
            return new CrestronString(a.ToString() + b.ToString());
        }

        public static bool operator ==(CrestronString a, string b)
        {
            return (object)a != null && a.value == b;
        }

        public static bool operator !=(CrestronString a, string b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj != null && obj.ToString() == value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        public override string ToString()
        {
            return value;
        }
    }

    public delegate object SplusInputHandler(object eventInfo);

    public delegate void WaitFunction(object stateInfo);

    /// <summary>
    /// One event handler of an input. A handler made with noReentry is not started again while it still runs.
    /// </summary>
    public class InputChangeHandlerWrapper
    {
        private readonly SplusInputHandler handler;
        private readonly bool noReentry;
        private int running;

        public InputChangeHandlerWrapper(SplusInputHandler handler, bool noReentry)
        {
            this.handler = handler;
            this.noReentry = noReentry;
        }

        internal void Start(SignalEventArgs args)
        {
            if (noReentry && Interlocked.CompareExchange(ref running, 1, 0) != 0)
                return;
            var thread = new Thread(() =>
            {
                try { handler(args); }
                finally { Interlocked.Exchange(ref running, 0); }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }

    public class SignalEventArgs : EventArgs
    {
        public readonly object Signal;

        public SignalEventArgs(object signal)
        {
            Signal = signal;
        }
    }

    public abstract class SplusSignal
    {
        protected readonly SplusObject Owner;
        public readonly uint Number;

        protected SplusSignal(uint number, SplusObject owner)
        {
            Number = number;
            Owner = owner;
        }

        protected static void Fire(List<InputChangeHandlerWrapper> handlers, object signal)
        {
            foreach (var handler in handlers.ToArray())
                handler.Start(new SignalEventArgs(signal));
        }
    }

    public class DigitalInput : SplusSignal
    {
        public readonly List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();
        public readonly List<InputChangeHandlerWrapper> OnDigitalRelease = new List<InputChangeHandlerWrapper>();
        public ushort Value { get; private set; }

        public DigitalInput(uint number, SplusObject owner) : base(number, owner) { }

        /// <summary>Set from outside: a rising edge runs the push handlers, a falling edge the release handlers.</summary>
        public void Set(bool high)
        {
            var was = Value != 0;
            Value = (ushort)(high ? 1 : 0);
            if (high && !was)
                Fire(OnDigitalPush, this);
            else if (!high && was)
                Fire(OnDigitalRelease, this);
        }
    }

    public class AnalogInput : SplusSignal
    {
        public readonly List<InputChangeHandlerWrapper> OnAnalogChange = new List<InputChangeHandlerWrapper>();
        public ushort UshortValue { get; private set; }
        public short ShortValue { get { return (short)UshortValue; } }

        public AnalogInput(uint number, SplusObject owner) : base(number, owner) { }

        /// <summary>Set from outside: runs the change handlers.</summary>
        public void Set(ushort value)
        {
            UshortValue = value;
            Fire(OnAnalogChange, this);
        }
    }

    public class StringInput : SplusSignal
    {
        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();
        protected string Text = "";

        /// <summary>
        /// The declared size is ignored here, so this input and the BufferInput built on it keep
        /// text of any length; on the processor a STRING_INPUT or BUFFER_INPUT holds at most the
        /// size it was declared with.
        /// </summary>
        public StringInput(uint number, ushort size, SplusObject owner) : base(number, owner) { }

        public override string ToString()
        {
            lock (this) return Text;
        }

        /// <summary>Set from outside: runs the change handlers.</summary>
        public virtual void Set(string value)
        {
            lock (this) Text = value;
            Fire(OnSerialChange, this);
        }

        /// <summary>
        /// Blocks until the delimiter is in the text, then removes and returns the text through it.
        /// </summary>
        internal string Gather(string delimiter)
        {
            lock (this)
            {
                int at;
                while ((at = Text.IndexOf(delimiter, StringComparison.Ordinal)) < 0)
                    Monitor.Wait(this);
                var gathered = Text.Substring(0, at + delimiter.Length);
                Text = Text.Substring(at + delimiter.Length);
                return gathered;
            }
        }
    }

    /// <summary>
    /// A BUFFER_INPUT: what arrives is kept, appended to what is there.
    /// </summary>
    public class BufferInput : StringInput
    {
        public BufferInput(uint number, ushort size, SplusObject owner) : base(number, size, owner) { }

        public override void Set(string value)
        {
            lock (this)
            {
                Text += value;
                Monitor.PulseAll(this);
            }
            Fire(OnSerialChange, this);
        }
    }

    /// <summary>
    /// A digital or analog output: keeps its value and reports a change.
    /// </summary>
    public abstract class UShortOutput : SplusSignal
    {
        private ushort value;

        protected UShortOutput(uint number, SplusObject owner) : base(number, owner) { }

        public ushort Value
        {
            get { return value; }
            set
            {
                var changed = this.value != value;
                this.value = value;
                if (changed)
                    Owner.ReportOutput(this, value.ToString());
            }
        }
    }

    public class DigitalOutput : UShortOutput
    {
        public DigitalOutput(uint number, SplusObject owner) : base(number, owner) { }
    }

    public class AnalogOutput : UShortOutput
    {
        public AnalogOutput(uint number, SplusObject owner) : base(number, owner) { }
    }

    public class StringOutput : SplusSignal
    {
        public string Value { get; private set; }

        public StringOutput(uint number, SplusObject owner) : base(number, owner)
        {
            Value = "";
        }

        public void UpdateValue(CrestronString newValue)
        {
            Value = newValue.ToString();
            Owner.ReportOutput(this, Value);
        }
    }

    public class UShortParameter : SplusSignal
    {
        public ushort Value { get; set; }

        public UShortParameter(uint number, SplusObject owner) : base(number, owner) { }
    }

    public class SimplPlusException : Exception
    {
        public SimplPlusException(Exception inner, SplusObject owner) : base(inner.Message, inner) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int size, bool isNvram, bool isLocal) { }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller) { }

        public void PopulateCustomAttributeList(bool isNvram) { }
    }

    public class SocketInfo
    {
        public bool ResolveHostName { get; private set; }

        public SocketInfo(int socketCount, SplusObject owner)
        {
            ResolveHostName = true;
        }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName { get; set; }
    }

    /// <summary>
    /// A pending WAIT of a module.
    /// </summary>
    public class Wait
    {
        internal readonly string Name;
        internal Timer Timer;
        private readonly SplusObject owner;

        internal Wait(string name, SplusObject owner)
        {
            Name = name;
            this.owner = owner;
        }

        public void RemoveFromList()
        {
            owner.RemoveWait(this);
        }
    }

    /// <summary>
    /// The base of a compiled SIMPL+ module.
    /// </summary>
    public abstract class SplusObject
    {
        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, UShortParameter> m_ParameterList = new Dictionary<uint, UShortParameter>();
        protected SplusStructureBase NVRAM;

        private readonly Dictionary<string, Wait> waits = new Dictionary<string, Wait>();
        private Dictionary<object, string> names;
        public readonly string InstanceName;

        /// <summary>Raised with the SIMPL+ name and the new value of each output that changes (each TX$-like string output that is set).</summary>
        public event Action<string, string> OutputChanged;

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding)
        {
            InstanceName = instanceName;
        }

        public abstract void LogosSplusInitialize();

        public abstract void LogosSimplSharpInitialize();

        public abstract object FunctionMain(object obj);

        /// <summary>An input, output or parameter by its SIMPL+ name, e.g. "RX$" or "BLACKOUT_FB"; null if there is none.</summary>
        public SplusSignal Signal(string name)
        {
            foreach (var pair in Names())
                if (pair.Value == name)
                    return (SplusSignal)pair.Key;
            return null;
        }

        private Dictionary<object, string> Names()
        {
            if (names == null)
            {
                var found = new Dictionary<object, string>();
                foreach (var field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    var value = field.GetValue(this);
                    if (value is SplusSignal && !found.ContainsKey(value))
                        found[value] = field.Name.Replace("__DOLLAR__", "$");
                }
                names = found;
            }
            return names;
        }

        internal void ReportOutput(SplusSignal output, string value)
        {
            var handler = OutputChanged;
            string name;
            if (handler != null && Names().TryGetValue(output, out name))
                handler(name, value);
        }

        protected SplusExecutionContext SplusThreadStartCode(object eventInfo)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        /// <summary>
        /// Returns at once in this stub; on the processor, compiled SIMPL+ modules call this to
        /// hold an event handler back until the module's start-up has finished.
        /// </summary>
        protected void WaitForInitializationComplete() { }

        protected void ObjectCatchHandler(Exception e)
        {
            Trace("{0}: {1}", InstanceName, e.Message);
        }

        protected void ObjectFinallyHandler() { }

        protected void ObjectFinallyHandler(object eventInfo) { }

        /// <summary>Runs fn once after time hundredths of a second, unless a wait of that name is already pending or it is cancelled.</summary>
        protected void CreateWait(string name, int time, WaitFunction fn)
        {
            lock (waits)
            {
                if (waits.ContainsKey(name))
                    return;
                var wait = new Wait(name, this);
                waits[name] = wait;
                wait.Timer = new Timer(state => fn(wait), null, time * 10, Timeout.Infinite);
            }
        }

        protected void CancelWait(string name)
        {
            lock (waits)
            {
                Wait wait;
                if (waits.TryGetValue(name, out wait))
                {
                    wait.Timer.Dispose();
                    waits.Remove(name);
                }
            }
        }

        internal void RemoveWait(Wait wait)
        {
            lock (waits)
            {
                Wait pending;
                if (waits.TryGetValue(wait.Name, out pending) && pending == wait)
                    waits.Remove(wait.Name);
            }
        }

        protected void Trace(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }

        protected void MakeString(StringOutput output, string format, params object[] args)
        {
            output.UpdateValue(string.Format(format, args));
        }
    }
}
