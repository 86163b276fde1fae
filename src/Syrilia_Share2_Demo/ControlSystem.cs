/*
 * Runs a demo that drives two SHARE2 units, one over a serial port and one over the network, from
 * a touch panel with ID 3. The constructor creates and registers the devices and the panel, and
 * InitializeSystem then wires their events, so the handlers depend on both having run. Digital
 * join 20 on the panel holds which unit is active: each button press, pad move and feedback event
 * looks at that join and uses the matching SHARE2. Button presses become layout, zoom, camera,
 * blackout and inversion commands. Property-change events from the active unit are written back to
 * panel joins as feedback.
 */
using System;
using Crestron.SimplSharp;                          				// For Basic SIMPL# Classes
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharpPro;                       				// For Basic SIMPL#Pro classes
using Crestron.SimplSharpPro.CrestronThread;        				// For Threading
using Crestron.SimplSharpPro.Diagnostics;		    				// For System Monitor Access
using Crestron.SimplSharpPro.DeviceSupport;                         // For Generic Device Support
using Crestron.SimplSharpPro.UI;

using Syrilia;

namespace Syrilia_Share2_Demo
{
    /// <summary>
    /// Each field is filled in the constructor in its own try block, so a failed step leaves that
    /// field null while the others still get built.
    /// </summary>
    public class ControlSystem : CrestronControlSystem
    {
        Tsw760 TP;
        SHARE2 SHR2;
        SHARE2 SHR2_IP;
        /// <summary>
        /// Camera that zoom, pan and tilt act on. It starts at 1 and is changed by the panel
        /// buttons on joins 28 and 29.
        /// </summary>
        ushort camNumber = 1;
        public ControlSystem()
        {
            try
            {
                Thread.MaxNumberOfUserThreads = 20;

                //Subscribe to the controller events (System, Program, and Ethernet)
                CrestronEnvironment.SystemEventHandler += new SystemEventHandler(ControlSystem_ControllerSystemEventHandler);
                // The program and Ethernet handlers are also subscribed here, but every case they
                // handle is empty.
                CrestronEnvironment.ProgramStatusEventHandler += new ProgramStatusEventHandler(ControlSystem_ControllerProgramEventHandler);
                CrestronEnvironment.EthernetEventHandler += new EthernetEventHandler(ControlSystem_ControllerEthernetEventHandler);


            }
            catch (Exception e)
            {
                ErrorLog.Error("Error in the constructor: {0}", e.Message);
            }
            ComPort com = null;
            try
            {
                // Crestron ComPorts collections are 1-based, so this is the controller's first
                // serial port. It is registered before SHARE2 receives it by reference; if this
                // fails, the error is logged and SHR2 stays null.
                com = this.ComPorts[1];
                com.Register();
                SHR2 = new SHARE2(ref com);
            }
            catch
            {
                ErrorLog.Notice("Broke picking serial port.");
            }
            try
            {

                // This sits in a separate try so that a network setup failure does not stop the
                // serial unit or the panel from being created.
                SHR2_IP = new SHARE2("192.168.0.81");

            }
            catch (Exception e)
            {
                ErrorLog.Notice("Broke initializing or connecting to the SHR2_IP: {0} | {1}",e.Message, e.InnerException);
            }
            try
            {
                TP = new Tsw760(3,this);
                // The smart graphics definition file is loaded from the program's own directory
                // before registering. InitializeSystem later reads SmartObjects[1], which relies
                // on this load.
                TP.LoadSmartObjects(Directory.GetApplicationDirectory() + Path.DirectorySeparatorChar + @"Syrilia Share2 Demo v1.0.sgd");
                TP.Register();
            }
            catch
            {
                ErrorLog.Notice("Error initializing TP.");
            }
            
        }
        /// <summary>
        /// Runs after the constructor. It attaches handlers and starts polling on each unit, and
        /// each unit has its own try, so a null SHR2 does not stop SHR2_IP from being set up.
        /// </summary>
        public override void InitializeSystem()
        {
            try
            {
                TP.SigChange += OnTPSigChange;
                TP.SmartObjects[1].SigChange += OnSmartObjectSigChange;
                SHR2.PropertyChanged += OnSHARE2PropertyChanged;
                SHR2.DebugInfo += OnSHARE2Debug;
                // The poll interval is set to 1000 * 60 = 60000 before polling is turned on.
                SHR2.RegularPollInterval = 1000 * 60;
                SHR2.EnableRegularPolling = true;
                // Join 20 low means the serial unit is active. Text join 20 is set to the matching
                // label so the panel starts out agreeing with the selection.
                TP.BooleanInput[20].BoolValue = false;
                TP.StringInput[20].StringValue = "RS232";

            }
            catch (Exception e)
            {
                ErrorLog.Error("Error in InitializeSystem: {0}", e.Message);
            }

            try
            {

                // Both units share the same handlers. OnSHARE2PropertyChanged tells them apart by
                // sender.
                SHR2_IP.PropertyChanged += OnSHARE2PropertyChanged;
                SHR2_IP.DebugInfo += OnSHARE2Debug;
                SHR2_IP.RegularPollInterval = 1000 * 60;
                SHR2_IP.EnableRegularPolling = true;

            }
            catch (Exception e)
            {
                ErrorLog.Error("Error in InitializeSystem: {0}", e.Message);
            }
        }
        void ControlSystem_ControllerEthernetEventHandler(EthernetEventArgs ethernetEventArgs)
        {
            switch (ethernetEventArgs.EthernetEventType)
            {
                case (eEthernetEventType.LinkDown):
                    if (ethernetEventArgs.EthernetAdapter == EthernetAdapterType.EthernetLANAdapter)
                    {
                    }
                    break;
                case (eEthernetEventType.LinkUp):
                    switch (ethernetEventArgs.EthernetAdapter)
                    {
                    }
                    break;

            }
        }

