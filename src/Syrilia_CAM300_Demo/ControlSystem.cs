using System;
using Crestron.SimplSharp;                          				// For Basic SIMPL# Classes
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharpPro;                       				// For Basic SIMPL#Pro classes
using Crestron.SimplSharpPro.CrestronThread;        				// For Threading
using Crestron.SimplSharpPro.Diagnostics;		    				// For System Monitor Access
using Crestron.SimplSharpPro.DeviceSupport;                         // For Generic Device Support
using Crestron.SimplSharpPro.UI;
using Syrilia;

namespace Syrilia_CAM300_Demo
{
    /// <summary>
    /// One touch panel drives two CAM300 drivers, one on serial port 1 and one over IP, and join 20
    /// chooses which one the panel controls.
    /// </summary>
    public class ControlSystem : CrestronControlSystem
    {
        Tsw760 TP;
        CAM300 C300;
        CAM300 C300_IP;

        /// <summary>
        /// ControlSystem Constructor.
        /// Starting v2.05.12, this method should be marked 'public' instead of 'private'.
        /// The constructor is called when the program starts up once the move to SIMPL# Pro 
        /// processing is complete
        /// </summary>
        public ControlSystem()
            : base()
        {
            try
            {
                Thread.MaxNumberOfUserThreads = 20;

                CrestronEnvironment.SystemEventHandler += new SystemEventHandler(ControlSystem_ControllerSystemEventHandler);
                CrestronEnvironment.ProgramStatusEventHandler += new ProgramStatusEventHandler(ControlSystem_ControllerProgramEventHandler);
                CrestronEnvironment.EthernetEventHandler += new EthernetEventHandler(ControlSystem_ControllerEthernetEventHandler);
            }
            catch (Exception e)
            {
                ErrorLog.Error("Error in the constructor: {0}", e.Message);
            }

            // Each device is set up in its own try, so a failure on one still leaves the others
            // built; a driver that fails stays null.
            ComPort Port1 = null;
            try
            {
                Port1 = this.ComPorts[1];
                Port1.Register();
                C300 = new CAM300(ref Port1);                  
            }
            catch 
            {
                ErrorLog.Notice("Broke picking serial port.");
            }

            try
            {
                // Connecting happens inside the constructor. A failure to construct is logged and
                // leaves C300_IP null.
                C300_IP = new CAM300("192.168.0.81");
            }
            catch (Exception e)
            {
                ErrorLog.Notice("Broke initializing or connecting to the C300_IP: {0} | {1}", e.Message, e.InnerException);
            }

            try
            {
                TP = new Tsw760(3, this);
                // The smart object definitions come from the .sgd file in the program's directory,
                // and SmartObjects[1] in InitializeSystem depends on them.
                TP.LoadSmartObjects(Directory.GetApplicationDirectory() + Path.DirectorySeparatorChar + @"Syrilia CAM300 Demo v1.0.sgd");
                TP.Register();
            }
            catch
            {
                ErrorLog.Notice("Error initializing TP.");
            }
        }

        /// <summary>
        /// InitializeSystem - this method gets called after the constructor 
        /// has finished. 
        /// 
        /// Use InitializeSystem to:
        /// * Start threads
        /// * Configure ports, such as serial and verisports
        /// * Start and initialize socket connections
        /// Send initial device configurations
        /// 
        /// Please be aware that InitializeSystem needs to exit quickly also; 
        /// if it doesn't exit in time, the SIMPL#Pro code will exit.
        /// </summary>
        public override void InitializeSystem()
        {
            try
            {
                TP.SigChange += OnTPSigChange;
                TP.SmartObjects[1].SigChange += OnSmartObjectSigChange;
                C300.PropertyChanged += OnCAM300PropertyChanged;
                C300.DebugInfo += OnCAM300Debug;
                // The interval is set before polling is enabled because the timer takes its period
                // when it is created; 60000 ms means one poll a minute, plus one at once.
                C300.RegularPollInterval = 60000;
                C300.EnableRegularPolling = true;
                // Join 20 false selects the serial driver, and its text join shows which driver is
                // selected.
                TP.BooleanInput[20].BoolValue = false;
                TP.StringInput[20].StringValue = "RS232";
            }
            catch (Exception e)
            {
                ErrorLog.Error("Error in InitializeSystem: {0}", e.Message);
            }

            try
            {
                // Kept in a separate try, so a missing serial driver does not stop the IP driver's
                // set-up.
                C300_IP.PropertyChanged += OnCAM300PropertyChanged;
                C300_IP.DebugInfo += OnCAM300Debug;
                C300_IP.RegularPollInterval = 60000;
                C300_IP.EnableRegularPolling = true;
            }
            catch (Exception e)
            {
                ErrorLog.Error("Error in InitializeSystem: {0}", e.Message);
            }
        }

