/*
 * Runs a touch panel against two SHARE2U drivers, one on the controller's first serial port and
 * one over IP. Boolean feedback join 20 on the panel selects the active driver, and it also holds
 * that choice as state. The panel's button, joystick and driver-feedback handlers each read join
 * 20 before doing anything. Button presses become driver commands. Property-change events from the
 * active driver are written back to panel joins as interlocked button feedback and text. The
 * constructor creates the devices, and InitializeSystem later wires their events, so both must run
 * in that order.
 */
using System;
using Crestron.SimplSharp; // For Basic SIMPL# Classes
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharpPro; // For Basic SIMPL#Pro classes
using Crestron.SimplSharpPro.CrestronThread;
using Crestron.SimplSharpPro.DeviceSupport;
using Crestron.SimplSharpPro.UI;
using Syrilia;

namespace Syrilia_Share2U_Demo
{
    /// <summary>
    /// Control program entry class; the runtime constructs it and then calls InitializeSystem.
    /// </summary>
    public class ControlSystem : CrestronControlSystem
    {
        /// <summary>
        /// Touch panel. It is the source of all user input and the target of all feedback,
        /// including the driver selector on boolean join 20.
        /// </summary>
        Tsw760 TP;
        /// <summary>
        /// Driver on the serial port. It stays null if port setup throws in the constructor.
        /// </summary>
        SHARE2U SHR2U;
        /// <summary>
        /// Driver that talks over the network. It stays null if its constructor throws.
        /// </summary>
        SHARE2U SHR2U_IP;
        /// <summary>
        /// Camera that pan, tilt and zoom commands act on. It is set to 1 or 2 by panel joins 28
        /// and 29 and shared by the button and joystick handlers.
        /// </summary>
        ushort camNumber = 1;

        /// <summary>
        /// Only creates and registers devices; event subscriptions wait for InitializeSystem.
        /// </summary>
        public ControlSystem()
        {
            try
            {
                // Raises the limit on user threads the program may create.
                Thread.MaxNumberOfUserThreads = 20;
                //Subscribe to the controller events (System, Program, and Ethernet)
                CrestronEnvironment.SystemEventHandler += new SystemEventHandler(ControlSystem_ControllerSystemEventHandler);
                CrestronEnvironment.ProgramStatusEventHandler += new ProgramStatusEventHandler(ControlSystem_ControllerProgramEventHandler);
                CrestronEnvironment.EthernetEventHandler += new EthernetEventHandler(ControlSystem_ControllerEthernetEventHandler);
            }
            catch (Exception e)
            {
                ErrorLog.Error("Error in the constructor: {0}", e.Message);
            }

            // Declared outside the try so the reference can be passed by ref to the driver
            // constructor.
            ComPort com = null;
            try
            {
                // Uses the controller's first COM port, which must be registered with the system
                // before the driver uses it.
                com = this.ComPorts[1];
                com.Register();
                SHR2U = new SHARE2U(ref com);
            }
            catch
            {
                // On failure SHR2U stays null and the serial half of the demo is unusable.
                ErrorLog.Notice("Broke picking serial port.");
            }

            try
            {
                // Each driver is built in its own try block, so a failure creating one does not
                // stop the other or the panel from being set up.
                SHR2U_IP = new SHARE2U("192.168.0.81");
            }
            catch (Exception e)
            {
                ErrorLog.Notice("Broke initializing or connecting to the SHR2U_IP: {0} | {1}", e.Message, e.InnerException);
            }


            try
            {
                // Panel at IP ID 0x03, owned by this control system.
                TP = new Tsw760(0x0003, this);
                // Loads the smart graphic definition from the program's folder so that
                // SmartObjects[1], used in InitializeSystem, exists. This must happen before
                // Register.
                TP.LoadSmartObjects(Directory.GetApplicationDirectory() + Path.DirectorySeparatorChar + "Syrilia Share2(U) Demo v1.0.sgd");
                TP.Register();
                
            }
            catch
            {
                ErrorLog.Notice("Error initializing TP.");
            }
        }

