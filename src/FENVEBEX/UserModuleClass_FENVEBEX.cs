/*
 * Sends commands to a device as short ASCII strings on TX$ and turns the lines it sends back on
 * RX$ into feedback outputs. Pushes, analog changes and a layout number on the module's inputs
 * each become a command, and every command goes out through SEND framed by D1 and D2. FunctionMain
 * must run before those frames mean anything, because it fills D1, D2, the parameter separator and
 * the delimiter according to the CONTROL parameter. Incoming data flows from the RX$ change
 * handler into PARSE, which gathers one delimited line at a time. PARSE either pulses ACK_FB or
 * NACK_FB or hands the line to HANDLEGATHEREDRESPONSE, which splits it with EXTRACTRESPONSETYPE
 * and EXTRACTPAYLOAD and writes the matching output. Polling is throttled by the READYTOPOLL
 * output, which POLL clears and an ACK or the POLLWAIT timer sets again, and signed levels cross
 * the link as 8-bit two's-complement numbers converted by the two EIGHTBIT helpers.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharp.Reflection;
using Crestron.SimplSharpPro.CrestronThread;
using Crestron.SimplSharp.CrestronSockets;
using Amib.Threading;
namespace UserModule_FENVEBEX
{
    /// <summary>
    /// Holds the signal objects, protocol strings and event handlers of one module instance.
    /// LogosSplusInitialize builds and wires the signals and FunctionMain fills the protocol
    /// strings; after both, the handlers below run as input events and waits fire, and each handler
    /// builds a command or updates feedback outputs directly.
    /// </summary>
    public class UserModuleClass_FENVEBEX : SplusObject
    {
        
        private static CCriticalSection g_criticalSection = new CCriticalSection();
        /// <summary>
        /// Persistent-storage structure for this module. It declares no fields, so the NVRAM block
        /// handed to the base class at the end of LogosSplusInitialize carries no values.
        /// </summary>
        [SplusStructAttribute(-1, true, false)]
        public class SplusNVRAM : SplusStructureBase
        {
        
            public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
            
        }
        
        /// <summary>
        /// Stays null until LogosSplusInitialize constructs it and stores it in the inherited NVRAM
        /// property.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        
        /// <summary>
        /// Digital input indexes. Each constant is the key under which LogosSplusInitialize creates
        /// the matching DigitalInput and adds it to m_DigitalInputList, so the numbers must stay
        /// unique and in step with that registration.
        /// </summary>
        private const uint BLACKOUT__DigitalInput__ = 0;
        private const uint UNBLACKOUT__DigitalInput__ = 1;
        private const uint SAVEASDEFAULT__DigitalInput__ = 2;
        private const uint REBOOTDEVICE__DigitalInput__ = 3;
        private const uint FACTORYDEFAULT__DigitalInput__ = 4;
        private const uint POLLALL__DigitalInput__ = 5;
        private const uint DEBUG__DigitalInput__ = 6;
        private const uint PAN_COUNTERCLOCKWISE__DigitalInput__ = 7;
        private const uint PAN_CLOCKWISE__DigitalInput__ = 8;
        private const uint TILT_UP__DigitalInput__ = 9;
        private const uint TILT_DOWN__DigitalInput__ = 10;
        private const uint RECALL_PRESET_VALUE__DigitalInput__ = 11;
        private const uint SAVE_PRESET_VALUE__DigitalInput__ = 12;
        private const uint SWAP_VIDEO__DigitalInput__ = 13;
        private const uint SET_INPUT_2_USB__DigitalInput__ = 14;
        private const uint SET_INPUT_2_HDMI__DigitalInput__ = 15;
        /// <summary>
        /// Analog and serial inputs share one numbering: the nineteen analog inputs use 0 to 18 and
        /// the RX$ buffer input takes 19, so a new analog input needs an index that does not
        /// collide with RX$.
        /// </summary>
        private const uint LAYOUT__AnalogSerialInput__ = 0;
        private const uint INPUT1_INVERSION__AnalogSerialInput__ = 1;
        private const uint INPUT2_INVERSION__AnalogSerialInput__ = 2;
        private const uint INPUT3_INVERSION__AnalogSerialInput__ = 3;
        private const uint PTZ_CAM_INPUT_VALUE__AnalogSerialInput__ = 4;
        private const uint ZOOM_VALUE__AnalogSerialInput__ = 5;
        private const uint PRESET_VALUE__AnalogSerialInput__ = 6;
        private const uint USB1_IN_LEVEL__AnalogSerialInput__ = 7;
        private const uint USB2_IN_LEVEL__AnalogSerialInput__ = 8;
        private const uint HDMI_IN_LEVEL__AnalogSerialInput__ = 9;
        private const uint ANALOG_IN_LEVEL__AnalogSerialInput__ = 10;
        private const uint ANALOG_OUT_LEVEL__AnalogSerialInput__ = 11;
        private const uint USB1_OUT_LEVEL__AnalogSerialInput__ = 12;
        private const uint USB2_OUT_LEVEL__AnalogSerialInput__ = 13;
        private const uint HDMI_OUT_LEVEL__AnalogSerialInput__ = 14;
        private const uint AOUT_HDMI_SOURCE__AnalogSerialInput__ = 15;
        private const uint AOUT_ANALOG_SOURCE__AnalogSerialInput__ = 16;
        private const uint AOUT_USB1_SOURCE__AnalogSerialInput__ = 17;
        private const uint AOUT_USB2_SOURCE__AnalogSerialInput__ = 18;
        private const uint RX__DOLLAR____AnalogSerialInput__ = 19;
        /// <summary>
        /// Digital output indexes registered into m_DigitalOutputList. READYTOPOLL at 3 is also the
        /// module's poll gate, so it is read as well as written by the code below.
        /// </summary>
        private const uint BLACKOUT_FB__DigitalOutput__ = 0;
        private const uint ACK_FB__DigitalOutput__ = 1;
        private const uint NACK_FB__DigitalOutput__ = 2;
        private const uint READYTOPOLL__DigitalOutput__ = 3;
        /// <summary>
        /// Analog and serial outputs share one numbering: the seventeen analog feedback outputs use
        /// 0 to 16, then TX$ and the eleven other string outputs continue from 17 to 28.
        /// </summary>
        private const uint LAYOUT_FB__AnalogSerialOutput__ = 0;
        private const uint DEVICEID_FB__AnalogSerialOutput__ = 1;
        private const uint USB1_IN_LEVEL_FB__AnalogSerialOutput__ = 2;
        private const uint USB2_IN_LEVEL_FB__AnalogSerialOutput__ = 3;
        private const uint HDMI_IN_LEVEL_FB__AnalogSerialOutput__ = 4;
        private const uint ANALOG_IN_LEVEL_FB__AnalogSerialOutput__ = 5;
        private const uint ANALOG_OUT_LEVEL_FB__AnalogSerialOutput__ = 6;
        private const uint USB1_OUT_LEVEL_FB__AnalogSerialOutput__ = 7;
        private const uint USB2_OUT_LEVEL_FB__AnalogSerialOutput__ = 8;
        private const uint HDMI_OUT_LEVEL_FB__AnalogSerialOutput__ = 9;
        private const uint INPUT1_INVERSION_FB__AnalogSerialOutput__ = 10;
        private const uint INPUT2_INVERSION_FB__AnalogSerialOutput__ = 11;
        private const uint INPUT3_INVERSION_FB__AnalogSerialOutput__ = 12;
        private const uint AOUT_HDMI_SOURCE_FB__AnalogSerialOutput__ = 13;
        private const uint AOUT_ANALOG_SOURCE_FB__AnalogSerialOutput__ = 14;
        private const uint AOUT_USB1_SOURCE_FB__AnalogSerialOutput__ = 15;
        private const uint AOUT_USB2_SOURCE_FB__AnalogSerialOutput__ = 16;
        private const uint TX__DOLLAR____AnalogSerialOutput__ = 17;
        private const uint STREAMERAPP_VERSION__AnalogSerialOutput__ = 18;
        private const uint FX3_FIRMWARE__AnalogSerialOutput__ = 19;
        private const uint FPGA_FIRMWARE__AnalogSerialOutput__ = 20;
        private const uint EDID__AnalogSerialOutput__ = 21;
        private const uint KEYPAD__AnalogSerialOutput__ = 22;
        private const uint SOURCE1_RESOLUTION__AnalogSerialOutput__ = 23;
        private const uint SOURCE2_RESOLUTION__AnalogSerialOutput__ = 24;
        private const uint SOURCE3_RESOLUTION__AnalogSerialOutput__ = 25;
        private const uint IP_ADDRESS__AnalogSerialOutput__ = 26;
        private const uint MAC_ADDRESS__AnalogSerialOutput__ = 27;
        private const uint SUBNET_MASK__AnalogSerialOutput__ = 28;
        /// <summary>
        /// Key for the CONTROL parameter in m_ParameterList. The parameter's value is read once, in
        /// FunctionMain, to pick the framing characters and the parameter separator.
        /// </summary>
        private const uint CONTROL__Parameter__ = 10;
        /// <summary>
        /// Signal fields stay null until LogosSplusInitialize creates each one with its index
        /// constant; the handlers below read .Value, .UshortValue or .ShortValue from the inputs
        /// and write the outputs directly.
        /// </summary>
        DigitalInput BLACKOUT;
        DigitalInput UNBLACKOUT;
        DigitalInput SAVEASDEFAULT;
        DigitalInput REBOOTDEVICE;
        DigitalInput FACTORYDEFAULT;
        DigitalInput POLLALL;
        DigitalInput DEBUG;
        DigitalInput PAN_COUNTERCLOCKWISE;
        DigitalInput PAN_CLOCKWISE;
        DigitalInput TILT_UP;
        DigitalInput TILT_DOWN;
        DigitalInput RECALL_PRESET_VALUE;
        DigitalInput SAVE_PRESET_VALUE;
        DigitalInput SWAP_VIDEO;
        DigitalInput SET_INPUT_2_USB;
        DigitalInput SET_INPUT_2_HDMI;
        AnalogInput LAYOUT;
        AnalogInput INPUT1_INVERSION;
        AnalogInput INPUT2_INVERSION;
        AnalogInput INPUT3_INVERSION;
        AnalogInput PTZ_CAM_INPUT_VALUE;
        AnalogInput ZOOM_VALUE;
        AnalogInput PRESET_VALUE;
        AnalogInput USB1_IN_LEVEL;
        AnalogInput USB2_IN_LEVEL;
        AnalogInput HDMI_IN_LEVEL;
        AnalogInput ANALOG_IN_LEVEL;
        AnalogInput ANALOG_OUT_LEVEL;
        AnalogInput USB1_OUT_LEVEL;
        AnalogInput USB2_OUT_LEVEL;
        AnalogInput HDMI_OUT_LEVEL;
        AnalogInput AOUT_HDMI_SOURCE;
        AnalogInput AOUT_ANALOG_SOURCE;
        AnalogInput AOUT_USB1_SOURCE;
        AnalogInput AOUT_USB2_SOURCE;
        /// <summary>
        /// Receive buffer with room for 65534 characters. PARSE removes it one delimited line at a
        /// time, and any text not yet ending in the delimiter stays in the buffer for the next
        /// Gather.
        /// </summary>
        BufferInput RX__DOLLAR__;
        DigitalOutput BLACKOUT_FB;
        DigitalOutput ACK_FB;
        DigitalOutput NACK_FB;
        /// <summary>
        /// Output and poll gate at once: POLL sends only while it is 1 and clears it, PARSE sets it
        /// again on an ACK, POLLWAIT_CallbackFn sets it when the poll wait expires, and
        /// FunctionMain sets it at start-up.
        /// </summary>
        DigitalOutput READYTOPOLL;
        AnalogOutput LAYOUT_FB;
        AnalogOutput DEVICEID_FB;
        AnalogOutput USB1_IN_LEVEL_FB;
        AnalogOutput USB2_IN_LEVEL_FB;
        AnalogOutput HDMI_IN_LEVEL_FB;
        AnalogOutput ANALOG_IN_LEVEL_FB;
        AnalogOutput ANALOG_OUT_LEVEL_FB;
        AnalogOutput USB1_OUT_LEVEL_FB;
        AnalogOutput USB2_OUT_LEVEL_FB;
        AnalogOutput HDMI_OUT_LEVEL_FB;
        AnalogOutput INPUT1_INVERSION_FB;
        AnalogOutput INPUT2_INVERSION_FB;
        AnalogOutput INPUT3_INVERSION_FB;
        AnalogOutput AOUT_HDMI_SOURCE_FB;
        AnalogOutput AOUT_ANALOG_SOURCE_FB;
        AnalogOutput AOUT_USB1_SOURCE_FB;
        AnalogOutput AOUT_USB2_SOURCE_FB;
        /// <summary>
        /// Outgoing command string. It is written only by SEND, which frames each command with D1
        /// and D2.
        /// </summary>
        StringOutput TX__DOLLAR__;
        StringOutput STREAMERAPP_VERSION;
        StringOutput FX3_FIRMWARE;
        StringOutput FPGA_FIRMWARE;
        StringOutput EDID;
        StringOutput KEYPAD;
        StringOutput SOURCE1_RESOLUTION;
        StringOutput SOURCE2_RESOLUTION;
        StringOutput SOURCE3_RESOLUTION;
        StringOutput IP_ADDRESS;
        StringOutput MAC_ADDRESS;
        StringOutput SUBNET_MASK;
        /// <summary>
        /// Module parameter. A value of 1 selects "$" framing with "_" between fields; any other
        /// value selects "&lt;" and "&gt;" framing with a space between fields.
        /// </summary>
        UShortParameter CONTROL;
        ushort TWOSERIESSEMAPHORE = 0;
        /// <summary>
        /// Opening and closing frame characters that SEND puts around each command. Each holds one
        /// character, set in FunctionMain to "$" and "$" when CONTROL is 1, otherwise to "&lt;" and
        /// "&gt;".
        /// </summary>
        CrestronString D1;
        CrestronString D2;
        /// <summary>
        /// Line terminator, set to a carriage return in both CONTROL branches. PARSE gathers up to
        /// it, and EXTRACTPAYLOAD requires it as the last character and strips it from the payload.
        /// </summary>
        CrestronString SDELIMITER;
        /// <summary>
        /// The four-character " =&gt; " marker between a response type and its payload.
        /// EXTRACTRESPONSETYPE takes what precedes it, EXTRACTPAYLOAD takes what follows it, and
        /// PARSE uses its presence to decide that a line carries data.
        /// </summary>
        CrestronString SPAYLOADSEPARATOR;
        /// <summary>
        /// Single-character separator between the fields of parameterised commands: "_" when
        /// CONTROL is 1 and a space otherwise.
        /// </summary>
        CrestronString SPARAMETERSEPARATOR;
        /// <summary>
        /// Delegates bound in LogosSplusInitialize and passed to CreateWait. POLLWAIT_Callback
        /// reopens the poll gate, and the second one sends the follow-up "RST" after a factory
        /// default.
        /// </summary>
        private WaitFunction POLLWAIT_Callback;
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_0___Callback;
        /// <summary>
        /// Returns the text before the first payload separator of a response, capped at 64
        /// characters, and traces it when DEBUG is high. HANDLEGATHEREDRESPONSE compares the result
        /// against its list of known response types.
        /// </summary>
        private CrestronString EXTRACTRESPONSETYPE (  SplusExecutionContext __context__, CrestronString SRCSTRING ) 
            { 
            CrestronString RTYPE;
            RTYPE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
            
            
            __context__.SourceCodeLine = 106;
            // Find is 1-based, so subtracting 1 keeps everything left of the separator. For "AIN1
            // => 200\r" the separator starts at position 5, so Left takes 4 characters and the
            // type is "AIN1".
            RTYPE  .UpdateValue ( Functions.Left ( SRCSTRING ,  (int) ( (Functions.Find( SPAYLOADSEPARATOR , SRCSTRING ) - 1) ) )  ) ; 
            __context__.SourceCodeLine = 107;
            // Debug tracing reads the DEBUG input's current value on each call, so it can be
            // turned on or off while the module runs.
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 109;
                Trace( "Response {0} is of type {1}", SRCSTRING , RTYPE ) ; 
                }
            
            __context__.SourceCodeLine = 111;
            return ( RTYPE ) ; 
            
            }
            
        /// <summary>
        /// Turns an 8-bit two's-complement number received from the device back into a signed
        /// level. Values 0 to 127 pass through, 128 to 255 map to -128 to -1, and anything above
        /// 255 yields 0 because RVALUE keeps its initial value.
        /// </summary>
        private short EIGHTBIT_UNDO_TWOS_COMPLEMENT (  SplusExecutionContext __context__, ushort X ) 
            { 
            ushort RVALUE = 0;
            
            
            __context__.SourceCodeLine = 120;
            // X is unsigned, so the lower bound always holds; the deciding part of this test is X
            // <= 127.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( X >= 0 )  ) && Functions.TestForTrue  ( Functions.BoolToInt( X <= 127 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 122;
                RVALUE = (ushort) ( X ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 124;
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( X > 127 )  ) && Functions.TestForTrue  ( Functions.BoolToInt( X <= 255 )  )) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 126;
                    // Worked example: X = 200 gives -1 * (256 - 200) = -56. Stored in the unsigned
                    // RVALUE it becomes 65480, and the short cast on return turns it back into
                    // -56.
                    RVALUE = (ushort) ( (Functions.ToSignedLongInteger( -( 1 ) ) * (256 - X)) ) ; 
                    }
                
                }
            
            __context__.SourceCodeLine = 128;
            // Callers cast this short back to ushort for an analog output, so -56 appears on the
            // output as 65480, the 16-bit two's-complement form of the same level.
            return (short)( RVALUE) ; 
            
            }
            
        /// <summary>
        /// Encodes a signed level as the 8-bit two's-complement number the device expects.
        /// Non-negative values pass through unchanged and negative ones get 256 added; the level
        /// change handlers format the result with ItoA and send it.
        /// </summary>
        private ushort EIGHTBIT_TWOS_COMPLEMENT (  SplusExecutionContext __context__, short X ) 
            { 
            ushort RVALUE = 0;
            
            
            __context__.SourceCodeLine = 134;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt( X >= 0 )  )  ) ) 
                { 
                __context__.SourceCodeLine = 136;
                RVALUE = (ushort) ( X ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 140;
                // Worked example: X = -10 gives -10 + 256 = 246, and X = -128 gives 128. A value
                // of 256 or more is not range-checked and passes through as it is.
                RVALUE = (ushort) ( (X + 256) ) ; 
                }
            
            __context__.SourceCodeLine = 142;
            return (ushort)( RVALUE) ; 
            
            }
            
        /// <summary>
        /// Returns the text between the payload separator and the trailing delimiter, capped at 128
        /// characters. When the separator is missing or the line does not end in the delimiter, the
        /// result stays empty. HANDLEGATHEREDRESPONSE feeds this payload to the feedback outputs.
        /// </summary>
        private CrestronString EXTRACTPAYLOAD (  SplusExecutionContext __context__, CrestronString SRCSTRING ) 
            { 
            CrestronString RVALUE;
            RVALUE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
            
            ushort VPAYLOADSTART = 0;
            
            ushort VPAYLOADEND = 0;
            
            
            __context__.SourceCodeLine = 151;
            // Right(SRCSTRING, 1) isolates the last character, so the delimiter test checks only
            // the end of the line and ignores any earlier carriage return.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( Functions.Find( SPAYLOADSEPARATOR , SRCSTRING ) > 0 )  ) && Functions.TestForTrue  ( Functions.BoolToInt( Functions.Find( SDELIMITER , Functions.Right( SRCSTRING , 1 ) ) > 0 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 153;
                // The payload starts just past the separator. For "AIN1 => 200\r" the separator is
                // at 5 and is 4 characters long, so the payload starts at 9.
                VPAYLOADSTART = (ushort) ( (Functions.Find( SPAYLOADSEPARATOR , SRCSTRING ) + Functions.Length( SPAYLOADSEPARATOR )) ) ; 
                __context__.SourceCodeLine = 154;
                // The last payload position excludes the delimiter. That line is 12 characters
                // long with a 1-character delimiter, so the payload ends at 11.
                VPAYLOADEND = (ushort) ( (Functions.Length( SRCSTRING ) - Functions.Length( SDELIMITER )) ) ; 
                __context__.SourceCodeLine = 155;
                // Mid takes end - start + 1 characters from the start position, here 11 - 9 + 1 =
                // 3 characters, giving "200".
                RVALUE  .UpdateValue ( Functions.Mid ( SRCSTRING ,  (int) ( VPAYLOADSTART ) ,  (int) ( ((VPAYLOADEND - VPAYLOADSTART) + 1) ) )  ) ; 
                }
            
            
            __context__.SourceCodeLine = 161;
            // Traces on every call while DEBUG is high, including calls that produced an empty
            // payload.
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 163;
                Trace( "Payload of {0} is {1}", SRCSTRING , RVALUE ) ; 
                }
            
            __context__.SourceCodeLine = 165;
            return ( RVALUE ) ; 
            
            }
            
        /// <summary>
        /// Routes one gathered response line to the feedback output it describes. A "VIEW" type
        /// sets LAYOUT_FB from the layout name, a line containing "BLACK " sets BLACKOUT_FB, and
        /// each other known type copies or converts its payload onto one output. Types are compared
        /// for exact equality and are all distinct, so at most one output is written, and unknown
        /// types or unknown layout names change nothing.
        /// </summary>
        private void HANDLEGATHEREDRESPONSE (  SplusExecutionContext __context__, CrestronString SRCSTRING ) 
            { 
            CrestronString SRESPONSETYPE;
            CrestronString SPAYLOAD;
            SRESPONSETYPE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
            SPAYLOAD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
            
            
            __context__.SourceCodeLine = 173;
            // Type and payload are both extracted before any test, so every branch can use them.
            // The "BLACK " branch ignores them and searches the raw line instead.
            SRESPONSETYPE  .UpdateValue ( EXTRACTRESPONSETYPE (  __context__ , SRCSTRING)  ) ; 
            __context__.SourceCodeLine = 174;
            SPAYLOAD  .UpdateValue ( EXTRACTPAYLOAD (  __context__ , SRCSTRING)  ) ; 
            __context__.SourceCodeLine = 176;
            // VIEW is tested first, so a VIEW line is never treated as a blackout report even if
            // its text contains "BLACK ".
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "VIEW" ))  ) ) 
                { 
                __context__.SourceCodeLine = 178;
                // Layout names map to the same numbers that LAYOUT_OnChange_8 accepts, so
                // LAYOUT_FB reports in the code the LAYOUT input uses. Example: "VIEW => TB2\r"
                // yields payload "TB2" and LAYOUT_FB = 12. Adding a layout means editing both
                // chains.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "S1" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 180;
                    LAYOUT_FB  .Value = (ushort) ( 1 ) ; 
                    }
                
                else 
                    {
                    __context__.SourceCodeLine = 182;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "S2" ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 184;
                        LAYOUT_FB  .Value = (ushort) ( 2 ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 186;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "TB1" ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 188;
                            LAYOUT_FB  .Value = (ushort) ( 11 ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 190;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "TB2" ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 192;
                                LAYOUT_FB  .Value = (ushort) ( 12 ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 194;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "BS1" ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 196;
                                    LAYOUT_FB  .Value = (ushort) ( 21 ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 198;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "BS2" ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 200;
                                        LAYOUT_FB  .Value = (ushort) ( 22 ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 202;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "PPTR1" ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 204;
                                            LAYOUT_FB  .Value = (ushort) ( 31 ) ; 
                                            }
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 206;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "PPTR2" ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 208;
                                                LAYOUT_FB  .Value = (ushort) ( 32 ) ; 
                                                }
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 210;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "PPTL1" ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 212;
                                                    LAYOUT_FB  .Value = (ushort) ( 41 ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 214;
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "PPTL2" ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 216;
                                                        LAYOUT_FB  .Value = (ushort) ( 42 ) ; 
                                                        }
                                                    
                                                    else 
                                                        {
                                                        __context__.SourceCodeLine = 218;
                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "PPBR1" ))  ) ) 
                                                            { 
                                                            __context__.SourceCodeLine = 220;
                                                            LAYOUT_FB  .Value = (ushort) ( 51 ) ; 
                                                            }
                                                        
                                                        else 
                                                            {
                                                            __context__.SourceCodeLine = 222;
                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "PPBR2" ))  ) ) 
                                                                { 
                                                                __context__.SourceCodeLine = 224;
                                                                LAYOUT_FB  .Value = (ushort) ( 52 ) ; 
                                                                }
                                                            
                                                            else 
                                                                {
                                                                __context__.SourceCodeLine = 226;
                                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "PPBL1" ))  ) ) 
                                                                    { 
                                                                    __context__.SourceCodeLine = 228;
                                                                    LAYOUT_FB  .Value = (ushort) ( 61 ) ; 
                                                                    }
                                                                
                                                                else 
                                                                    {
                                                                    __context__.SourceCodeLine = 230;
                                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "PPBL2" ))  ) ) 
                                                                        { 
                                                                        __context__.SourceCodeLine = 232;
                                                                        LAYOUT_FB  .Value = (ushort) ( 62 ) ; 
                                                                        }
                                                                    
                                                                    else 
                                                                        {
                                                                        __context__.SourceCodeLine = 234;
                                                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "SS1" ))  ) ) 
                                                                            { 
                                                                            __context__.SourceCodeLine = 236;
                                                                            LAYOUT_FB  .Value = (ushort) ( 71 ) ; 
                                                                            }
                                                                        
                                                                        else 
                                                                            {
                                                                            __context__.SourceCodeLine = 238;
                                                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SPAYLOAD == "SS2" ))  ) ) 
                                                                                { 
                                                                                __context__.SourceCodeLine = 240;
                                                                                LAYOUT_FB  .Value = (ushort) ( 72 ) ; 
                                                                                }
                                                                            
                                                                            }
                                                                        
                                                                        }
                                                                    
                                                                    }
                                                                
                                                                }
                                                            
                                                            }
                                                        
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            else 
                { 
                __context__.SourceCodeLine = 244;
                // A substring test on the whole line, not on the extracted type, so a blackout
                // report is recognised whether or not it carries the payload separator; PARSE
                // routes such lines here for the same reason.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "BLACK " , SRCSTRING ) > 0 ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 246;
                    if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                        { 
                        __context__.SourceCodeLine = 248;
                        Trace( "Found BLACK in {0}", SRCSTRING ) ; 
                        }
                    
                    __context__.SourceCodeLine = 250;
                    // "disabled" is tested before "enabled". A line containing neither word leaves
                    // BLACKOUT_FB unchanged.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "disabled" , SRCSTRING ) > 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 252;
                        BLACKOUT_FB  .Value = (ushort) ( 0 ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 254;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.Find( "enabled" , SRCSTRING ) > 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 256;
                            BLACKOUT_FB  .Value = (ushort) ( 1 ) ; 
                            }
                        
                        }
                    
                    }
                
                else 
                    { 
                    __context__.SourceCodeLine = 259;
                    // From here on, the version, ID, firmware, address, level and source tests are
                    // nested in else branches. Each compares the type for exact equality with a
                    // different name, so the nesting only decides which comparisons run, not which
                    // one can match.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "StreamerApp" ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 261;
                        // Text payloads are copied as received, so the version, firmware, EDID and
                        // keypad outputs show whatever the device put after " => ", without the
                        // trailing carriage return.
                        STREAMERAPP_VERSION  .UpdateValue ( SPAYLOAD  ) ; 
                        }
                    
                    else 
                        {
                        __context__.SourceCodeLine = 263;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "DeviceID" ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 265;
                            // Atoi turns the payload text into a number for the analog output; the
                            // text is not checked before conversion.
                            DEVICEID_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 267;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "FX3" ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 269;
                                FX3_FIRMWARE  .UpdateValue ( SPAYLOAD  ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 271;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "FPGA" ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 273;
                                    FPGA_FIRMWARE  .UpdateValue ( SPAYLOAD  ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 275;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "EDID" ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 277;
                                        EDID  .UpdateValue ( SPAYLOAD  ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 279;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "KEYPAD" ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 281;
                                            KEYPAD  .UpdateValue ( SPAYLOAD  ) ; 
                                            }
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 284;
                                            // CAM, CONT and "Input 3" fill the three source
                                            // resolution outputs in that order. The "Input 3" type
                                            // contains a space, which EXTRACTRESPONSETYPE keeps
                                            // because it splits only at " => ".
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "CAM" ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 286;
                                                SOURCE1_RESOLUTION  .UpdateValue ( SPAYLOAD  ) ; 
                                                }
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 288;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "CONT" ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 290;
                                                    SOURCE2_RESOLUTION  .UpdateValue ( SPAYLOAD  ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 292;
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "Input 3" ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 294;
                                                        SOURCE3_RESOLUTION  .UpdateValue ( SPAYLOAD  ) ; 
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            __context__.SourceCodeLine = 297;
                                            // The IP, NETMASK and MAC tests sit after the CAM
                                            // chain inside the KEYPAD else branch, so they run
                                            // whenever none of StreamerApp through KEYPAD matched.
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "IP" ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 299;
                                                IP_ADDRESS  .UpdateValue ( SPAYLOAD  ) ; 
                                                }
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 301;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "NETMASK" ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 303;
                                                    SUBNET_MASK  .UpdateValue ( SPAYLOAD  ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 305;
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "MAC" ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 307;
                                                        MAC_ADDRESS  .UpdateValue ( SPAYLOAD  ) ; 
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        __context__.SourceCodeLine = 310;
                        // Signed levels come back as 8-bit two's-complement numbers. "AIN1 =>
                        // 246\r" gives Atoi 246, EIGHTBIT_UNDO_TWOS_COMPLEMENT returns -10, and
                        // the output shows 65526, the 16-bit form of -10. AIN1 to AIN4 feed the
                        // USB1, USB2, HDMI and analog input level feedback.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "AIN1" ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 312;
                            USB1_IN_LEVEL_FB  .Value = (ushort) ( EIGHTBIT_UNDO_TWOS_COMPLEMENT(  __context__ , (ushort)( Functions.Atoi( SPAYLOAD ) ))) ; 
                            }
                        
                        else 
                            {
                            __context__.SourceCodeLine = 314;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "AIN2" ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 316;
                                USB2_IN_LEVEL_FB  .Value = (ushort) ( EIGHTBIT_UNDO_TWOS_COMPLEMENT(  __context__ , (ushort)( Functions.Atoi( SPAYLOAD ) ))) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 318;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "AIN3" ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 320;
                                    HDMI_IN_LEVEL_FB  .Value = (ushort) ( EIGHTBIT_UNDO_TWOS_COMPLEMENT(  __context__ , (ushort)( Functions.Atoi( SPAYLOAD ) ))) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 322;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "AIN4" ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 324;
                                        ANALOG_IN_LEVEL_FB  .Value = (ushort) ( EIGHTBIT_UNDO_TWOS_COMPLEMENT(  __context__ , (ushort)( Functions.Atoi( SPAYLOAD ) ))) ; 
                                        }
                                    
                                    }
                                
                                }
                            
                            __context__.SourceCodeLine = 327;
                            // AOUT1 to AOUT4 feed the analog, USB1, USB2 and HDMI output level
                            // feedback in that order. This matches the names the level change
                            // handlers send, so AOUT1 is the analog output, not USB1.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "AOUT1" ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 329;
                                ANALOG_OUT_LEVEL_FB  .Value = (ushort) ( EIGHTBIT_UNDO_TWOS_COMPLEMENT(  __context__ , (ushort)( Functions.Atoi( SPAYLOAD ) ))) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 331;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "AOUT2" ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 333;
                                    USB1_OUT_LEVEL_FB  .Value = (ushort) ( EIGHTBIT_UNDO_TWOS_COMPLEMENT(  __context__ , (ushort)( Functions.Atoi( SPAYLOAD ) ))) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 335;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "AOUT3" ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 337;
                                        USB2_OUT_LEVEL_FB  .Value = (ushort) ( EIGHTBIT_UNDO_TWOS_COMPLEMENT(  __context__ , (ushort)( Functions.Atoi( SPAYLOAD ) ))) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 339;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "AOUT4" ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 341;
                                            HDMI_OUT_LEVEL_FB  .Value = (ushort) ( EIGHTBIT_UNDO_TWOS_COMPLEMENT(  __context__ , (ushort)( Functions.Atoi( SPAYLOAD ) ))) ; 
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            __context__.SourceCodeLine = 344;
                            // Inversion and audio-source feedback take the payload number as it
                            // is, without two's-complement conversion.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "INV1" ))  ) ) 
                                { 
                                __context__.SourceCodeLine = 346;
                                INPUT1_INVERSION_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                }
                            
                            else 
                                {
                                __context__.SourceCodeLine = 348;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "INV2" ))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 350;
                                    INPUT2_INVERSION_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                    }
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 352;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "INV3" ))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 354;
                                        INPUT3_INVERSION_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                        }
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 356;
                                        // AOUTHDMI through AOUTUSB2 echo the values the
                                        // AOUT_*_SOURCE handlers send. Those handlers send only 0
                                        // or 255, but any received number is written here as it
                                        // is.
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "AOUTHDMI" ))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 358;
                                            AOUT_HDMI_SOURCE_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                            }
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 360;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "AOUTANALOG" ))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 362;
                                                AOUT_ANALOG_SOURCE_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                                }
                                            
                                            else 
                                                {
                                                __context__.SourceCodeLine = 364;
                                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "AOUTUSB1" ))  ) ) 
                                                    { 
                                                    __context__.SourceCodeLine = 366;
                                                    AOUT_USB1_SOURCE_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                                    }
                                                
                                                else 
                                                    {
                                                    __context__.SourceCodeLine = 368;
                                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( SRESPONSETYPE == "AOUTUSB2" ))  ) ) 
                                                        { 
                                                        __context__.SourceCodeLine = 370;
                                                        AOUT_USB2_SOURCE_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                                        }
                                                    
                                                    }
                                                
                                                }
                                            
                                            }
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            }
            
        /// <summary>
        /// Frames a command with D1 and D2 and writes it to TX$; no delimiter is appended. With
        /// CONTROL at 1, "GET" goes out as "$GET$", otherwise as "&lt;GET&gt;".
        /// </summary>
        private void SEND (  SplusExecutionContext __context__, CrestronString COMMAND ) 
            { 
            
            __context__.SourceCodeLine = 376;
            TX__DOLLAR__  .UpdateValue ( D1 + COMMAND + D2  ) ; 
            
            }
            
        /// <summary>
        /// Runs when the POLLWAIT wait started by POLL expires without PARSE having cancelled it.
        /// It reopens the poll gate so a later POLL can send again.
        /// </summary>
        public void POLLWAIT_CallbackFn( object stateInfo )
        {
        
            Wait __LocalWait__ = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
            try
            {
                __LocalWait__.RemoveFromList();
                __context__.SourceCodeLine = 387;
                // Reopening the gate here keeps polling from stopping when the device sends
                // nothing back, since after start-up an ACK is the only other event that sets
                // READYTOPOLL.
                READYTOPOLL  .Value = (ushort) ( 1 ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            
        }
        
    /// <summary>
    /// Sends one GET while the poll gate is open and closes the gate until an ACK arrives or
    /// POLLWAIT expires. A POLLALL push while the gate is closed is dropped, not queued.
    /// </summary>
    private void POLL (  SplusExecutionContext __context__ ) 
        { 
        
        __context__.SourceCodeLine = 381;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( READYTOPOLL  .Value == 1 ))  ) ) 
            { 
            __context__.SourceCodeLine = 383;
            // The gate is closed before sending, so a second POLLALL push arriving before any
            // reply finds it at 0 and sends nothing.
            READYTOPOLL  .Value = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 384;
            SEND (  __context__ , "GET") ; 
            __context__.SourceCodeLine = 385;
            // The POLLWAIT label is what PARSE cancels on every gathered line, so this timer fires
            // only when no line at all arrives before it elapses.
            CreateWait ( "POLLWAIT" , 1000 , POLLWAIT_Callback ) ;
            }
        
        
        }
        
    /// <summary>
    /// Takes one delimited line out of RX$ and acts on it. Data lines go to HANDLEGATHEREDRESPONSE,
    /// bare ACK and NACK lines pulse their outputs, and an ACK also reopens the poll gate.
    /// Exceptions are caught here, so one bad line does not end the caller's loop.
    /// </summary>
    private void PARSE (  SplusExecutionContext __context__ ) 
        { 
        CrestronString STEMP;
        // Working copy limited to 197 characters. It holds the gathered line including its
        // trailing carriage return.
        STEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 197, this );
        
        
        __context__.SourceCodeLine = 437;
        try 
            { 
            __context__.SourceCodeLine = 447;
            // Gather waits until the delimiter is in RX$, then removes and returns everything up
            // to and including it, so the comparisons below include the "\r".
            STEMP  .UpdateValue ( Functions.Gather ( SDELIMITER , RX__DOLLAR__ )  ) ; 
            __context__.SourceCodeLine = 448;
            // Any gathered line, not only an ACK, cancels the pending poll timer.
            CancelWait ( "POLLWAIT" ) ; 
            __context__.SourceCodeLine = 449;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 451;
                Trace( "sTemp={0}", STEMP ) ; 
                __context__.SourceCodeLine = 452;
                // Reports how much text is still buffered after this line was removed.
                Trace( "length of buffer: {0:d}", (ushort)( Functions.Length( RX__DOLLAR__ ) )) ; 
                }
            
            __context__.SourceCodeLine = 455;
            // Lines with the payload separator or "BLACK " are data. Everything else is checked
            // only for an exact ACK or NACK, and a line that matches neither is discarded.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.Find( SPAYLOADSEPARATOR , STEMP )  ) || Functions.TestForTrue  ( Functions.Find( "BLACK " , STEMP )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 459;
                HANDLEGATHEREDRESPONSE (  __context__ , STEMP) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 461;
                // The literal "\r" matches SDELIMITER as FunctionMain sets it in both CONTROL
                // branches; a different delimiter would need these literals changed as well.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STEMP == "ACK\r" ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 463;
                    // ACK_FB and NACK_FB are pulsed, never held, so each reply shows up as a short
                    // pulse on the output.
                    Functions.Pulse ( 1, ACK_FB ) ; 
                    }
                
                else 
                    { 
                    __context__.SourceCodeLine = 465;
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( STEMP == "NACK\r" ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 467;
                        Functions.Pulse ( 1, NACK_FB ) ; 
                        }
                    
                    }
                
                }
            
            __context__.SourceCodeLine = 469;
            // The gate is reopened only by an ACK that arrives while it is closed; an ACK with the
            // gate already open just pulses ACK_FB.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt (READYTOPOLL  .Value == 0 )  ) && Functions.TestForTrue  ( Functions.BoolToInt( STEMP == "ACK\r" )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 471;
                READYTOPOLL  .Value = (ushort) ( 1 ) ; 
                }
            
            
            } 
            
            catch ( Exception __splus_exception__ )
                {
                // The exception is wrapped in a SimplPlusException and, with DEBUG high, traced;
                // control then returns to the caller's loop, which gathers the next line.
                new SimplPlusException( __splus_exception__, this ) ;
                __context__.SourceCodeLine = 476;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 478;
                    Trace( "Error in try-catch block.") ; 
                    }
                    
                }
                
            
        
        }
        
    /// <summary>
    /// Serial change handler for RX$. It loops forever, and each pass calls PARSE, whose Gather
    /// waits until another full line is buffered, so this one invocation keeps processing lines as
    /// they arrive.
    /// </summary>
    object RX__DOLLAR___OnChange_0 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            __context__.SourceCodeLine = 509;
            while ( Functions.TestForTrue  ( ( 1)  ) ) 
                { 
                __context__.SourceCodeLine = 511;
                PARSE (  __context__  ) ; 
                __context__.SourceCodeLine = 509;
                } 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends "BLK" on each BLACKOUT push. BLACKOUT_FB is not changed here; it follows the device's
    /// reply instead.
    /// </summary>
    object BLACKOUT_OnPush_1 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            __context__.SourceCodeLine = 518;
            SEND (  __context__ , "BLK") ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends "SHW" on each UNBLACKOUT push; as with BLK, the feedback waits for the device to
    /// report.
    /// </summary>
    object UNBLACKOUT_OnPush_2 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            __context__.SourceCodeLine = 522;
            SEND (  __context__ , "SHW") ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends "SW" on each push of SWAP_VIDEO.
    /// </summary>
    object SWAP_VIDEO_OnPush_3 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            __context__.SourceCodeLine = 527;
            SEND (  __context__ , "SW") ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends "SAVE" on each push of SAVEASDEFAULT.
    /// </summary>
    object SAVEASDEFAULT_OnPush_4 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            __context__.SourceCodeLine = 532;
            SEND (  __context__ , "SAVE") ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Goes through POLL rather than sending GET directly, so pushes are throttled by READYTOPOLL.
    /// </summary>
    object POLLALL_OnPush_5 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            __context__.SourceCodeLine = 537;
            POLL (  __context__  ) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends "RST" on each push of REBOOTDEVICE.
    /// </summary>
    object REBOOTDEVICE_OnPush_6 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            __context__.SourceCodeLine = 542;
            SEND (  __context__ , "RST") ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends "RSTR" and starts a wait of 500 whose callback then sends "RST", so one push produces
    /// two commands separated by that wait.
    /// </summary>
    object FACTORYDEFAULT_OnPush_7 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            __context__.SourceCodeLine = 547;
            SEND (  __context__ , "RSTR") ; 
            __context__.SourceCodeLine = 548;
            // The reset is not sent here; it comes from the callback once the wait elapses.
            CreateWait ( "__SPLS_TMPVAR__WAITLABEL_0__" , 500 , __SPLS_TMPVAR__WAITLABEL_0___Callback ) ;
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Second half of the factory-default sequence. It runs when the wait started by
    /// FACTORYDEFAULT_OnPush_7 expires and sends "RST".
    /// </summary>
    public void __SPLS_TMPVAR__WAITLABEL_0___CallbackFn( object stateInfo )
    {
    
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        try
        {
            __LocalWait__.RemoveFromList();
            __context__.SourceCodeLine = 550;
            SEND (  __context__ , "RST") ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        
    }
    
    /// <summary>
    /// Translates a LAYOUT number into its layout name and sends the name as the command. Example:
    /// 31 sends "PPTR1", framed as "$PPTR1$" or "&lt;PPTR1&gt;". A number outside the sixteen
    /// listed leaves the name empty and sends nothing.
    /// </summary>
    object LAYOUT_OnChange_8 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString LAYOUTNAME;
            // Ten characters fit the longest names, the five-character PP layouts.
            LAYOUTNAME  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 10, this );
            
            
            __context__.SourceCodeLine = 557;
            // The value is copied once, so the chain below tests a single snapshot of LAYOUT.
            ushort __SPLS_TMPVAR__SWTCH_1__ = ((ushort)( LAYOUT  .UshortValue ));
            
                { 
                if ( __SPLS_TMPVAR__SWTCH_1__ == ( 1 ) ) 
                    { 
                    __context__.SourceCodeLine = 561;
                    LAYOUTNAME  .UpdateValue ( "S1"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 2 ) ) 
                    { 
                    __context__.SourceCodeLine = 565;
                    LAYOUTNAME  .UpdateValue ( "S2"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 11 ) ) 
                    { 
                    __context__.SourceCodeLine = 569;
                    LAYOUTNAME  .UpdateValue ( "TB1"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 12 ) ) 
                    { 
                    __context__.SourceCodeLine = 573;
                    LAYOUTNAME  .UpdateValue ( "TB2"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 21 ) ) 
                    { 
                    __context__.SourceCodeLine = 577;
                    LAYOUTNAME  .UpdateValue ( "BS1"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 22 ) ) 
                    { 
                    __context__.SourceCodeLine = 581;
                    LAYOUTNAME  .UpdateValue ( "BS2"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 31 ) ) 
                    { 
                    __context__.SourceCodeLine = 585;
                    LAYOUTNAME  .UpdateValue ( "PPTR1"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 32 ) ) 
                    { 
                    __context__.SourceCodeLine = 589;
                    LAYOUTNAME  .UpdateValue ( "PPTR2"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 41 ) ) 
                    { 
                    __context__.SourceCodeLine = 593;
                    LAYOUTNAME  .UpdateValue ( "PPTL1"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 42 ) ) 
                    { 
                    __context__.SourceCodeLine = 597;
                    LAYOUTNAME  .UpdateValue ( "PPTL2"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 51 ) ) 
                    { 
                    __context__.SourceCodeLine = 601;
                    LAYOUTNAME  .UpdateValue ( "PPBR1"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 52 ) ) 
                    { 
                    __context__.SourceCodeLine = 605;
                    LAYOUTNAME  .UpdateValue ( "PPBR2"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 61 ) ) 
                    { 
                    __context__.SourceCodeLine = 609;
                    LAYOUTNAME  .UpdateValue ( "PPBL1"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 62 ) ) 
                    { 
                    __context__.SourceCodeLine = 613;
                    LAYOUTNAME  .UpdateValue ( "PPBL2"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 71 ) ) 
                    { 
                    __context__.SourceCodeLine = 617;
                    LAYOUTNAME  .UpdateValue ( "SS1"  ) ; 
                    } 
                
                else if ( __SPLS_TMPVAR__SWTCH_1__ == ( 72 ) ) 
                    { 
                    __context__.SourceCodeLine = 621;
                    LAYOUTNAME  .UpdateValue ( "SS2"  ) ; 
                    } 
                
                } 
                
            __context__.SourceCodeLine = 624;
            // Length is nonzero only when a case above matched, which is what keeps unknown
            // numbers from producing a command.
            if ( Functions.TestForTrue  ( Functions.Length( LAYOUTNAME ) ) ) 
                { 
                SEND (  __context__ , LAYOUTNAME) ; 
                }
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends the USB1 input level as "AIN1", the separator and the level in 8-bit two's complement.
    /// The other six level handlers below follow the same pattern with their own command names.
    /// </summary>
    object USB1_IN_LEVEL_OnChange_9 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 30, this );
            
            short VUSB1INLEVEL = 0;
            
            
            __context__.SourceCodeLine = 631;
            // ShortValue reads the analog input as a signed number, so negative levels reach
            // EIGHTBIT_TWOS_COMPLEMENT as negatives.
            VUSB1INLEVEL = (short) ( USB1_IN_LEVEL  .ShortValue ) ; 
            __context__.SourceCodeLine = 632;
            // Example with CONTROL at 1: a level of -10 becomes 246, the text "AIN1_246", and SEND
            // writes "$AIN1_246$"; with any other CONTROL value it is "<AIN1 246>".
            TXSTRING  .UpdateValue ( "AIN1" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( EIGHTBIT_TWOS_COMPLEMENT(  __context__ , (short)( VUSB1INLEVEL )) ) )  ) ; 
            __context__.SourceCodeLine = 633;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Same as the USB1 handler but sends "AIN2", and it traces the signed level on every change
    /// whether or not DEBUG is high.
    /// </summary>
    object USB2_IN_LEVEL_OnChange_10 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 30, this );
            
            short VUSB2INLEVEL = 0;
            
            
            __context__.SourceCodeLine = 639;
            VUSB2INLEVEL = (short) ( USB2_IN_LEVEL  .ShortValue ) ; 
            __context__.SourceCodeLine = 640;
            Trace( "{0:d}", (short)( VUSB2INLEVEL )) ; 
            __context__.SourceCodeLine = 641;
            TXSTRING  .UpdateValue ( "AIN2" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( EIGHTBIT_TWOS_COMPLEMENT(  __context__ , (short)( VUSB2INLEVEL )) ) )  ) ; 
            __context__.SourceCodeLine = 642;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends the HDMI input level as "AIN3" in 8-bit two's complement.
    /// </summary>
    object HDMI_IN_LEVEL_OnChange_11 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 30, this );
            
            short VHDMIINLEVEL = 0;
            
            
            __context__.SourceCodeLine = 648;
            VHDMIINLEVEL = (short) ( HDMI_IN_LEVEL  .ShortValue ) ; 
            __context__.SourceCodeLine = 649;
            TXSTRING  .UpdateValue ( "AIN3" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( EIGHTBIT_TWOS_COMPLEMENT(  __context__ , (short)( VHDMIINLEVEL )) ) )  ) ; 
            __context__.SourceCodeLine = 650;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends the analog input level as "AIN4" in 8-bit two's complement.
    /// </summary>
    object ANALOG_IN_LEVEL_OnChange_12 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 30, this );
            
            short VAIN4LEVEL = 0;
            
            
            __context__.SourceCodeLine = 656;
            VAIN4LEVEL = (short) ( ANALOG_IN_LEVEL  .ShortValue ) ; 
            __context__.SourceCodeLine = 657;
            TXSTRING  .UpdateValue ( "AIN4" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( EIGHTBIT_TWOS_COMPLEMENT(  __context__ , (short)( VAIN4LEVEL )) ) )  ) ; 
            __context__.SourceCodeLine = 658;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends the analog output level as "AOUT1"; HANDLEGATHEREDRESPONSE maps AOUT1 replies back to
    /// ANALOG_OUT_LEVEL_FB.
    /// </summary>
    object ANALOG_OUT_LEVEL_OnChange_13 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 30, this );
            
            short VLEVEL = 0;
            
            
            __context__.SourceCodeLine = 665;
            VLEVEL = (short) ( ANALOG_OUT_LEVEL  .ShortValue ) ; 
            __context__.SourceCodeLine = 666;
            TXSTRING  .UpdateValue ( "AOUT1" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( EIGHTBIT_TWOS_COMPLEMENT(  __context__ , (short)( VLEVEL )) ) )  ) ; 
            __context__.SourceCodeLine = 667;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends the USB1 output level as "AOUT2" and traces the level on every change whether or not
    /// DEBUG is high.
    /// </summary>
    object USB1_OUT_LEVEL_OnChange_14 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 30, this );
            
            short VLEVEL = 0;
            
            
            __context__.SourceCodeLine = 673;
            VLEVEL = (short) ( USB1_OUT_LEVEL  .ShortValue ) ; 
            __context__.SourceCodeLine = 674;
            Trace( "{0:d}", (short)( VLEVEL )) ; 
            __context__.SourceCodeLine = 675;
            TXSTRING  .UpdateValue ( "AOUT2" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( EIGHTBIT_TWOS_COMPLEMENT(  __context__ , (short)( VLEVEL )) ) )  ) ; 
            __context__.SourceCodeLine = 676;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends the USB2 output level as "AOUT3" in 8-bit two's complement.
    /// </summary>
    object USB2_OUT_LEVEL_OnChange_15 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 30, this );
            
            short VLEVEL = 0;
            
            
            __context__.SourceCodeLine = 682;
            VLEVEL = (short) ( USB2_OUT_LEVEL  .ShortValue ) ; 
            __context__.SourceCodeLine = 683;
            TXSTRING  .UpdateValue ( "AOUT3" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( EIGHTBIT_TWOS_COMPLEMENT(  __context__ , (short)( VLEVEL )) ) )  ) ; 
            __context__.SourceCodeLine = 684;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends the HDMI output level as "AOUT4" in 8-bit two's complement.
    /// </summary>
    object HDMI_OUT_LEVEL_OnChange_16 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 30, this );
            
            short VLEVEL = 0;
            
            
            __context__.SourceCodeLine = 690;
            VLEVEL = (short) ( HDMI_OUT_LEVEL  .ShortValue ) ; 
            __context__.SourceCodeLine = 691;
            TXSTRING  .UpdateValue ( "AOUT4" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( EIGHTBIT_TWOS_COMPLEMENT(  __context__ , (short)( VLEVEL )) ) )  ) ; 
            __context__.SourceCodeLine = 692;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Starts a counterclockwise pan on the camera selected by PTZ_CAM_INPUT_VALUE by sending
    /// direction -1; the matching release handler sends 0 to stop it. Only cameras 1 and 2 are
    /// accepted.
    /// </summary>
    object PAN_COUNTERCLOCKWISE_OnPush_17 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            // Nine characters hold the longest command of this kind, "TILT" plus separator, camera
            // digit, separator and "-1".
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
            
            
            __context__.SourceCodeLine = 699;
            // Any camera value other than 1 or 2 sends nothing and only traces when DEBUG is high.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( PTZ_CAM_INPUT_VALUE  .UshortValue == 1 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE  .UshortValue == 2 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 701;
                // Example: camera 2 with CONTROL at 1 gives "PAN_2_-1", sent as "$PAN_2_-1$".
                TXSTRING  .UpdateValue ( "PAN" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE  .UshortValue) ) + SPARAMETERSEPARATOR + "-1"  ) ; 
                __context__.SourceCodeLine = 702;
                SEND (  __context__ , TXSTRING) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 706;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 708;
                    Trace( "Invalid PTZ Cam value for pan operation.") ; 
                    }
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Stops the pan by sending direction 0. The camera value is read again at release rather than
    /// remembered from the push.
    /// </summary>
    object PAN_COUNTERCLOCKWISE_OnRelease_18 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
            
            
            __context__.SourceCodeLine = 716;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( PTZ_CAM_INPUT_VALUE  .UshortValue == 1 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE  .UshortValue == 2 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 718;
                TXSTRING  .UpdateValue ( "PAN" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE  .UshortValue) ) + SPARAMETERSEPARATOR + "0"  ) ; 
                __context__.SourceCodeLine = 719;
                SEND (  __context__ , TXSTRING) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 723;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 725;
                    Trace( "Invalid PTZ Cam value for pan operation.") ; 
                    }
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Clockwise pan sends direction 1 on push, and PAN_CLOCKWISE_OnRelease_20 sends 0.
    /// </summary>
    object PAN_CLOCKWISE_OnPush_19 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
            
            
            __context__.SourceCodeLine = 733;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( PTZ_CAM_INPUT_VALUE  .UshortValue == 1 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE  .UshortValue == 2 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 735;
                TXSTRING  .UpdateValue ( "PAN" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE  .UshortValue) ) + SPARAMETERSEPARATOR + "1"  ) ; 
                __context__.SourceCodeLine = 736;
                SEND (  __context__ , TXSTRING) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 740;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 742;
                    Trace( "Invalid PTZ Cam value for pan operation.") ; 
                    }
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Stops the clockwise pan by sending direction 0 for the camera currently selected.
    /// </summary>
    object PAN_CLOCKWISE_OnRelease_20 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
            
            
            __context__.SourceCodeLine = 750;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( PTZ_CAM_INPUT_VALUE  .UshortValue == 1 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE  .UshortValue == 2 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 752;
                TXSTRING  .UpdateValue ( "PAN" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE  .UshortValue) ) + SPARAMETERSEPARATOR + "0"  ) ; 
                __context__.SourceCodeLine = 753;
                SEND (  __context__ , TXSTRING) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 757;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 759;
                    Trace( "Invalid PTZ Cam value for pan operation.") ; 
                    }
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Tilt down sends direction -1 for camera 1 or 2, for example "TILT_1_-1" with CONTROL at 1.
    /// </summary>
    object TILT_DOWN_OnPush_21 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
            
            
            __context__.SourceCodeLine = 767;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( PTZ_CAM_INPUT_VALUE  .UshortValue == 1 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE  .UshortValue == 2 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 769;
                TXSTRING  .UpdateValue ( "TILT" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE  .UshortValue) ) + SPARAMETERSEPARATOR + "-1"  ) ; 
                __context__.SourceCodeLine = 770;
                SEND (  __context__ , TXSTRING) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 774;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 776;
                    Trace( "Invalid PTZ Cam value for tilt operation.") ; 
                    }
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Releasing TILT_DOWN sends direction 0 to stop the tilt.
    /// </summary>
    object TILT_DOWN_OnRelease_22 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
            
            
            __context__.SourceCodeLine = 784;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( PTZ_CAM_INPUT_VALUE  .UshortValue == 1 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE  .UshortValue == 2 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 786;
                TXSTRING  .UpdateValue ( "TILT" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE  .UshortValue) ) + SPARAMETERSEPARATOR + "0"  ) ; 
                __context__.SourceCodeLine = 787;
                SEND (  __context__ , TXSTRING) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 791;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 793;
                    Trace( "Invalid PTZ Cam value for tilt operation.") ; 
                    }
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Tilt up sends direction 1; its release handler sends 0.
    /// </summary>
    object TILT_UP_OnPush_23 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
            
            
            __context__.SourceCodeLine = 801;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( PTZ_CAM_INPUT_VALUE  .UshortValue == 1 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE  .UshortValue == 2 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 803;
                TXSTRING  .UpdateValue ( "TILT" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE  .UshortValue) ) + SPARAMETERSEPARATOR + "1"  ) ; 
                __context__.SourceCodeLine = 804;
                SEND (  __context__ , TXSTRING) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 808;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 810;
                    Trace( "Invalid PTZ Cam value for tilt operation.") ; 
                    }
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Releasing TILT_UP sends direction 0 for the camera currently selected.
    /// </summary>
    object TILT_UP_OnRelease_24 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
            
            
            __context__.SourceCodeLine = 818;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( PTZ_CAM_INPUT_VALUE  .UshortValue == 1 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE  .UshortValue == 2 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 820;
                TXSTRING  .UpdateValue ( "TILT" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE  .UshortValue) ) + SPARAMETERSEPARATOR + "0"  ) ; 
                __context__.SourceCodeLine = 821;
                SEND (  __context__ , TXSTRING) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 825;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 827;
                    Trace( "Invalid PTZ Cam value for tilt operation.") ; 
                    }
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends an absolute zoom position for camera 1 or 2 whenever ZOOM_VALUE changes. Values
    /// outside 100 to 500 are dropped, with a trace when DEBUG is high.
    /// </summary>
    object ZOOM_VALUE_OnChange_25 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            // Ten characters fit "ZOOM", two separators, one camera digit and a three-digit zoom
            // value.
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 10, this );
            
            
            __context__.SourceCodeLine = 835;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( PTZ_CAM_INPUT_VALUE  .UshortValue == 1 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE  .UshortValue == 2 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 837;
                // Both ends are inclusive: 100 and 500 are sent, 99 and 501 are not.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( ZOOM_VALUE  .UshortValue >= 100 )  ) && Functions.TestForTrue  ( Functions.BoolToInt( ZOOM_VALUE  .UshortValue <= 500 )  )) )  ) ) 
                    { 
                    __context__.SourceCodeLine = 839;
                    // Example: camera 1 and zoom 250 with CONTROL at 1 give "ZOOM_1_250", framed
                    // as "$ZOOM_1_250$".
                    TXSTRING  .UpdateValue ( "ZOOM" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE  .UshortValue) ) + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( ZOOM_VALUE  .UshortValue) )  ) ; 
                    __context__.SourceCodeLine = 840;
                    SEND (  __context__ , TXSTRING) ; 
                    }
                
                else 
                    { 
                    __context__.SourceCodeLine = 844;
                    if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                        { 
                        __context__.SourceCodeLine = 846;
                        Trace( "Zoom value outside range of 100 to 500 inclusive.") ; 
                        }
                    
                    }
                
                }
            
            else 
                { 
                __context__.SourceCodeLine = 852;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 854;
                    Trace( "Invalid PTZ Cam value for zoom operation.") ; 
                    }
                
                }
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Recalls preset PRESET_VALUE on camera PTZ_CAM_INPUT_VALUE. Unlike pan, tilt and zoom,
    /// neither value is range-checked before sending.
    /// </summary>
    object RECALL_PRESET_VALUE_OnPush_26 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
            
            
            __context__.SourceCodeLine = 863;
            // Example: camera 2, preset 3 and CONTROL other than 1 give "PRESET 2 3", framed as
            // "<PRESET 2 3>".
            TXSTRING  .UpdateValue ( "PRESET" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE  .UshortValue) ) + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PRESET_VALUE  .UshortValue) )  ) ; 
            __context__.SourceCodeLine = 864;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Stores the current camera position as preset PRESET_VALUE with "SAVEPRESET", using the same
    /// unchecked camera and preset values as recall.
    /// </summary>
    object SAVE_PRESET_VALUE_OnPush_27 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
            
            
            __context__.SourceCodeLine = 870;
            TXSTRING  .UpdateValue ( "SAVEPRESET" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE  .UshortValue) ) + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PRESET_VALUE  .UshortValue) )  ) ; 
            __context__.SourceCodeLine = 871;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends input 1's inversion value as "INV", separator, "1", separator and the value, for
    /// example "INV_1_1" with CONTROL at 1. Replies typed INV1 update INPUT1_INVERSION_FB.
    /// </summary>
    object INPUT1_INVERSION_OnChange_28 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
            
            
            __context__.SourceCodeLine = 877;
            TXSTRING  .UpdateValue ( "INV" + SPARAMETERSEPARATOR + "1" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( INPUT1_INVERSION  .UshortValue) )  ) ; 
            __context__.SourceCodeLine = 878;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Same as input 1 with input number 2.
    /// </summary>
    object INPUT2_INVERSION_OnChange_29 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
            
            
            __context__.SourceCodeLine = 884;
            TXSTRING  .UpdateValue ( "INV" + SPARAMETERSEPARATOR + "2" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( INPUT2_INVERSION  .UshortValue) )  ) ; 
            __context__.SourceCodeLine = 885;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Same as input 1 with input number 3.
    /// </summary>
    object INPUT3_INVERSION_OnChange_30 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
            
            
            __context__.SourceCodeLine = 891;
            TXSTRING  .UpdateValue ( "INV" + SPARAMETERSEPARATOR + "3" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( INPUT3_INVERSION  .UshortValue) )  ) ; 
            __context__.SourceCodeLine = 892;
            SEND (  __context__ , TXSTRING) ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends "SWUSB" on each push of SET_INPUT_2_USB.
    /// </summary>
    object SET_INPUT_2_USB_OnPush_31 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            __context__.SourceCodeLine = 897;
            SEND (  __context__ , "SWUSB") ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends "SWHDMI" on each push of SET_INPUT_2_HDMI.
    /// </summary>
    object SET_INPUT_2_HDMI_OnPush_32 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            __context__.SourceCodeLine = 902;
            SEND (  __context__ , "SWHDMI") ; 
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Sends the HDMI audio-output source setting as "AOUTHDMI" plus the value. Only 0 and 255 are
    /// sent; any other value is dropped without a trace.
    /// </summary>
    object AOUT_HDMI_SOURCE_OnChange_33 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            
            
            __context__.SourceCodeLine = 908;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( AOUT_HDMI_SOURCE  .UshortValue == 0 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( AOUT_HDMI_SOURCE  .UshortValue == 255 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 910;
                // Example: 255 with CONTROL at 1 gives "AOUTHDMI_255", framed as "$AOUTHDMI_255$".
                TXSTRING  .UpdateValue ( "AOUTHDMI" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( AOUT_HDMI_SOURCE  .UshortValue) )  ) ; 
                __context__.SourceCodeLine = 912;
                SEND (  __context__ , TXSTRING) ; 
                }
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Same gate as the HDMI source handler; only 0 or 255 go out, as "AOUTANALOG".
    /// </summary>
    object AOUT_ANALOG_SOURCE_OnChange_34 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            
            
            __context__.SourceCodeLine = 918;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( AOUT_ANALOG_SOURCE  .UshortValue == 0 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( AOUT_ANALOG_SOURCE  .UshortValue == 255 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 920;
                TXSTRING  .UpdateValue ( "AOUTANALOG" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( AOUT_ANALOG_SOURCE  .UshortValue) )  ) ; 
                __context__.SourceCodeLine = 922;
                SEND (  __context__ , TXSTRING) ; 
                }
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Only 0 or 255 go out, as "AOUTUSB1".
    /// </summary>
    object AOUT_USB1_SOURCE_OnChange_35 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            
            
            __context__.SourceCodeLine = 928;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( AOUT_USB1_SOURCE  .UshortValue == 0 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( AOUT_USB1_SOURCE  .UshortValue == 255 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 930;
                TXSTRING  .UpdateValue ( "AOUTUSB1" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( AOUT_USB1_SOURCE  .UshortValue) )  ) ; 
                __context__.SourceCodeLine = 932;
                SEND (  __context__ , TXSTRING) ; 
                }
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Only 0 or 255 go out, as "AOUTUSB2".
    /// </summary>
    object AOUT_USB2_SOURCE_OnChange_36 ( Object __EventInfo__ )
    
        { 
        SignalEventArgs __StackEventInfo__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__StackEventInfo__);
            
            CrestronString TXSTRING;
            TXSTRING  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 50, this );
            
            
            __context__.SourceCodeLine = 938;
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt ( Functions.TestForTrue  ( Functions.BoolToInt ( AOUT_USB2_SOURCE  .UshortValue == 0 )  ) || Functions.TestForTrue  ( Functions.BoolToInt( AOUT_USB2_SOURCE  .UshortValue == 255 )  )) )  ) ) 
                { 
                __context__.SourceCodeLine = 940;
                TXSTRING  .UpdateValue ( "AOUTUSB2" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( AOUT_USB2_SOURCE  .UshortValue) )  ) ; 
                __context__.SourceCodeLine = 942;
                SEND (  __context__ , TXSTRING) ; 
                }
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__StackEventInfo__); }
        return this;
        
    }
    
    /// <summary>
    /// Start-up routine. After initialisation completes it sets the payload separator and, from
    /// CONTROL, the framing characters, parameter separator and delimiter, then opens the poll gate
    /// so the first POLL can send.
    /// </summary>
    public override object FunctionMain ( object __obj__ )
    
        { 
        
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            __context__.SourceCodeLine = 949;
            // Blocks until initialisation is reported complete before any protocol string is set.
            WaitForInitializationComplete ( ) ; 
            __context__.SourceCodeLine = 950;
            // The same separator is used with both framings, and it fills its four-character
            // capacity exactly.
            SPAYLOADSEPARATOR  .UpdateValue ( " => "  ) ; 
            __context__.SourceCodeLine = 952;
            // CONTROL is compared only with 1, so every other value, including 0, selects the
            // angle-bracket framing.
            if ( Functions.TestForTrue  ( Functions.BoolToInt (CONTROL  .Value == 1))  ) 
                { 
                __context__.SourceCodeLine = 954;
                D1  .UpdateValue ( "$"  ) ; 
                __context__.SourceCodeLine = 955;
                D2  .UpdateValue ( "$"  ) ; 
                __context__.SourceCodeLine = 956;
                SPARAMETERSEPARATOR  .UpdateValue ( "_"  ) ; 
                __context__.SourceCodeLine = 957;
                // The delimiter is a carriage return in both branches, matching the "ACK\r" and
                // "NACK\r" literals in PARSE.
                SDELIMITER  .UpdateValue ( "\r"  ) ; 
                }
            
            else 
                { 
                __context__.SourceCodeLine = 961;
                D1  .UpdateValue ( "<"  ) ; 
                __context__.SourceCodeLine = 962;
                D2  .UpdateValue ( ">"  ) ; 
                __context__.SourceCodeLine = 963;
                SPARAMETERSEPARATOR  .UpdateValue ( " "  ) ; 
                __context__.SourceCodeLine = 964;
                SDELIMITER  .UpdateValue ( "\r"  ) ; 
                }
            
            __context__.SourceCodeLine = 967;
            TWOSERIESSEMAPHORE = (ushort) ( 0 ) ; 
            __context__.SourceCodeLine = 969;
            // Opens the poll gate so the first POLLALL push sends GET.
            READYTOPOLL  .Value = (ushort) ( 1 ) ; 
            
            
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
        return __obj__;
        }
        
    /// <summary>
    /// Event wrapper that turns the base class's bool results into 1 or 0.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    /// <summary>
    /// Mutex wrapper with the same bool-to-int conversion for WaitForMutex.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
     }
     /// <summary>
     /// Returns 1 for a null reference and 0 otherwise.
     /// </summary>
     public int IsNull( object obj ){ return (obj == null) ? 1 : 0; }
    
    /// <summary>
    /// Builds every signal, string and wait delegate and attaches the event handlers. FunctionMain
    /// fills the string objects created here, so they have to exist before it runs.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        // Socket information for one socket supplies the host-name resolver stored in
        // InitialParametersClass.
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        
        // These capacities bound what FunctionMain can store: one character for each frame mark
        // and for the parameter separator, two for the delimiter and four for " => ".
        D1  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1, this );
        D2  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1, this );
        SDELIMITER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
        SPAYLOADSEPARATOR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 4, this );
        SPARAMETERSEPARATOR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1, this );
        // Each signal is created with its index constant and added to the base class list under
        // that same key.
        BLACKOUT = new DigitalInput( BLACKOUT__DigitalInput__, this );
        m_DigitalInputList.Add( BLACKOUT__DigitalInput__, BLACKOUT );
        
        UNBLACKOUT = new DigitalInput( UNBLACKOUT__DigitalInput__, this );
        m_DigitalInputList.Add( UNBLACKOUT__DigitalInput__, UNBLACKOUT );
        
        SAVEASDEFAULT = new DigitalInput( SAVEASDEFAULT__DigitalInput__, this );
        m_DigitalInputList.Add( SAVEASDEFAULT__DigitalInput__, SAVEASDEFAULT );
        
        REBOOTDEVICE = new DigitalInput( REBOOTDEVICE__DigitalInput__, this );
        m_DigitalInputList.Add( REBOOTDEVICE__DigitalInput__, REBOOTDEVICE );
        
        FACTORYDEFAULT = new DigitalInput( FACTORYDEFAULT__DigitalInput__, this );
        m_DigitalInputList.Add( FACTORYDEFAULT__DigitalInput__, FACTORYDEFAULT );
        
        POLLALL = new DigitalInput( POLLALL__DigitalInput__, this );
        m_DigitalInputList.Add( POLLALL__DigitalInput__, POLLALL );
        
        DEBUG = new DigitalInput( DEBUG__DigitalInput__, this );
        m_DigitalInputList.Add( DEBUG__DigitalInput__, DEBUG );
        
        PAN_COUNTERCLOCKWISE = new DigitalInput( PAN_COUNTERCLOCKWISE__DigitalInput__, this );
        m_DigitalInputList.Add( PAN_COUNTERCLOCKWISE__DigitalInput__, PAN_COUNTERCLOCKWISE );
        
        PAN_CLOCKWISE = new DigitalInput( PAN_CLOCKWISE__DigitalInput__, this );
        m_DigitalInputList.Add( PAN_CLOCKWISE__DigitalInput__, PAN_CLOCKWISE );
        
        TILT_UP = new DigitalInput( TILT_UP__DigitalInput__, this );
        m_DigitalInputList.Add( TILT_UP__DigitalInput__, TILT_UP );
        
        TILT_DOWN = new DigitalInput( TILT_DOWN__DigitalInput__, this );
        m_DigitalInputList.Add( TILT_DOWN__DigitalInput__, TILT_DOWN );
        
        RECALL_PRESET_VALUE = new DigitalInput( RECALL_PRESET_VALUE__DigitalInput__, this );
        m_DigitalInputList.Add( RECALL_PRESET_VALUE__DigitalInput__, RECALL_PRESET_VALUE );
        
        SAVE_PRESET_VALUE = new DigitalInput( SAVE_PRESET_VALUE__DigitalInput__, this );
        m_DigitalInputList.Add( SAVE_PRESET_VALUE__DigitalInput__, SAVE_PRESET_VALUE );
        
        SWAP_VIDEO = new DigitalInput( SWAP_VIDEO__DigitalInput__, this );
        m_DigitalInputList.Add( SWAP_VIDEO__DigitalInput__, SWAP_VIDEO );
        
        SET_INPUT_2_USB = new DigitalInput( SET_INPUT_2_USB__DigitalInput__, this );
        m_DigitalInputList.Add( SET_INPUT_2_USB__DigitalInput__, SET_INPUT_2_USB );
        
        SET_INPUT_2_HDMI = new DigitalInput( SET_INPUT_2_HDMI__DigitalInput__, this );
        m_DigitalInputList.Add( SET_INPUT_2_HDMI__DigitalInput__, SET_INPUT_2_HDMI );
        
        BLACKOUT_FB = new DigitalOutput( BLACKOUT_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( BLACKOUT_FB__DigitalOutput__, BLACKOUT_FB );
        
        ACK_FB = new DigitalOutput( ACK_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( ACK_FB__DigitalOutput__, ACK_FB );
        
        NACK_FB = new DigitalOutput( NACK_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( NACK_FB__DigitalOutput__, NACK_FB );
        
        READYTOPOLL = new DigitalOutput( READYTOPOLL__DigitalOutput__, this );
        m_DigitalOutputList.Add( READYTOPOLL__DigitalOutput__, READYTOPOLL );
        
        LAYOUT = new AnalogInput( LAYOUT__AnalogSerialInput__, this );
        m_AnalogInputList.Add( LAYOUT__AnalogSerialInput__, LAYOUT );
        
        INPUT1_INVERSION = new AnalogInput( INPUT1_INVERSION__AnalogSerialInput__, this );
        m_AnalogInputList.Add( INPUT1_INVERSION__AnalogSerialInput__, INPUT1_INVERSION );
        
        INPUT2_INVERSION = new AnalogInput( INPUT2_INVERSION__AnalogSerialInput__, this );
        m_AnalogInputList.Add( INPUT2_INVERSION__AnalogSerialInput__, INPUT2_INVERSION );
        
        INPUT3_INVERSION = new AnalogInput( INPUT3_INVERSION__AnalogSerialInput__, this );
        m_AnalogInputList.Add( INPUT3_INVERSION__AnalogSerialInput__, INPUT3_INVERSION );
        
        PTZ_CAM_INPUT_VALUE = new AnalogInput( PTZ_CAM_INPUT_VALUE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PTZ_CAM_INPUT_VALUE__AnalogSerialInput__, PTZ_CAM_INPUT_VALUE );
        
        ZOOM_VALUE = new AnalogInput( ZOOM_VALUE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ZOOM_VALUE__AnalogSerialInput__, ZOOM_VALUE );
        
        PRESET_VALUE = new AnalogInput( PRESET_VALUE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRESET_VALUE__AnalogSerialInput__, PRESET_VALUE );
        
        USB1_IN_LEVEL = new AnalogInput( USB1_IN_LEVEL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( USB1_IN_LEVEL__AnalogSerialInput__, USB1_IN_LEVEL );
        
        USB2_IN_LEVEL = new AnalogInput( USB2_IN_LEVEL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( USB2_IN_LEVEL__AnalogSerialInput__, USB2_IN_LEVEL );
        
        HDMI_IN_LEVEL = new AnalogInput( HDMI_IN_LEVEL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HDMI_IN_LEVEL__AnalogSerialInput__, HDMI_IN_LEVEL );
        
        ANALOG_IN_LEVEL = new AnalogInput( ANALOG_IN_LEVEL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ANALOG_IN_LEVEL__AnalogSerialInput__, ANALOG_IN_LEVEL );
        
        ANALOG_OUT_LEVEL = new AnalogInput( ANALOG_OUT_LEVEL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ANALOG_OUT_LEVEL__AnalogSerialInput__, ANALOG_OUT_LEVEL );
        
        USB1_OUT_LEVEL = new AnalogInput( USB1_OUT_LEVEL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( USB1_OUT_LEVEL__AnalogSerialInput__, USB1_OUT_LEVEL );
        
        USB2_OUT_LEVEL = new AnalogInput( USB2_OUT_LEVEL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( USB2_OUT_LEVEL__AnalogSerialInput__, USB2_OUT_LEVEL );
        
        HDMI_OUT_LEVEL = new AnalogInput( HDMI_OUT_LEVEL__AnalogSerialInput__, this );
        m_AnalogInputList.Add( HDMI_OUT_LEVEL__AnalogSerialInput__, HDMI_OUT_LEVEL );
        
        AOUT_HDMI_SOURCE = new AnalogInput( AOUT_HDMI_SOURCE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( AOUT_HDMI_SOURCE__AnalogSerialInput__, AOUT_HDMI_SOURCE );
        
        AOUT_ANALOG_SOURCE = new AnalogInput( AOUT_ANALOG_SOURCE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( AOUT_ANALOG_SOURCE__AnalogSerialInput__, AOUT_ANALOG_SOURCE );
        
        AOUT_USB1_SOURCE = new AnalogInput( AOUT_USB1_SOURCE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( AOUT_USB1_SOURCE__AnalogSerialInput__, AOUT_USB1_SOURCE );
        
        AOUT_USB2_SOURCE = new AnalogInput( AOUT_USB2_SOURCE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( AOUT_USB2_SOURCE__AnalogSerialInput__, AOUT_USB2_SOURCE );
        
        LAYOUT_FB = new AnalogOutput( LAYOUT_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LAYOUT_FB__AnalogSerialOutput__, LAYOUT_FB );
        
        DEVICEID_FB = new AnalogOutput( DEVICEID_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( DEVICEID_FB__AnalogSerialOutput__, DEVICEID_FB );
        
        USB1_IN_LEVEL_FB = new AnalogOutput( USB1_IN_LEVEL_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( USB1_IN_LEVEL_FB__AnalogSerialOutput__, USB1_IN_LEVEL_FB );
        
        USB2_IN_LEVEL_FB = new AnalogOutput( USB2_IN_LEVEL_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( USB2_IN_LEVEL_FB__AnalogSerialOutput__, USB2_IN_LEVEL_FB );
        
        HDMI_IN_LEVEL_FB = new AnalogOutput( HDMI_IN_LEVEL_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( HDMI_IN_LEVEL_FB__AnalogSerialOutput__, HDMI_IN_LEVEL_FB );
        
        ANALOG_IN_LEVEL_FB = new AnalogOutput( ANALOG_IN_LEVEL_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( ANALOG_IN_LEVEL_FB__AnalogSerialOutput__, ANALOG_IN_LEVEL_FB );
        
        ANALOG_OUT_LEVEL_FB = new AnalogOutput( ANALOG_OUT_LEVEL_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( ANALOG_OUT_LEVEL_FB__AnalogSerialOutput__, ANALOG_OUT_LEVEL_FB );
        
        USB1_OUT_LEVEL_FB = new AnalogOutput( USB1_OUT_LEVEL_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( USB1_OUT_LEVEL_FB__AnalogSerialOutput__, USB1_OUT_LEVEL_FB );
        
        USB2_OUT_LEVEL_FB = new AnalogOutput( USB2_OUT_LEVEL_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( USB2_OUT_LEVEL_FB__AnalogSerialOutput__, USB2_OUT_LEVEL_FB );
        
        HDMI_OUT_LEVEL_FB = new AnalogOutput( HDMI_OUT_LEVEL_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( HDMI_OUT_LEVEL_FB__AnalogSerialOutput__, HDMI_OUT_LEVEL_FB );
        
        INPUT1_INVERSION_FB = new AnalogOutput( INPUT1_INVERSION_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( INPUT1_INVERSION_FB__AnalogSerialOutput__, INPUT1_INVERSION_FB );
        
        INPUT2_INVERSION_FB = new AnalogOutput( INPUT2_INVERSION_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( INPUT2_INVERSION_FB__AnalogSerialOutput__, INPUT2_INVERSION_FB );
        
        INPUT3_INVERSION_FB = new AnalogOutput( INPUT3_INVERSION_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( INPUT3_INVERSION_FB__AnalogSerialOutput__, INPUT3_INVERSION_FB );
        
        AOUT_HDMI_SOURCE_FB = new AnalogOutput( AOUT_HDMI_SOURCE_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( AOUT_HDMI_SOURCE_FB__AnalogSerialOutput__, AOUT_HDMI_SOURCE_FB );
        
        AOUT_ANALOG_SOURCE_FB = new AnalogOutput( AOUT_ANALOG_SOURCE_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( AOUT_ANALOG_SOURCE_FB__AnalogSerialOutput__, AOUT_ANALOG_SOURCE_FB );
        
        AOUT_USB1_SOURCE_FB = new AnalogOutput( AOUT_USB1_SOURCE_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( AOUT_USB1_SOURCE_FB__AnalogSerialOutput__, AOUT_USB1_SOURCE_FB );
        
        AOUT_USB2_SOURCE_FB = new AnalogOutput( AOUT_USB2_SOURCE_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( AOUT_USB2_SOURCE_FB__AnalogSerialOutput__, AOUT_USB2_SOURCE_FB );
        
        TX__DOLLAR__ = new StringOutput( TX__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( TX__DOLLAR____AnalogSerialOutput__, TX__DOLLAR__ );
        
        STREAMERAPP_VERSION = new StringOutput( STREAMERAPP_VERSION__AnalogSerialOutput__, this );
        m_StringOutputList.Add( STREAMERAPP_VERSION__AnalogSerialOutput__, STREAMERAPP_VERSION );
        
        FX3_FIRMWARE = new StringOutput( FX3_FIRMWARE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( FX3_FIRMWARE__AnalogSerialOutput__, FX3_FIRMWARE );
        
        FPGA_FIRMWARE = new StringOutput( FPGA_FIRMWARE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( FPGA_FIRMWARE__AnalogSerialOutput__, FPGA_FIRMWARE );
        
        EDID = new StringOutput( EDID__AnalogSerialOutput__, this );
        m_StringOutputList.Add( EDID__AnalogSerialOutput__, EDID );
        
        KEYPAD = new StringOutput( KEYPAD__AnalogSerialOutput__, this );
        m_StringOutputList.Add( KEYPAD__AnalogSerialOutput__, KEYPAD );
        
        SOURCE1_RESOLUTION = new StringOutput( SOURCE1_RESOLUTION__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE1_RESOLUTION__AnalogSerialOutput__, SOURCE1_RESOLUTION );
        
        SOURCE2_RESOLUTION = new StringOutput( SOURCE2_RESOLUTION__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE2_RESOLUTION__AnalogSerialOutput__, SOURCE2_RESOLUTION );
        
        SOURCE3_RESOLUTION = new StringOutput( SOURCE3_RESOLUTION__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE3_RESOLUTION__AnalogSerialOutput__, SOURCE3_RESOLUTION );
        
        IP_ADDRESS = new StringOutput( IP_ADDRESS__AnalogSerialOutput__, this );
        m_StringOutputList.Add( IP_ADDRESS__AnalogSerialOutput__, IP_ADDRESS );
        
        MAC_ADDRESS = new StringOutput( MAC_ADDRESS__AnalogSerialOutput__, this );
        m_StringOutputList.Add( MAC_ADDRESS__AnalogSerialOutput__, MAC_ADDRESS );
        
        SUBNET_MASK = new StringOutput( SUBNET_MASK__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SUBNET_MASK__AnalogSerialOutput__, SUBNET_MASK );
        
        // RX$ is a buffer input of up to 65534 characters, registered in the string input list
        // under index 19, the slot after the analog inputs.
        RX__DOLLAR__ = new BufferInput( RX__DOLLAR____AnalogSerialInput__, 65534, this );
        m_StringInputList.Add( RX__DOLLAR____AnalogSerialInput__, RX__DOLLAR__ );
        
        // CONTROL is registered as a ushort parameter; FunctionMain reads its value.
        CONTROL = new UShortParameter( CONTROL__Parameter__, this );
        m_ParameterList.Add( CONTROL__Parameter__, CONTROL );
        
        
        // Wait delegates are created once here and reused each time POLL or
        // FACTORYDEFAULT_OnPush_7 starts a wait.
        POLLWAIT_Callback = new WaitFunction( POLLWAIT_CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_0___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_0___CallbackFn );
        
        // RX$ is the only handler registered with true as the second argument. Pan and tilt inputs
        // get separate push and release handlers, while the other digital inputs get push handlers
        // only.
        RX__DOLLAR__.OnSerialChange.Add( new InputChangeHandlerWrapper( RX__DOLLAR___OnChange_0, true ) );
        // Inputs without a handler here, such as DEBUG, PTZ_CAM_INPUT_VALUE and PRESET_VALUE, are
        // only read by other handlers and trigger nothing themselves.
        BLACKOUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( BLACKOUT_OnPush_1, false ) );
        UNBLACKOUT.OnDigitalPush.Add( new InputChangeHandlerWrapper( UNBLACKOUT_OnPush_2, false ) );
        SWAP_VIDEO.OnDigitalPush.Add( new InputChangeHandlerWrapper( SWAP_VIDEO_OnPush_3, false ) );
        SAVEASDEFAULT.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVEASDEFAULT_OnPush_4, false ) );
        POLLALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( POLLALL_OnPush_5, false ) );
        REBOOTDEVICE.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOTDEVICE_OnPush_6, false ) );
        FACTORYDEFAULT.OnDigitalPush.Add( new InputChangeHandlerWrapper( FACTORYDEFAULT_OnPush_7, false ) );
        LAYOUT.OnAnalogChange.Add( new InputChangeHandlerWrapper( LAYOUT_OnChange_8, false ) );
        USB1_IN_LEVEL.OnAnalogChange.Add( new InputChangeHandlerWrapper( USB1_IN_LEVEL_OnChange_9, false ) );
        USB2_IN_LEVEL.OnAnalogChange.Add( new InputChangeHandlerWrapper( USB2_IN_LEVEL_OnChange_10, false ) );
        HDMI_IN_LEVEL.OnAnalogChange.Add( new InputChangeHandlerWrapper( HDMI_IN_LEVEL_OnChange_11, false ) );
        ANALOG_IN_LEVEL.OnAnalogChange.Add( new InputChangeHandlerWrapper( ANALOG_IN_LEVEL_OnChange_12, false ) );
        ANALOG_OUT_LEVEL.OnAnalogChange.Add( new InputChangeHandlerWrapper( ANALOG_OUT_LEVEL_OnChange_13, false ) );
        USB1_OUT_LEVEL.OnAnalogChange.Add( new InputChangeHandlerWrapper( USB1_OUT_LEVEL_OnChange_14, false ) );
        USB2_OUT_LEVEL.OnAnalogChange.Add( new InputChangeHandlerWrapper( USB2_OUT_LEVEL_OnChange_15, false ) );
        HDMI_OUT_LEVEL.OnAnalogChange.Add( new InputChangeHandlerWrapper( HDMI_OUT_LEVEL_OnChange_16, false ) );
        PAN_COUNTERCLOCKWISE.OnDigitalPush.Add( new InputChangeHandlerWrapper( PAN_COUNTERCLOCKWISE_OnPush_17, false ) );
        PAN_COUNTERCLOCKWISE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( PAN_COUNTERCLOCKWISE_OnRelease_18, false ) );
        PAN_CLOCKWISE.OnDigitalPush.Add( new InputChangeHandlerWrapper( PAN_CLOCKWISE_OnPush_19, false ) );
        PAN_CLOCKWISE.OnDigitalRelease.Add( new InputChangeHandlerWrapper( PAN_CLOCKWISE_OnRelease_20, false ) );
        TILT_DOWN.OnDigitalPush.Add( new InputChangeHandlerWrapper( TILT_DOWN_OnPush_21, false ) );
        TILT_DOWN.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TILT_DOWN_OnRelease_22, false ) );
        TILT_UP.OnDigitalPush.Add( new InputChangeHandlerWrapper( TILT_UP_OnPush_23, false ) );
        TILT_UP.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TILT_UP_OnRelease_24, false ) );
        ZOOM_VALUE.OnAnalogChange.Add( new InputChangeHandlerWrapper( ZOOM_VALUE_OnChange_25, false ) );
        RECALL_PRESET_VALUE.OnDigitalPush.Add( new InputChangeHandlerWrapper( RECALL_PRESET_VALUE_OnPush_26, false ) );
        SAVE_PRESET_VALUE.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVE_PRESET_VALUE_OnPush_27, false ) );
        INPUT1_INVERSION.OnAnalogChange.Add( new InputChangeHandlerWrapper( INPUT1_INVERSION_OnChange_28, false ) );
        INPUT2_INVERSION.OnAnalogChange.Add( new InputChangeHandlerWrapper( INPUT2_INVERSION_OnChange_29, false ) );
        INPUT3_INVERSION.OnAnalogChange.Add( new InputChangeHandlerWrapper( INPUT3_INVERSION_OnChange_30, false ) );
        SET_INPUT_2_USB.OnDigitalPush.Add( new InputChangeHandlerWrapper( SET_INPUT_2_USB_OnPush_31, false ) );
        SET_INPUT_2_HDMI.OnDigitalPush.Add( new InputChangeHandlerWrapper( SET_INPUT_2_HDMI_OnPush_32, false ) );
        AOUT_HDMI_SOURCE.OnAnalogChange.Add( new InputChangeHandlerWrapper( AOUT_HDMI_SOURCE_OnChange_33, false ) );
        AOUT_ANALOG_SOURCE.OnAnalogChange.Add( new InputChangeHandlerWrapper( AOUT_ANALOG_SOURCE_OnChange_34, false ) );
        AOUT_USB1_SOURCE.OnAnalogChange.Add( new InputChangeHandlerWrapper( AOUT_USB1_SOURCE_OnChange_35, false ) );
        AOUT_USB2_SOURCE.OnAnalogChange.Add( new InputChangeHandlerWrapper( AOUT_USB2_SOURCE_OnChange_36, false ) );
        
        // The empty NVRAM structure is populated and published through the NVRAM property last,
        // after all signals exist.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        NVRAM = _SplusNVRAM;
        
    }
    
    /// <summary>
    /// Empty override; all set-up happens in LogosSplusInitialize and FunctionMain.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and string encoding to the base class; signals are
    /// built later in LogosSplusInitialize.
    /// </summary>
    public UserModuleClass_FENVEBEX ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    
    
}

}