        /// <summary>
        /// Event Handler for Ethernet events: Link Up and Link Down. 
        /// Use these events to close / re-open sockets, etc. 
        /// </summary>
        /// <param name="ethernetEventArgs">This parameter holds the values 
        /// such as whether it's a Link Up or Link Down event. It will also indicate 
        /// wich Ethernet adapter this event belongs to.
        void ControlSystem_ControllerEthernetEventHandler(EthernetEventArgs ethernetEventArgs)
        {
            switch (ethernetEventArgs.EthernetEventType)
            {//Determine the event type Link Up or Link Down
                case (eEthernetEventType.LinkDown):
                    //Next need to determine which adapter the event is for. 
                    //LAN is the adapter is the port connected to external networks.
                    if (ethernetEventArgs.EthernetAdapter == EthernetAdapterType.EthernetLANAdapter)
                    {
                    }
                    break;
                case (eEthernetEventType.LinkUp):
                    if (ethernetEventArgs.EthernetAdapter == EthernetAdapterType.EthernetLANAdapter)
                    {

                    }
                    break;
            }
        }

        /// <summary>
        /// Event Handler for Programmatic events: Stop, Pause, Resume.
        /// Use this event to clean up when a program is stopping, pausing, and resuming.
        /// This event only applies to this SIMPL#Pro program, it doesn't receive events
        /// for other programs stopping
        /// </summary>
        /// <param name="programStatusEventType"></param>
        void ControlSystem_ControllerProgramEventHandler(eProgramStatusEventType programStatusEventType)
        {
            switch (programStatusEventType)
            {
                case (eProgramStatusEventType.Paused):
                    //The program has been paused.  Pause all user threads/timers as needed.
                    break;
                case (eProgramStatusEventType.Resumed):
                    //The program has been resumed. Resume all the user threads/timers as needed.
                    break;
                case (eProgramStatusEventType.Stopping):
                    //The program has been stopped.
                    //Close all threads. 
                    //Shutdown all Client/Servers in the system.
                    //General cleanup.
                    //Unsubscribe to all System Monitor events
                    break;
            }

        }

        /// <summary>
        /// Event Handler for system events, Disk Inserted/Removed, Programs Stopped.
        /// Use this event to clean up when someone types in reboot, or when your SD /USB
        /// removable media is removed.
        /// </summary>
        /// <param name="systemEventType"></param>
        void ControlSystem_ControllerSystemEventHandler(eSystemEventType systemEventType)
        {
            switch (systemEventType)
            {
                case (eSystemEventType.DiskInserted):
                    //Removable media is detected on the system.
                    break;
                case (eSystemEventType.DiskRemoved):
                    //Removable media is detached from the system.
                    break;
                case (eSystemEventType.Rebooting):
                    //The system is rebooting. 
                    //Very limited time to preform clean up and save any settings to disk.
                    break;
            }
        }