        /// <summary>
        /// Called after the constructor. Each try block stops at its first exception, so a null TP
        /// also skips the serial driver's subscriptions and polling in the first block.
        /// </summary>
        public override void InitializeSystem()
        {
            try
            {
                //Subscribe to the joins from the TP and some extra events
                TP.SigChange += OnTPSigChange;
                // Smart object 1 carries the PTZ joystick whose signals are handled by name in
                // OnSmartObjectSigChange.
                TP.SmartObjects[1].SigChange += OnSmartObjectSigChange;

                // Both drivers share one property handler, which filters by sender so only the
                // active driver's updates reach the panel.
                SHR2U.PropertyChanged += OnSHARE2UPropertyChanged;
                SHR2U.DebugInfo += OnSHARE2UDebug;

                //Poll for all information every 60 seconds
                SHR2U.RegularPollInterval = 60000;
                // Interval is in milliseconds, so 60000 means a full poll every 60 seconds.
                SHR2U.EnableRegularPolling = true;

                //Initialize to RS232 Mode since that is how the driver is intialized
                TP.BooleanInput[20].BoolValue = false;
                // Join 20 false selects the serial driver in every handler; the text join shows
                // the matching mode name.
                TP.StringInput[20].StringValue = "RS232";
            }
            catch (Exception e)
            {
                ErrorLog.Error("Error in InitializeSystem: {0}", e.Message);
            }

            try
            {
                // The IP driver gets the same handlers and polling as the serial one, so it stays
                // current even while not selected.
                SHR2U_IP.PropertyChanged += OnSHARE2UPropertyChanged;
                SHR2U_IP.DebugInfo += OnSHARE2UDebug;

                //Poll for all information every 60 seconds
                SHR2U_IP.RegularPollInterval = 60000;
                SHR2U_IP.EnableRegularPolling = true;
                
            }
            catch (Exception e)
            {
                ErrorLog.Error("Error in InitializeSystem: {0}", e.Message);
            }
        }

        /// <summary>
        /// Runtime network-link callback. Both link-down and link-up branches only test whether the
        /// event concerns the LAN adapter.
        /// </summary>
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
        /// Runtime callback for pause, resume and stop of this program.
        /// </summary>
        void ControlSystem_ControllerProgramEventHandler(eProgramStatusEventType programStatusEventType)
        {
            switch (programStatusEventType)
            {
                case (eProgramStatusEventType.Paused):
                    //The program has been paused.
                    break;
                case (eProgramStatusEventType.Resumed):
                    //The program has been resumed.
                    break;
                case (eProgramStatusEventType.Stopping):
                    //The program has been stopped.
                    break;
            }
        }

        /// <summary>
        /// Runtime callback for controller-wide events such as removable media and reboot.
        /// </summary>
        void ControlSystem_ControllerSystemEventHandler(eSystemEventType systemEventType)
        {
            switch (systemEventType)
            {
                case (eSystemEventType.DiskInserted):
                    //Removable media was detected on the system
                    break;
                case (eSystemEventType.DiskRemoved):
                    //Removable media was detached from the system
                    break;
                case (eSystemEventType.Rebooting):
                    //The system is rebooting. 
                    break;
            }
        }

