// Stand-in for the Crestron processor's SIMPL# runtime (Crestron.SimplSharp), which can't be had here.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    public class CCriticalSection
    {
        public void Enter() { Monitor.Enter(this); }

        public void Leave() { Monitor.Exit(this); }
    }

    public class CEvent
    {
        private readonly ManualResetEvent handle = new ManualResetEvent(false);

        public void Close() { handle.Close(); }

        public bool Reset() { return handle.Reset(); }

        public bool Set() { return handle.Set(); }

        public bool Wait(int timeOutInMs) { return handle.WaitOne(timeOutInMs); }
    }

    public class CMutex
    {
        private readonly Mutex mutex = new Mutex();

        public void Close() { mutex.Close(); }

        public void ReleaseMutex() { mutex.ReleaseMutex(); }

        public bool WaitForMutex() { return mutex.WaitOne(); }
    }

    /// <summary>
    /// The processor's error log: here, lines on standard error.
    /// </summary>
    public static class ErrorLog
    {
        public static void Error(string format, params object[] args) { Write("Error", format, args); }

        public static void Notice(string format, params object[] args) { Write("Notice", format, args); }

        private static void Write(string level, string format, params object[] args)
        {
            Console.Error.WriteLine(level + ": " + string.Format(format, args));
        }
    }

    public delegate void CTimerCallbackFunction(object userSpecific);

    /// <summary>
    /// Calls back after dueTime ms, then every repeatPeriod ms (once only if repeatPeriod is negative).
    /// </summary>
    public class CTimer : IDisposable
    {
        private readonly Timer timer;

        public CTimer(CTimerCallbackFunction callback, object userSpecific, long dueTime, long repeatPeriod)
        {
            timer = new Timer(state => callback(state), userSpecific, dueTime, repeatPeriod < 0 ? Timeout.Infinite : repeatPeriod);
        }

        public void Stop() { timer.Change(Timeout.Infinite, Timeout.Infinite); }

        public void Dispose() { timer.Dispose(); }
    }

    public enum eSystemEventType { DiskInserted, DiskRemoved, Rebooting }

    public enum eProgramStatusEventType { Paused, Resumed, Stopping }

    public enum eEthernetEventType { LinkDown, LinkUp }

    public enum EthernetAdapterType { EthernetLANAdapter, EthernetCSAdapter }

    public class EthernetEventArgs : EventArgs
    {
        public eEthernetEventType EthernetEventType;
        public EthernetAdapterType EthernetAdapter;
    }

    public delegate void SystemEventHandler(eSystemEventType systemEventType);

    public delegate void ProgramStatusEventHandler(eProgramStatusEventType programEventType);

    public delegate void EthernetEventHandler(EthernetEventArgs ethernetEventArgs);

    /// <summary>
    /// Nothing in this stub raises these three events, so handlers added to them never run; on a
    /// processor the runtime raises them for system events such as a reboot, for program pause,
    /// resume and stop, and for Ethernet link changes.
    /// </summary>
    public static class CrestronEnvironment
    {
        public static event SystemEventHandler SystemEventHandler;
        public static event ProgramStatusEventHandler ProgramStatusEventHandler;
        public static event EthernetEventHandler EthernetEventHandler;
    }
}

namespace Crestron.SimplSharp.Reflection
{
    // Imported by FENVEBEX; nothing of it is called.
    internal static class ReflectionNamespace { }
}

namespace Amib.Threading
{
    // Imported by FENVEBEX; nothing of it is called.
    internal static class ThreadingNamespace { }
}