        private void OnTPSigChange(BasicTriList list, SigEventArgs args)
        {
            // Chosen on every event from join 20: true picks the IP driver and false the serial
            // one.
            CAM300 Cam = (TP.BooleanInput[20].BoolValue == true) ? C300_IP : C300;

            switch (args.Sig.Type)
            {
                case eSigType.Bool:
                    // Only presses act; releases of these joins are ignored.
                    if (args.Sig.BoolValue)
                        switch(args.Sig.Number)                        
                        {
                            case 11:
                            case 12:
                            case 13:
                            case 14:
                                // Joins 11..14 select inputs 1..4, so join 13 sends input 3.
                                Cam.SetInput((ushort)(args.Sig.Number - 10));
                                break;
                            case 20:
                                // Toggles the selection, so later presses and feedback go to the
                                // other driver.
                                list.BooleanInput[20].BoolValue = !list.BooleanInput[20].BoolValue;
                                list.StringInput[20].StringValue = (list.BooleanInput[20].BoolValue == true) ? "IP" : "RS232";
                                break;
                            case 21:
                                // Zooms the camera of the input last reported, by 5 per press;
                                // CurrentInput is 1 until a VIEW report arrives.
                                Cam.ZoomIn(Cam.CurrentInput, 5);
                                break;
                            case 22:
                                Cam.ZoomOut(Cam.CurrentInput, 5);
                                break;
                            case 31:
                                Cam.Blackout();
                                break;
                            case 32:
                                Cam.UnBlackout();
                                break;
                            case 61:
                                // Joins 61..72 hold three buttons per input, in the order Off,
                                // Ninety, OneEighty. The join is 61 + (input - 1) * 3 + state, so
                                // input 3 Ninety is 67 + 1 = 68.
                                Cam.SetInversionState[1] = InversionState.Off;
                                break;
                            case 62:
                                Cam.SetInversionState[1] = InversionState.Ninety;
                                break;
                            case 63:
                                Cam.SetInversionState[1] = InversionState.OneEighty;
                                break;
                            case 64:
                                Cam.SetInversionState[2] = InversionState.Off;
                                break;
                            case 65:
                                Cam.SetInversionState[2] = InversionState.Ninety;
                                break;
                            case 66:
                                Cam.SetInversionState[2] = InversionState.OneEighty;
                                break;
                            case 67:
                                Cam.SetInversionState[3] = InversionState.Off;
                                break;
                            case 68:
                                Cam.SetInversionState[3] = InversionState.Ninety;
                                break;
                            case 69:
                                Cam.SetInversionState[3] = InversionState.OneEighty;
                                break;
                            case 70:
                                Cam.SetInversionState[4] = InversionState.Off;
                                break;
                            case 71:
                                Cam.SetInversionState[4] = InversionState.Ninety;
                                break;
                            case 72:
                                Cam.SetInversionState[4] = InversionState.OneEighty; 
                                break;
                        }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles the directional pad of smart object 1 by signal name.
        /// </summary>
        private void OnSmartObjectSigChange(GenericBase device, SmartObjectEventArgs args)
        {
            CAM300 Cam = (TP.BooleanInput[20].BoolValue == true) ? C300_IP : C300;

            // A press (true) starts the move on the current input's camera, and the release stops
            // that axis.
            switch (args.Sig.Name)
            {
                case "Up":
                    if (args.Sig.BoolValue == true)
                        Cam.TiltUp(Cam.CurrentInput);
                    else
                        Cam.StopTilt(Cam.CurrentInput);
                    break;
                case "Down":
                    if (args.Sig.BoolValue == true)
                        Cam.TiltDown(Cam.CurrentInput);
                    else
                        Cam.StopTilt(Cam.CurrentInput);
                    break;
                // Left maps to counterclockwise pan and Right to clockwise.
                case "Left":
                    if (args.Sig.BoolValue == true)
                        Cam.PanCounterClockwise(Cam.CurrentInput);
                    else
                        Cam.StopPan(Cam.CurrentInput);
                    break;
                case "Right":
                    if (args.Sig.BoolValue == true)
                        Cam.PanClockwise(Cam.CurrentInput);
                    else
                        Cam.StopPan(Cam.CurrentInput);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Feedback from both drivers comes through this one handler, and PropertyName decides
        /// which joins are written.
        /// </summary>
        private void OnCAM300PropertyChanged(object sender, Syrilia.PropertyChangedEventArgs args)
        {
            CAM300 Cam = (TP.BooleanInput[20].BoolValue == true) ? C300_IP : C300;
            // Events from the driver not selected are dropped, so the panel shows only the
            // selected device.
            if (sender != Cam)
                return;

            switch (args.PropertyName)
            {
                case "MACAddress":
                    TP.StringInput[51].StringValue = (string)args.PropertyValue;
                    break;
                case "IPAddress":
                    TP.StringInput[52].StringValue = (string)args.PropertyValue;
                    break;
                case "StreamerApp":
                    TP.StringInput[53].StringValue = (string)args.PropertyValue;
                    break;
                case "CurrentSource":
                    // Interlocks joins 11..14, so only the reported input's button is on.
                    for (uint i = 1; i < 5; i++)
                    {
                        // The value is unboxed as ushort, the type CAM300 raises it with; any
                        // other boxed type would throw InvalidCastException.
                        if((ushort)args.PropertyValue == i)
                            TP.BooleanInput[(i + 10)].BoolValue = true;
                        else
                            TP.BooleanInput[(i + 10)].BoolValue = false;
                    }
                    break;
                case "Blackout":
                    // Joins 31 and 32 are kept opposite: 31 is on while blacked out and 32
                    // otherwise, and the false is set before the true so both are never on
                    // together.
                    if ((bool)args.PropertyValue == false)
                    {
                        TP.BooleanInput[31].BoolValue = false;
                        TP.BooleanInput[32].BoolValue = true;
                    }
                    else
                    {
                        TP.BooleanInput[32].BoolValue = false;
                        TP.BooleanInput[31].BoolValue = true;
                    }
                    break;
                case "SubnetMask":
                    TP.StringInput[54].StringValue = (string)args.PropertyValue;
                    break;
                default:
                    break;
            }

            // Runs after the switch because these names carry an input number and match no case.
            if (args.PropertyName.Contains("InversionStateFB["))
            {
                // Reads one character after the '[', so only inputs 1..9 read correctly;
                // "InversionStateFB[2]" gives 2.
                uint input = Convert.ToUInt32(args.PropertyName.Substring("InversionStateFB[".Length, 1));
                uint[] buttonNumbers = new uint[3];

                switch (input)
                {
                    case 1:
                        buttonNumbers = new uint[] { 61, 62, 63 };
                        break;
                    case 2:
                        buttonNumbers = new uint[] { 64, 65, 66 };
                        break;
                    case 3:
                        buttonNumbers = new uint[] { 67, 68, 69 };
                        break;
                    case 4:
                        buttonNumbers = new uint[] { 70, 71, 72 };
                        break;
                }

                // Reads the stored state rather than args.PropertyValue; both hold the same value,
                // since the driver stores before raising.
                switch (Cam.InversionStateFB[(int)input])
                {
                    case InversionState.Off:
                        // The two other buttons are cleared before this one is set, so at most one
                        // is on at any time.
                        TP.BooleanInput[buttonNumbers[1]].BoolValue = false;
                        TP.BooleanInput[buttonNumbers[2]].BoolValue = false;
                        TP.BooleanInput[buttonNumbers[0]].BoolValue = true;
                        break;
                    case InversionState.Ninety:
                        TP.BooleanInput[buttonNumbers[0]].BoolValue = false;
                        TP.BooleanInput[buttonNumbers[2]].BoolValue = false;
                        TP.BooleanInput[buttonNumbers[1]].BoolValue = true;
                        break;
                    case InversionState.OneEighty:
                        TP.BooleanInput[buttonNumbers[0]].BoolValue = false;
                        TP.BooleanInput[buttonNumbers[1]].BoolValue = false;
                        TP.BooleanInput[buttonNumbers[2]].BoolValue = true;
                        break;
                }
            }


            if (args.PropertyName.Contains("CurrentResolutions["))
            {
                uint input = Convert.ToUInt32(args.PropertyName.Substring("CurrentResolutions[".Length, 1));
                // String joins 11..14 show the resolution text of inputs 1..4.
                TP.StringInput[input + 10].StringValue = Cam.CurrentResolutions[(int)input];
            }
        }

        private void OnCAM300Debug(object sender, DebugEventArgs args)
        {
        }
    }
}