        /// <summary>
        /// Handles panel buttons. Driver choice is made at the start of each event, so a toggle on
        /// join 20 affects only later presses.
        /// </summary>
        void OnTPSigChange(BasicTriList list, SigEventArgs args)
        {
            SHARE2U SHR2U_DRV;
            // True on join 20 means IP mode, false means serial; the join is both the selector and
            // its feedback.
            if (TP.BooleanInput[20].BoolValue == true)
                SHR2U_DRV = SHR2U_IP;
            else
                SHR2U_DRV = SHR2U;

                switch (args.Sig.Type)
                {
                    case eSigType.Bool:
                        // Only acts on press (value true); releases of these buttons are ignored.
                        if (args.Sig.BoolValue)
                        {
                            switch (args.Sig.Number)
                            {
                                //SHR2U
                                case 10:
                                    // Joins 10 to 17 each select one layout; the same joins are
                                    // lit as feedback in OnSHARE2UPropertyChanged.
                                    SHR2U_DRV.SetLayout(Layout.TwoWay_PictureByPicture);
                                    break;
                                case 11:
                                    SHR2U_DRV.SetLayout(Layout.TwoWayCollaboration);
                                    break;
                                case 12:
                                    SHR2U_DRV.SetLayout(Layout.TwoWay_Equal);
                                    break;
                                case 13:
                                    SHR2U_DRV.SetLayout(Layout.ThreeWay_PictureByPicture);
                                    break;
                                case 14:
                                    SHR2U_DRV.SetLayout(Layout.ThreeWay_Equal);
                                    break;
                                case 15:
                                    SHR2U_DRV.SetLayout(Layout.FourWay_Equal);
                                    break;
                                case 16:
                                    SHR2U_DRV.SetLayout(Layout.FiveWay_Equal);
                                    break;
                                case 17:
                                    SHR2U_DRV.SetLayout(Layout.SixWay_Equal);
                                    break;
                                case 19: //Video Swap
                                    SHR2U_DRV.SwapVideo();
                                    break;
                                case 20: //IP Connection Toggle
                                    // Flips the selector join itself and relabels string join 20.
                                    // No driver command is sent, and panel feedback is not
                                    // refreshed until the newly active driver raises events.
                                    list.BooleanInput[20].BoolValue = !list.BooleanInput[20].BoolValue;
                                    if (list.BooleanInput[20].BoolValue == true)
                                        list.StringInput[20].StringValue = "IP";
                                    else
                                        list.StringInput[20].StringValue = "RS232";
                                    break;
                                case 21: //Zoom In
                                    // Zooms the camera chosen by joins 28 and 29, passing 5 as the
                                    // second argument. Zoom has no stop on release because
                                    // releases are ignored above.
                                    SHR2U_DRV.ZoomIn(camNumber, 5);
                                    break;
                                case 22: //Zoom Out
                                    SHR2U_DRV.ZoomOut(camNumber, 5);
                                    break;
                                case 28: //PanTiltZoom 1
                                    // Only changes which camera later zoom and joystick commands
                                    // address; nothing is sent to the driver.
                                    camNumber = 1;
                                    break;
                                case 29: //PanTiltZoom 2
                                    camNumber = 2;
                                    break;
                                case 31: //Blackout
                                    SHR2U_DRV.Blackout();
                                    break;
                                case 32: //Unblackout
                                    SHR2U_DRV.UnBlackout();
                                    break;

                                //Inversion Commands
                                case 61: //Side A Standard
                                    // Indexer positions 1 to 4 are Side A, Side B, Side C and ADA,
                                    // matching the feedback joins 61 to 72 in groups of three.
                                    SHR2U_DRV.SetInversionState[1] = InversionState.Standard;
                                    break;
                                case 62: //Side A VC 1
                                    SHR2U_DRV.SetInversionState[1] = InversionState.VC1;
                                    break;
                                case 63: //Side A Vc2
                                    SHR2U_DRV.SetInversionState[1] = InversionState.VC2;
                                    break;
                                case 64: //Side B Standard
                                    SHR2U_DRV.SetInversionState[2] = InversionState.Standard;
                                    break;
                                case 65: //Side B VC 1
                                    SHR2U_DRV.SetInversionState[2] = InversionState.VC1;
                                    break;
                                case 66: //Side B Vc2
                                    SHR2U_DRV.SetInversionState[2] = InversionState.VC2;
                                    break;
                                case 67: //Side C Standard
                                    SHR2U_DRV.SetInversionState[3] = InversionState.Standard;
                                    break;
                                case 68: //Side C VC 1
                                    SHR2U_DRV.SetInversionState[3] = InversionState.VC1;
                                    break;
                                case 69: //Side C Vc2
                                    SHR2U_DRV.SetInversionState[3] = InversionState.VC2;
                                    break;
                                case 70: //ADA Standard
                                    SHR2U_DRV.SetInversionState[4] = InversionState.Standard;
                                    break;
                                case 71: //ADA VC 1
                                    SHR2U_DRV.SetInversionState[4] = InversionState.VC1;
                                    break;
                                case 72: //ADA Vc2
                                    SHR2U_DRV.SetInversionState[4] = InversionState.VC2;
                                    break;
                            }
                        }
                        break;
                }
        }