        void ControlSystem_ControllerProgramEventHandler(eProgramStatusEventType programStatusEventType)
        {
            switch (programStatusEventType)
            {
                case (eProgramStatusEventType.Paused):
                    break;
                case (eProgramStatusEventType.Resumed):
                    break;
                case (eProgramStatusEventType.Stopping):
                    break;
            }
        }
        void ControlSystem_ControllerSystemEventHandler(eSystemEventType systemEventType)
        {
            switch (systemEventType)
            {
                case (eSystemEventType.DiskInserted):
                    break;
                case (eSystemEventType.DiskRemoved):
                    break;
                case (eSystemEventType.Rebooting):
                    break;
            }
        }
        /// <summary>
        /// Chooses the target unit afresh on each event from join 20, so a toggle takes effect on
        /// the next press. Only digital presses act (BoolValue true); releases and analog or serial
        /// sigs are ignored.
        /// </summary>
        void OnTPSigChange(BasicTriList list, SigEventArgs args)
        {
            var device = TP.BooleanInput[20].BoolValue == true ? SHR2_IP : SHR2;
            switch (args.Sig.Type)
            {
                case (eSigType.Bool):
                    if (args.Sig.BoolValue)
                        switch (args.Sig.Number)
                        {
                            // Joins 10 to 17 send layouts. Their button feedback is not set here;
                            // it comes back through the CurrentLayout property event.
                            case 10:
                                device.SetLayout(Layout.FullA);
                                break;
                            case 11: 
                                device.SetLayout(Layout.LBottomA);
                                break;
                            case 12: 
                                device.SetLayout(Layout.CHighA);
                                break;
                            case 13: 
                                device.SetLayout(Layout.CLowB);
                                break;
                            case 14: 
                                device.SetLayout(Layout.CenterInCenterA);
                                break;
                            case 15: 
                                device.SetLayout(Layout.LHighB);
                                break;
                            case 16: 
                                device.SetLayout(Layout.LowB);
                                break;
                            case 17: 
                                device.SetLayout(Layout.HighA);
                                break;
                            case 19: 
                                device.SwapVideo();
                                break;
                            // Flips the selector and its label. For example, when join 20 was
                            // false it becomes true and the label reads "IP", so later presses go
                            // to SHR2_IP and feedback from SHR2 is filtered out.
                            case 20:
                                TP.BooleanInput[20].BoolValue = !TP.BooleanInput[20].BoolValue;
                                if (TP.BooleanInput[20].BoolValue == true)
                                    TP.StringInput[20].StringValue = "IP";
                                else
                                    TP.StringInput[20].StringValue = "RS232";
                                break;
                            case 21:
                                // Each press sends one zoom step to the current camera with 5 as
                                // the second argument. The release does nothing.
                                device.ZoomIn(camNumber, 5);
                                break;
                            case 22:
                                device.ZoomOut(camNumber, 5);
                                break;
                            // Joins 28 and 29 only change camNumber and send no command. Later
                            // zoom, pan and tilt calls use the new value.
                            case 28: //cam 1 
                                camNumber = 1;
                                break;
                            case 29: //cam 2
                                camNumber = 2;
                                break;
                            case 31:
                                device.Blackout();
                                break;
                            case 32:
                                device.UnBlackout();
                                break;
                            // Joins 61 to 72 come in groups of three for indices 1 to 4, in the
                            // order Normal, Inverted, MirrorImage. The join is 61 + 3 × (index −
                            // 1) + offset, so join 69 is index 3 with offset 2, which is
                            // MirrorImage.
                            case 61:
                                device.SetInversionState[1] = InversionState.Normal;
                                break;
                            case 62:
                                device.SetInversionState[1] = InversionState.Inverted;
                                break;
                            case 63:
                                device.SetInversionState[1] = InversionState.MirrorImage;
                                break;
                            case 64:
                                device.SetInversionState[2] = InversionState.Normal;
                                break;
                            case 65:
                                device.SetInversionState[2] = InversionState.Inverted;
                                break;
                            case 66:
                                device.SetInversionState[2] = InversionState.MirrorImage;
                                break;
                            case 67:
                                device.SetInversionState[3] = InversionState.Normal;
                                break;
                            case 68:
                                device.SetInversionState[3] = InversionState.Inverted;
                                break;
                            case 69:
                                device.SetInversionState[3] = InversionState.MirrorImage;
                                break;
                            case 70:
                                device.SetInversionState[4] = InversionState.Normal;
                                break;
                            case 71:
                                device.SetInversionState[4] = InversionState.Inverted;
                                break;
                            case 72:
                                device.SetInversionState[4] = InversionState.MirrorImage;
                                break;

                        }
                    break;
            }
        }
        /// <summary>
        /// Handles the directional pad of smart object 1. Pressing starts motion on the current
        /// camera and releasing stops it, so holding a direction moves the camera until the button
        /// is let go.
        /// </summary>
        void OnSmartObjectSigChange(GenericBase device, SmartObjectEventArgs args)
        {

            var dev = TP.BooleanInput[20].BoolValue == true ? SHR2_IP : SHR2;
            switch (args.Sig.Name)
            {
                case ("Up"):
                    // A release (false) sends StopTilt and a press (true) sends TiltUp. The two
                    // tests are mutually exclusive, so each event sends exactly one command.
                    if (!args.Sig.BoolValue) 
                        dev.StopTilt(camNumber);
                    if (args.Sig.BoolValue == true)
                        dev.TiltUp(camNumber);
                    break;
                case ("Down"):
                    if (!args.Sig.BoolValue)
                        dev.StopTilt(camNumber);
                    if (args.Sig.BoolValue == true)
                        dev.TiltDown(camNumber);

                    break;
                case ("Left"):
                    if (!args.Sig.BoolValue)
                        dev.StopPan(camNumber);
                    if (args.Sig.BoolValue == true)
                        dev.PanCounterClockwise(camNumber);

                    break;
                case ("Right"):
                    if (!args.Sig.BoolValue)
                        dev.StopPan(camNumber);
                    if (args.Sig.BoolValue == true)
                        dev.PanClockwise(camNumber);

                    break;
            }

        }
        /// <summary>
        /// Only the active unit's changes reach the panel. After the selector is toggled, the
        /// fields shown keep their old text until the newly active unit raises its own change
        /// event.
        /// </summary>
        void OnSHARE2PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            var device = TP.BooleanInput[20].BoolValue == true ? SHR2_IP : SHR2;
            if (sender != device)
                return;
            switch (args.PropertyName)
            {
                // Text joins 51 to 54 show the network details and streamer app. PropertyValue is
                // cast directly to string for these names.
                case ("MACAddress"):
                    TP.StringInput[51].StringValue = (string)args.PropertyValue;
                    break;
                case ("IPAddress"):
                    TP.StringInput[52].StringValue = (string)args.PropertyValue;
                    break;
                case ("StreamerApp"):
                    TP.StringInput[53].StringValue = (string)args.PropertyValue;
                    break;
                // A layout and its variant light the same button; for example, CLowB_SCornerA
                // lights join 13. InterlockJoins clears 10 to 17 first, so one button is lit.
                // Layout values not listed leave the buttons as they were.
                case ("CurrentLayout"):
                    var layout = (Layout)args.PropertyValue;
                    switch (layout)
                    {
                        case (Layout.FullA):
                        case(Layout.FullA_BfullB): 
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 },10);
                            break;
                        case (Layout.CLowB):
                        case (Layout.CLowB_SCornerA):
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 13);
                            break;
                        case (Layout.CHighA):
                        case (Layout.CHighA_SBelowB):
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 12); 
                            break;
                        case (Layout.CenterInCenterA):
                        case (Layout.CenterInCenterA_BfullB): 
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 14);
                            break;
                        case (Layout.LHighB):
                        case (Layout.LHighB_SCornerA):
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 15);
                            break;
                        case (Layout.LowB):
                        case (Layout.LowB_SCornerA):
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 16);
                            break;
                        case (Layout.LBottomA):
                        case (Layout.LBottomA_BfullB):
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 11); 
                            break;
                        case (Layout.HighA):
                        case (Layout.HighA_BfullB):
                            InterlockJoins(TP, new uint[] { 10, 11, 12, 13, 14, 15, 16, 17 }, 17); 
                            break;
                    }
                        
                    break;
                case ("Blackout"):
                
                    // Joins 31 and 32 act as a pair: the one going low is cleared before the other
                    // is set, so both are never high together.
                    if ((bool)args.PropertyValue)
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
                case ("SubnetMask"):
                    TP.StringInput[54].StringValue = (string)args.PropertyValue;
                    break;

            }
            // Names look like "InversionStateFB[2]". The single character after the 17-character
            // prefix is parsed, giving 2, which selects joins 64 to 66.
            if(args.PropertyName.Contains("InversionStateFB["))
            {
                uint input = Convert.ToUInt32(args.PropertyName.Substring("InversionStateFB[".Length, 1));
                // The chosen join triple is filled by the switch from the parsed index (1 to 4).
                var indices = new uint[3];
                switch(input)
                {
                    case(1):
                        indices = new uint[] { 61, 62, 63 };
                        break;
                    case (2):
                        indices = new uint[] { 64, 65, 66 };
                        break;
                    case (3):
                        indices = new uint[] { 67, 68, 69 };
                        break;
                    case (4):
                        indices = new uint[] { 70, 71, 72 };
                        break;
                }
                // The state is read from the device's InversionStateFB array rather than from
                // args.PropertyValue. The two other joins are cleared before the matching one is
                // set high.
                switch( device.InversionStateFB[(int)input])
                {
                    case(InversionState.Normal):
                        TP.BooleanInput[indices[1]].BoolValue = false;
                        TP.BooleanInput[indices[2]].BoolValue = false;
                        TP.BooleanInput[indices[0]].BoolValue = true;
                        break;
                    case(InversionState.Inverted):
                        TP.BooleanInput[indices[0]].BoolValue = false;
                        TP.BooleanInput[indices[2]].BoolValue = false;
                        TP.BooleanInput[indices[1]].BoolValue = true;
                        break;
                    case(InversionState.MirrorImage):
                        TP.BooleanInput[indices[0]].BoolValue = false;
                        TP.BooleanInput[indices[1]].BoolValue = false;
                        TP.BooleanInput[indices[2]].BoolValue = true;
                        break;
                }
            }
            // "CurrentResolutions[" is 19 characters, so "CurrentResolutions[1]" gives 1. The
            // resolution text then goes to string join 11, because each index n maps to join n +
            // 10.
            if(args.PropertyName.Contains("CurrentResolutions["))
            {
                var input = Convert.ToUInt32(args.PropertyName.Substring("CurrentResolutions[".Length, 1));
                TP.StringInput[input+10].StringValue = device.CurrentResolutions[(int)input];
            }
        }
        /// <summary>
        /// Subscribed to DebugInfo on both units; the body is empty, so the messages are dropped.
        /// </summary>
        void OnSHARE2Debug(object sender, DebugEventArgs args)
        {

        }
        /// <summary>
        /// Clears every join in the list and then sets highjoin. When highjoin is in the list, that
        /// leaves exactly one high. Clearing first avoids a moment where two buttons in the group
        /// show as selected.
        /// </summary>
        void InterlockJoins(BasicTriList list, uint[] joins, uint highjoin)
        {
            foreach (var j in joins)
                list.BooleanInput[j].BoolValue = false;
            list.BooleanInput[highjoin].BoolValue = true;
        }
    }
}