        /// <summary>
        /// Joystick handler keyed by signal name. Unlike buttons, both edges matter: press starts
        /// motion and release stops it on the same axis.
        /// </summary>
        void OnSmartObjectSigChange(GenericBase device, SmartObjectEventArgs args)
        {
            SHARE2U SHR2U_DRV;
            if (TP.BooleanInput[20].BoolValue == true)
                SHR2U_DRV = SHR2U_IP;
            else
                SHR2U_DRV = SHR2U;

            switch (args.Sig.Name)
            {
                //SES_PTZ JOYSTICK
                case "Up":
                    // Release of Up or Down sends StopTilt, so motion lasts only while the
                    // direction is held.
                    if (args.Sig.BoolValue)
                        SHR2U_DRV.TiltUp(camNumber);
                    else
                        SHR2U_DRV.StopTilt(camNumber);
                    break;
                case "Down":
                    if (args.Sig.BoolValue)
                        SHR2U_DRV.TiltDown(camNumber);
                    else
                        SHR2U_DRV.StopTilt(camNumber);
                    break;
                case "Left":
                    // Left maps to counterclockwise pan and Right to clockwise.
                    if (args.Sig.BoolValue)
                        SHR2U_DRV.PanCounterClockwise(camNumber);
                    else
                        SHR2U_DRV.StopPan(camNumber);
                    break;
                case "Right":
                    if (args.Sig.BoolValue)
                        SHR2U_DRV.PanClockwise(camNumber);
                    else
                        SHR2U_DRV.StopPan(camNumber);
                    break;
            }
        }

        /// <summary>
        /// Mirrors driver state onto the panel. The active driver is chosen by join 20 at event
        /// time.
        /// </summary>
        void OnSHARE2UPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            SHARE2U SHR2U_DRV;
            if (TP.BooleanInput[20].BoolValue == true)
                SHR2U_DRV = SHR2U_IP;
            else
                SHR2U_DRV = SHR2U;
            // Events from the inactive driver are dropped, so its polled values never overwrite
            // the panel.
            if (sender != SHR2U_DRV)
                return;

            switch (args.PropertyName)
            {
                case "MACAddress":
                    // String joins 51 to 54 show MAC address, IP address, streamer app and subnet
                    // mask; the value is cast to string directly.
                    TP.StringInput[51].StringValue = (string)args.PropertyValue;
                    break;
                case "IPAddress":
                    TP.StringInput[52].StringValue = (string)args.PropertyValue;
                    break;
                case "StreamerApp":
                    TP.StringInput[53].StringValue = (string)args.PropertyValue;
                    break;
                case "CurrentLayout":
                    // Each layout and its _Dup variant light the same button, the one that selects
                    // the base layout. For example, FourWay_Equal_Dup lights join 15.
                    Layout layout = (Layout)args.PropertyValue;
                    switch (layout)
                    {
                        case Layout.TwoWay_PictureByPicture:
                        case Layout.TwoWay_PictureByPicture_Dup:
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 10);
                            break;
                        case Layout.TwoWay_Equal:
                        case Layout.TwoWay_Equal_Dup:
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 12);
                            break;
                        case Layout.ThreeWay_Equal:
                        case Layout.ThreeWay_Equal_Dup:
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 14);
                            break;
                        case Layout.FourWay_Equal:
                        case Layout.FourWay_Equal_Dup:
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 15);
                            break;
                        case Layout.FiveWay_Equal:
                        case Layout.FiveWay_Equal_Dup:
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 16);
                            break;
                        case Layout.SixWay_Equal:
                        case Layout.SixWay_Equal_Dup:
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 17);
                            break;

                        case Layout.TwoWayCollaboration:
                        case Layout.TwoWayCollaboration_Dup:   
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 11);
                            break;
                        case Layout.ThreeWay_PictureByPicture:
                        case Layout.ThreeWay_PictureByPicture_Dup:
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 13);
                            break;
                      }
                    break;
                case "Blackout":
                    // Blackout and unblackout buttons (31 and 32) are kept opposite; the one being
                    // turned off is cleared before the other is set.
                    if ((bool)args.PropertyValue == true)
                    {
                        TP.BooleanInput[32].BoolValue = false;
                        TP.BooleanInput[31].BoolValue = true;
                    }
                    else
                    {
                        TP.BooleanInput[31].BoolValue = false;
                        TP.BooleanInput[32].BoolValue = true;
                    }
                    break;
                case "SubnetMask":
                    TP.StringInput[54].StringValue = (string)args.PropertyValue;
                    break;
                default:
                    break;
                }
    
            // Indexed properties arrive with the index in the name and are handled after the
            // switch, because the case labels only match exact names.
            if (args.PropertyName.Contains("InversionStateFB["))
            {
                // Reads the single character after the bracket, for example "InversionStateFB[3]"
                // gives 3. A non-digit character there makes Convert.ToUInt32 throw.
                uint input = Convert.ToUInt32(args.PropertyName.Substring("InversionStateFB[".Length, 1));
                uint[] joins = new uint[3];
                // Picks the three interlocked feedback joins for that side, in the order Standard,
                // VC1, VC2, matching the press joins in OnTPSigChange.
                switch (input)
                {
                    case 1: //Side A
                        joins = new uint[] { 61, 62, 63 };
                        break;
                    case 2: //Side B
                        joins = new uint[] { 64, 65, 66 };
                        break;
                    case 3: //Side C
                        joins = new uint[] { 67, 68, 69 };
                        break;
                    case 4: //ADA
                        joins = new uint[] { 70, 71, 72 };
                        break;
                }
                // The state is read back from the driver's InversionStateFB at that index rather
                // than from args.PropertyValue.
                switch (SHR2U_DRV.InversionStateFB[(int)input])
                {
                    case (InversionState.Standard):
                        // Turns the other two joins off before setting the matching one, so at
                        // most one of the three is ever high.
                        TP.BooleanInput[joins[1]].BoolValue = false;
                        TP.BooleanInput[joins[2]].BoolValue = false;
                        TP.BooleanInput[joins[0]].BoolValue = true;
                        break;
                    case (InversionState.VC1):
                        TP.BooleanInput[joins[0]].BoolValue = false;
                        TP.BooleanInput[joins[2]].BoolValue = false;
                        TP.BooleanInput[joins[1]].BoolValue = true;
                        break;
                    case (InversionState.VC2):
                        TP.BooleanInput[joins[0]].BoolValue = false;
                        TP.BooleanInput[joins[1]].BoolValue = false;
                        TP.BooleanInput[joins[2]].BoolValue = true;
                        break;
                }
            }
            if (args.PropertyName.Contains("CurrentResolutions["))
            {
                // Same single-digit index parsing. The value lands on string join index plus 10,
                // for example "CurrentResolutions[2]" goes to join 12.
                uint input = Convert.ToUInt32(args.PropertyName.Substring("CurrentResolutions[".Length, 1));
                TP.StringInput[input + 10].StringValue = SHR2U_DRV.CurrentResolutions[(int)input];
            }
        }

        /// <summary>
        /// Debug events from both drivers are subscribed but discarded here.
        /// </summary>
        void OnSHARE2UDebug(object sender, DebugEventArgs args)
        {
        }

        #region Helper Functions
        /// <summary>
        /// Radio-button helper. It clears every listed boolean join first and then sets highjoin,
        /// so highjoin ends true even when it is in the list. For example, the list 10 to 17 with
        /// highjoin 12 leaves only 12 high. highjoin need not be in the list.
        /// </summary>
        void InterlockJoins(BasicTriList list, uint[] joins, uint highjoin)
        {
            foreach (uint j in joins)
            {
                list.BooleanInput[j].BoolValue = false;
            }
            list.BooleanInput[highjoin].BoolValue = true;
        }
        #endregion
    }
}
