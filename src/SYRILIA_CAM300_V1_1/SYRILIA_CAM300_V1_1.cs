/*
 * Controls a device over a serial string link: control-system inputs become framed text commands
 * on TX$, and text lines on RX$ are split into a type and a payload and routed to feedback
 * outputs. Every outgoing command goes through SEND, which wraps it in the D1/D2 markers that
 * FunctionMain picks from the CONTROL parameter. The RX$ handler calls PARSE in an endless loop;
 * lines containing " => " go to HANDLEGATHEREDRESPONSE, and bare ACK or NACK lines pulse outputs.
 * READYTOPOLL is both an output and the gate for POLL: it drops when GET is sent and rises again
 * on an ACK or when the poll wait expires.
 */
using System;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
namespace UserModule_SYRILIA_CAM300_V1_1
{
    /// <summary>
    /// Holds all signals, framing strings and handlers for one module instance. Nothing is sent or
    /// parsed correctly until FunctionMain has filled D1, D2, SPARAMETERSEPARATOR and SDELIMITER,
    /// because SEND, EXTRACTPAYLOAD and every command builder read them.
    /// </summary>
    public class UserModuleClass_SYRILIA_CAM300_V1_1 : SplusObject
    {
        static CCriticalSection g_criticalSection = new CCriticalSection();
        
        
        
        
        
        /// <summary>
        /// Digital input slots run from 0 to 12 in declaration order. LogosSplusInitialize uses
        /// these numbers as keys when it registers each DigitalInput, so renumbering one here moves
        /// that signal to another slot.
        /// </summary>
        const uint BLACKOUT__DigitalInput__ = 0;
        const uint UNBLACKOUT__DigitalInput__ = 1;
        const uint SAVEASDEFAULT__DigitalInput__ = 2;
        const uint REBOOTDEVICE__DigitalInput__ = 3;
        const uint FACTORYDEFAULT__DigitalInput__ = 4;
        const uint POLLALL__DigitalInput__ = 5;
        const uint DEBUG__DigitalInput__ = 6;
        const uint SAVE_PRESET_VALUE__DigitalInput__ = 7;
        const uint RECALL_PRESET_VALUE__DigitalInput__ = 8;
        const uint PAN_COUNTERCLOCKWISE__DigitalInput__ = 9;
        const uint PAN_CLOCKWISE__DigitalInput__ = 10;
        const uint TILT_UP__DigitalInput__ = 11;
        const uint TILT_DOWN__DigitalInput__ = 12;
        /// <summary>
        /// Analog inputs take slots 0 to 7 and the RX$ buffer takes 8 in the same numbering, so
        /// analog and serial inputs share one index space.
        /// </summary>
        const uint SOURCE__AnalogSerialInput__ = 0;
        const uint PTZ_CAM_INPUT_VALUE__AnalogSerialInput__ = 1;
        const uint ZOOM_VALUE__AnalogSerialInput__ = 2;
        const uint PRESET_VALUE__AnalogSerialInput__ = 3;
        const uint INPUT1_INVERSION__AnalogSerialInput__ = 4;
        const uint INPUT2_INVERSION__AnalogSerialInput__ = 5;
        const uint INPUT3_INVERSION__AnalogSerialInput__ = 6;
        const uint INPUT4_INVERSION__AnalogSerialInput__ = 7;
        const uint RX__DOLLAR____AnalogSerialInput__ = 8;
        /// <summary>
        /// Digital outputs have their own numbering from 0 to 3, separate from the analog and
        /// string outputs below.
        /// </summary>
        const uint BLACKOUT_FB__DigitalOutput__ = 0;
        const uint ACK_FB__DigitalOutput__ = 1;
        const uint NACK_FB__DigitalOutput__ = 2;
        const uint READYTOPOLL__DigitalOutput__ = 3;
        /// <summary>
        /// Analog outputs take slots 0 to 11 and string outputs continue at 12 to 24 in one shared
        /// index space. A new analog output inserted here would shift every string output after it.
        /// </summary>
        const uint SOURCE_FB__AnalogSerialOutput__ = 0;
        const uint DEVICEID_FB__AnalogSerialOutput__ = 1;
        const uint AIN1_FB__AnalogSerialOutput__ = 2;
        const uint AIN2_FB__AnalogSerialOutput__ = 3;
        const uint AIN3_FB__AnalogSerialOutput__ = 4;
        const uint AIN4_FB__AnalogSerialOutput__ = 5;
        const uint AOUT1_FB__AnalogSerialOutput__ = 6;
        const uint ACFG_FB__AnalogSerialOutput__ = 7;
        const uint INPUT1_INVERSION_FB__AnalogSerialOutput__ = 8;
        const uint INPUT2_INVERSION_FB__AnalogSerialOutput__ = 9;
        const uint INPUT3_INVERSION_FB__AnalogSerialOutput__ = 10;
        const uint INPUT4_INVERSION_FB__AnalogSerialOutput__ = 11;
        const uint TX__DOLLAR____AnalogSerialOutput__ = 12;
        const uint STREAMERAPP_VERSION__AnalogSerialOutput__ = 13;
        const uint FX3_FIRMWARE__AnalogSerialOutput__ = 14;
        const uint FPGA_FIRMWARE__AnalogSerialOutput__ = 15;
        const uint EDID__AnalogSerialOutput__ = 16;
        const uint KEYPAD__AnalogSerialOutput__ = 17;
        const uint SOURCE1_RESOLUTION__AnalogSerialOutput__ = 18;
        const uint SOURCE2_RESOLUTION__AnalogSerialOutput__ = 19;
        const uint SOURCE3_RESOLUTION__AnalogSerialOutput__ = 20;
        const uint SOURCE4_RESOLUTION__AnalogSerialOutput__ = 21;
        const uint IP_ADDRESS__AnalogSerialOutput__ = 22;
        const uint MAC_ADDRESS__AnalogSerialOutput__ = 23;
        const uint SUBNET_MASK__AnalogSerialOutput__ = 24;
        /// <summary>
        /// Slot number of the CONTROL parameter that FunctionMain reads to choose the framing
        /// style.
        /// </summary>
        const uint CONTROL__Parameter__ = 10;
        /// <summary>
        /// Each digital input below has a push handler that sends one command. The pan and tilt
        /// inputs also have a release handler that sends a stop command.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalInput BLACKOUT;
        Crestron.Logos.SplusObjects.DigitalInput UNBLACKOUT;
        Crestron.Logos.SplusObjects.DigitalInput SAVEASDEFAULT;
        Crestron.Logos.SplusObjects.DigitalInput REBOOTDEVICE;
        Crestron.Logos.SplusObjects.DigitalInput FACTORYDEFAULT;
        Crestron.Logos.SplusObjects.DigitalInput POLLALL;
        Crestron.Logos.SplusObjects.DigitalInput DEBUG;
        Crestron.Logos.SplusObjects.DigitalInput SAVE_PRESET_VALUE;
        Crestron.Logos.SplusObjects.DigitalInput RECALL_PRESET_VALUE;
        Crestron.Logos.SplusObjects.DigitalInput PAN_COUNTERCLOCKWISE;
        Crestron.Logos.SplusObjects.DigitalInput PAN_CLOCKWISE;
        Crestron.Logos.SplusObjects.DigitalInput TILT_UP;
        Crestron.Logos.SplusObjects.DigitalInput TILT_DOWN;
        /// <summary>
        /// Analog inputs: SOURCE and the four inversion inputs send a command on every change, and
        /// ZOOM_VALUE sends one only when its value is in range. PTZ_CAM_INPUT_VALUE and
        /// PRESET_VALUE send nothing by themselves and are only read when a pan, tilt, zoom or
        /// preset command is built.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogInput SOURCE;
        Crestron.Logos.SplusObjects.AnalogInput PTZ_CAM_INPUT_VALUE;
        Crestron.Logos.SplusObjects.AnalogInput ZOOM_VALUE;
        Crestron.Logos.SplusObjects.AnalogInput PRESET_VALUE;
        Crestron.Logos.SplusObjects.AnalogInput INPUT1_INVERSION;
        Crestron.Logos.SplusObjects.AnalogInput INPUT2_INVERSION;
        Crestron.Logos.SplusObjects.AnalogInput INPUT3_INVERSION;
        Crestron.Logos.SplusObjects.AnalogInput INPUT4_INVERSION;
        /// <summary>
        /// Receive buffer that PARSE drains one "\n"-terminated line at a time.
        /// </summary>
        Crestron.Logos.SplusObjects.BufferInput RX__DOLLAR__;
        /// <summary>
        /// Digital feedback: BLACKOUT_FB follows BLACK responses, while ACK_FB and NACK_FB are
        /// pulsed, not latched, by PARSE.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput BLACKOUT_FB;
        Crestron.Logos.SplusObjects.DigitalOutput ACK_FB;
        Crestron.Logos.SplusObjects.DigitalOutput NACK_FB;
        /// <summary>
        /// READYTOPOLL is also read as state. POLL checks it before sending GET, and PARSE checks
        /// it before rearming on ACK.
        /// </summary>
        Crestron.Logos.SplusObjects.DigitalOutput READYTOPOLL;
        /// <summary>
        /// Numeric feedback outputs; HANDLEGATHEREDRESPONSE fills each one with the Atoi of a
        /// response payload.
        /// </summary>
        Crestron.Logos.SplusObjects.AnalogOutput SOURCE_FB;
        Crestron.Logos.SplusObjects.AnalogOutput DEVICEID_FB;
        Crestron.Logos.SplusObjects.AnalogOutput AIN1_FB;
        Crestron.Logos.SplusObjects.AnalogOutput AIN2_FB;
        Crestron.Logos.SplusObjects.AnalogOutput AIN3_FB;
        Crestron.Logos.SplusObjects.AnalogOutput AIN4_FB;
        Crestron.Logos.SplusObjects.AnalogOutput AOUT1_FB;
        Crestron.Logos.SplusObjects.AnalogOutput ACFG_FB;
        Crestron.Logos.SplusObjects.AnalogOutput INPUT1_INVERSION_FB;
        Crestron.Logos.SplusObjects.AnalogOutput INPUT2_INVERSION_FB;
        Crestron.Logos.SplusObjects.AnalogOutput INPUT3_INVERSION_FB;
        Crestron.Logos.SplusObjects.AnalogOutput INPUT4_INVERSION_FB;
        /// <summary>
        /// Transmit string; SEND writes one framed command here per call.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput TX__DOLLAR__;
        /// <summary>
        /// Text feedback outputs; each receives the raw payload of its matching response type,
        /// unchanged.
        /// </summary>
        Crestron.Logos.SplusObjects.StringOutput STREAMERAPP_VERSION;
        Crestron.Logos.SplusObjects.StringOutput FX3_FIRMWARE;
        Crestron.Logos.SplusObjects.StringOutput FPGA_FIRMWARE;
        Crestron.Logos.SplusObjects.StringOutput EDID;
        Crestron.Logos.SplusObjects.StringOutput KEYPAD;
        Crestron.Logos.SplusObjects.StringOutput SOURCE1_RESOLUTION;
        Crestron.Logos.SplusObjects.StringOutput SOURCE2_RESOLUTION;
        Crestron.Logos.SplusObjects.StringOutput SOURCE3_RESOLUTION;
        Crestron.Logos.SplusObjects.StringOutput SOURCE4_RESOLUTION;
        Crestron.Logos.SplusObjects.StringOutput IP_ADDRESS;
        Crestron.Logos.SplusObjects.StringOutput MAC_ADDRESS;
        Crestron.Logos.SplusObjects.StringOutput SUBNET_MASK;
        /// <summary>
        /// Framing selector read once in FunctionMain: 1 selects "$" markers with "_" between
        /// parameters, and any other value selects "&lt;" and "&gt;" markers with a space.
        /// </summary>
        UShortParameter CONTROL;
        ushort TWOSERIESSEMAPHORE = 0;
        /// <summary>
        /// Opening (D1) and closing (D2) markers that SEND puts around every command; each holds
        /// one character.
        /// </summary>
        CrestronString D1;
        CrestronString D2;
        /// <summary>
        /// Line terminator that EXTRACTPAYLOAD expects at the end of a response; it is "\r\n" in
        /// both framing modes.
        /// </summary>
        CrestronString SDELIMITER;
        /// <summary>
        /// Text that splits a response into type and payload; FunctionMain sets it to " =&gt; ".
        /// PARSE uses its presence to tell data responses from ACK and NACK.
        /// </summary>
        CrestronString SPAYLOADSEPARATOR;
        /// <summary>
        /// Separator put between the fields of pan, tilt, zoom, preset and inversion commands.
        /// </summary>
        CrestronString SPARAMETERSEPARATOR;
        /// <summary>
        /// Callback for the "POLLWAIT" timer, which raises READYTOPOLL again if the timer is not
        /// cancelled first.
        /// </summary>
        private WaitFunction POLLWAIT_Callback;
        /// <summary>
        /// Callback for the timer started by FACTORYDEFAULT; it sends the follow-up RST.
        /// </summary>
        private WaitFunction __SPLS_TMPVAR__WAITLABEL_1___Callback;
        /// <summary>
        /// NVRAM structure registered in LogosSplusInitialize; it declares no members.
        /// </summary>
        private SplusNVRAM _SplusNVRAM;
        
        /// <summary>
        /// Returns the response type, meaning the text before the first " =&gt; ". It is called
        /// only from HANDLEGATHEREDRESPONSE, which PARSE reaches only when the separator is
        /// present, so Find is always at least 1 here.
        /// </summary>
        private CrestronString EXTRACTRESPONSETYPE( SplusExecutionContext __context__, CrestronString SRCSTRING )
            {
            CrestronString SEXTRACTEDRESPONSE;
            SEXTRACTEDRESPONSE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
            
            
            __context__.SourceCodeLine = 99;
            // Left takes everything before the separator. For "VIEW => 2\r\n", Find gives 5, so
            // Left(…, 4) returns "VIEW".
            SEXTRACTEDRESPONSE  .UpdateValue ( Functions.Left ( SRCSTRING ,  (int) ( Functions.Find( SPAYLOADSEPARATOR , SRCSTRING ) - 1 ) )  ) ; 
            __context__.SourceCodeLine = 100;
            // The DEBUG input enables the trace output in this method and in the rest of the
            // module.
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 102;
                Trace( "Response {0} is of type {1}", SRCSTRING , SEXTRACTEDRESPONSE ) ; 
                } 
            
            __context__.SourceCodeLine = 104;
            return ( SEXTRACTEDRESPONSE ) ; 
            
            }
            
        /// <summary>
        /// Returns the text between " =&gt; " and the trailing "\r\n". The result stays empty when
        /// the separator is missing or the line does not end with the delimiter.
        /// </summary>
        private CrestronString EXTRACTPAYLOAD( SplusExecutionContext __context__, CrestronString SRCSTRING )
            {
            CrestronString SEXTRACTEDPAYLOAD;
            // Starts empty, so a line that fails the check below yields an empty payload, and Atoi
            // callers then see an empty string.
            SEXTRACTEDPAYLOAD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
            
            ushort ISTART = 0;
            ushort IEND = 0;
            
            
            __context__.SourceCodeLine = 114;
            // Both conditions are needed. The separator gives the payload start, and since
            // SDELIMITER is two characters, checking the last two characters means the line must
            // end with exactly "\r\n" for IEND below to point at the last payload character.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( Functions.Find( SPAYLOADSEPARATOR , SRCSTRING ) > 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( Functions.Find( SDELIMITER , Functions.Right ( SRCSTRING , 2 ) ) > 0 ) ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 116;
                // ISTART is the 1-based position of the first payload character: the separator
                // position plus its 4 characters.
                ISTART = (ushort) ( Functions.Find( SPAYLOADSEPARATOR , SRCSTRING ) + Functions.Length( SPAYLOADSEPARATOR ) ) ; 
                __context__.SourceCodeLine = 117;
                // IEND is the 1-based position of the last payload character, just before the
                // "\r\n".
                IEND = (ushort) ( Functions.Length( SRCSTRING ) - Functions.Length( SDELIMITER ) ) ; 
                __context__.SourceCodeLine = 118;
                // Example: "AIN1 => 512\r\n" has length 13, Find gives 5, so ISTART = 9 and IEND =
                // 11, and Mid(…, 9, 3) returns "512". For "KEYPAD => \r\n", ISTART = 11 and IEND =
                // 10, so the count is 0 and the payload is empty.
                SEXTRACTEDPAYLOAD  .UpdateValue ( Functions.Mid ( SRCSTRING ,  (int) ( ISTART ) ,  (int) ( (IEND - ISTART + 1) ) )  ) ; 
                } 
            
            __context__.SourceCodeLine = 124;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 126;
                Trace( "Payload of {0} is {1}", SRCSTRING , SEXTRACTEDPAYLOAD ) ; 
                } 
            
            __context__.SourceCodeLine = 128;
            return ( SEXTRACTEDPAYLOAD ) ; 
            
            }
            
        /// <summary>
        /// Sends one response line to the output that matches its type, comparing the type with a
        /// series of fixed strings. Because later groups sit inside the else branches of earlier
        /// first tests, a match on "Input 1" or "AIN1" skips the later groups. Other matches fall
        /// through to comparisons that cannot match the same type, so at most one output changes
        /// per line, and an unknown type changes nothing.
        /// </summary>
        private void HANDLEGATHEREDRESPONSE( SplusExecutionContext __context__, CrestronString SRCSTRING )
            {
            CrestronString STYPE;
            CrestronString SPAYLOAD;
            STYPE  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 64, this );
            SPAYLOAD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 128, this );
            
            
            __context__.SourceCodeLine = 135;
            // The type and payload are both taken from the full line, separator and terminator
            // included.
            STYPE  .UpdateValue ( EXTRACTRESPONSETYPE (  __context__ , SRCSTRING)  ) ; 
            __context__.SourceCodeLine = 136;
            SPAYLOAD  .UpdateValue ( EXTRACTPAYLOAD (  __context__ , SRCSTRING)  ) ; 
            
            __context__.SourceCodeLine = 138;
            // VIEW sets SOURCE_FB to the numeric payload. For example, "VIEW => 3\r\n" gives 3.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STYPE == "VIEW"))  ) ) 
                { 
                __context__.SourceCodeLine = 140;
                SOURCE_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 142;
                // For BLACK the state comes from words found in the line, not from the extracted
                // payload.
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt (STYPE == "BLACK"))  ) ) 
                    { 
                    __context__.SourceCodeLine = 144;
                    // The whole line is searched, so "disabled" anywhere in it clears BLACKOUT_FB.
                    // This test runs before the "enabled" test.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Find( "disabled" , SRCSTRING ) > 0 ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 146;
                        BLACKOUT_FB  .Value = (ushort) ( 0 ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 148;
                        // When the line contains neither word, BLACKOUT_FB keeps its previous
                        // value.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt( Functions.Find( "enabled" , SRCSTRING ) > 0 ))  ) ) 
                            { 
                            __context__.SourceCodeLine = 150;
                            BLACKOUT_FB  .Value = (ushort) ( 1 ) ; 
                            } 
                        
                        }
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 153;
                    // Version, firmware, EDID and keypad types copy the payload text as is to the
                    // string outputs of the same names; DeviceID is the only numeric type in this
                    // group.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "StreamerApp"))  ) ) 
                        { 
                        __context__.SourceCodeLine = 155;
                        STREAMERAPP_VERSION  .UpdateValue ( SPAYLOAD  ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 157;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "DeviceID"))  ) ) 
                            { 
                            __context__.SourceCodeLine = 159;
                            DEVICEID_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 161;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "FX3"))  ) ) 
                                { 
                                __context__.SourceCodeLine = 163;
                                FX3_FIRMWARE  .UpdateValue ( SPAYLOAD  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 165;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "FPGA"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 167;
                                    FPGA_FIRMWARE  .UpdateValue ( SPAYLOAD  ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 169;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "EDID"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 171;
                                        EDID  .UpdateValue ( SPAYLOAD  ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 173;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "KEYPAD"))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 175;
                                            KEYPAD  .UpdateValue ( SPAYLOAD  ) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        __context__.SourceCodeLine = 178;
                        // Input 1 to 4 payloads go to SOURCE1 to SOURCE4_RESOLUTION as text. The
                        // rest of this method lies inside the else of the "Input 1" test.
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "Input 1"))  ) ) 
                            { 
                            __context__.SourceCodeLine = 180;
                            SOURCE1_RESOLUTION  .UpdateValue ( SPAYLOAD  ) ; 
                            } 
                        
                        else 
                            {
                            __context__.SourceCodeLine = 182;
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "Input 2"))  ) ) 
                                { 
                                __context__.SourceCodeLine = 184;
                                SOURCE2_RESOLUTION  .UpdateValue ( SPAYLOAD  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 186;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "Input 3"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 188;
                                    SOURCE3_RESOLUTION  .UpdateValue ( SPAYLOAD  ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 190;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "Input 4"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 192;
                                        SOURCE4_RESOLUTION  .UpdateValue ( SPAYLOAD  ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            __context__.SourceCodeLine = 195;
                            // IP, MAC and NETMASK payloads go to the address string outputs as
                            // text.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "IP"))  ) ) 
                                { 
                                __context__.SourceCodeLine = 197;
                                IP_ADDRESS  .UpdateValue ( SPAYLOAD  ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 199;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "MAC"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 201;
                                    MAC_ADDRESS  .UpdateValue ( SPAYLOAD  ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 203;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "NETMASK"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 205;
                                        SUBNET_MASK  .UpdateValue ( SPAYLOAD  ) ; 
                                        } 
                                    
                                    }
                                
                                }
                            
                            __context__.SourceCodeLine = 208;
                            // AIN1 to AIN4 payloads are converted with Atoi into AIN1 to AIN4_FB.
                            // The AOUT1, ACFG and INV groups after this lie inside the else of the
                            // "AIN1" test.
                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "AIN1"))  ) ) 
                                { 
                                __context__.SourceCodeLine = 210;
                                AIN1_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 212;
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "AIN2"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 214;
                                    AIN2_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 216;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "AIN3"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 218;
                                        AIN3_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 220;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "AIN4"))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 222;
                                            AIN4_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                __context__.SourceCodeLine = 225;
                                // AOUT1 and ACFG payloads are converted to numbers for AOUT1_FB
                                // and ACFG_FB.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "AOUT1"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 227;
                                    AOUT1_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 229;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "ACFG"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 231;
                                        ACFG_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                        } 
                                    
                                    }
                                
                                __context__.SourceCodeLine = 234;
                                // INV1 to INV4 are the device's reports of the values set through
                                // the INPUTn_INVERSION inputs, and they go into the matching *_FB
                                // outputs.
                                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "INV1"))  ) ) 
                                    { 
                                    __context__.SourceCodeLine = 236;
                                    INPUT1_INVERSION_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 238;
                                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "INV2"))  ) ) 
                                        { 
                                        __context__.SourceCodeLine = 240;
                                        INPUT2_INVERSION_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 242;
                                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "INV3"))  ) ) 
                                            { 
                                            __context__.SourceCodeLine = 244;
                                            INPUT3_INVERSION_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
                                            } 
                                        
                                        else 
                                            {
                                            __context__.SourceCodeLine = 246;
                                            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STYPE == "INV4"))  ) ) 
                                                { 
                                                __context__.SourceCodeLine = 248;
                                                INPUT4_INVERSION_FB  .Value = (ushort) ( Functions.Atoi( SPAYLOAD ) ) ; 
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
        /// The single path to the device: it frames COMMAND with D1 and D2 and writes the result to
        /// TX$.
        /// </summary>
        private void SEND( SplusExecutionContext __context__, CrestronString COMMAND )
            {
            
            __context__.SourceCodeLine = 255;
            // Example: "BLK" goes out as "$BLK$" when CONTROL is 1 and as "<BLK>" otherwise. No
            // line terminator is added.
            MakeString ( TX__DOLLAR__ , "{0}{1}{2}", D1 , COMMAND , D2 ) ; 
            
            }
            
        /// <summary>
        /// Sends one GET request, guarded by READYTOPOLL so that only one poll is in flight at a
        /// time. It is called only from the POLLALL push handler.
        /// </summary>
        private void POLL( SplusExecutionContext __context__ )
            {
            
            __context__.SourceCodeLine = 260;
            // A poll is ignored while READYTOPOLL is 0, which covers the time from the previous
            // GET until an ACK or the POLLWAIT timeout.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt(READYTOPOLL.Value == 1))  ) ) 
                { 
                __context__.SourceCodeLine = 262;
                // The flag drops before GET is sent, so a second POLLALL push arriving meanwhile
                // is ignored.
                READYTOPOLL.Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 263;
                SEND (  __context__ , "GET") ; 
                __context__.SourceCodeLine = 264;
                // Starts the fallback timer. PARSE cancels it whenever any line arrives, and if it
                // expires first its callback raises READYTOPOLL.
                CreateWait ( "POLLWAIT" , 1000 , POLLWAIT_Callback ) ; 
                } 
            
            }
            
        /// <summary>
        /// Runs when "POLLWAIT" expires without being cancelled. It reopens polling so that a
        /// device that never answers does not block GET forever.
        /// </summary>
        public void POLLWAIT_CallbackFn( object stateInfo )
        {
        
            try
            {
                Wait __LocalWait__ = (Wait)stateInfo;
                SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
                // Takes this wait off the module's wait list before doing its work.
                __LocalWait__.RemoveFromList();
                
                __context__.SourceCodeLine = 266;
                // Raising the output also lets the next POLLALL push send GET again.
                READYTOPOLL.Value = (ushort) ( 1 ) ; 
                
        
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(); }
            }
            
        /// <summary>
        /// Takes one "\n"-terminated line from RX$ and acts on it. Called repeatedly by the RX$
        /// handler, it is the only consumer of the receive buffer.
        /// </summary>
        private void PARSE( SplusExecutionContext __context__ )
            {
            CrestronString STEMP;
            // The line buffer holds 197 characters.
            STEMP  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 197, this );
            
            
            __context__.SourceCodeLine = 315;
            try 
                { 
                __context__.SourceCodeLine = 325;
                // Gather waits for the next "\n" in RX$ and removes the text up to and including
                // it from the buffer. STEMP therefore still ends with "\r\n" when the device sends
                // CRLF, which EXTRACTPAYLOAD and the ACK/NACK comparisons depend on.
                STEMP  .UpdateValue ( Functions.Gather ( "\n" ,  RX__DOLLAR__ )  ) ; 
                __context__.SourceCodeLine = 326;
                // Any received line, not only an ACK, cancels the poll timeout.
                CancelWait ( "POLLWAIT" ) ; 
                __context__.SourceCodeLine = 327;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 329;
                    Trace( "sTemp={0}", STEMP ) ; 
                    __context__.SourceCodeLine = 330;
                    // Reports what is left in RX$ after this line was removed.
                    Trace( "length of buffer: {0:d}", (ushort)Functions.Length( RX__DOLLAR__ )) ; 
                    } 
                
                __context__.SourceCodeLine = 333;
                // A line containing " => " is a data response. Only lines without it are tested
                // for ACK and NACK.
                if ( Functions.TestForTrue  ( ( Functions.Find( SPAYLOADSEPARATOR , STEMP ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 335;
                    HANDLEGATHEREDRESPONSE (  __context__ , STEMP) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 337;
                    // The comparison must match the whole line, so "ACK" has to arrive with
                    // exactly "\r\n" and nothing else to pulse ACK_FB.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STEMP == "ACK\r\n"))  ) ) 
                        { 
                        __context__.SourceCodeLine = 339;
                        // Pulse gives a short high pulse of 10 rather than a latched level, so
                        // each ACK shows up as a separate edge.
                        Functions.Pulse ( 10, ACK_FB ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 341;
                        if ( Functions.TestForTrue  ( ( Functions.BoolToInt(STEMP == "NACK\r\n"))  ) ) 
                            { 
                            __context__.SourceCodeLine = 343;
                            Functions.Pulse ( 10, NACK_FB ) ; 
                            } 
                        
                        }
                    
                    }
                
                __context__.SourceCodeLine = 345;
                // An ACK while a poll is pending reopens polling. This is separate from the pulse
                // above, so it also requires the line to be exactly "ACK\r\n".
                if ( Functions.TestForTrue  ( ( Functions.BoolToInt(Functions.TestForTrue ( Functions.BoolToInt( READYTOPOLL.Value == 0 ) ) && Functions.TestForTrue ( Functions.BoolToInt( STEMP == "ACK\r\n" ) ) ))  ) ) 
                    { 
                    __context__.SourceCodeLine = 347;
                    READYTOPOLL.Value = (ushort) ( 1 ) ; 
                    } 
                
                } 
            
            catch (Exception __splus_exception)
                {
                // Exceptions from parsing or handling a line are caught here and only traced when
                // DEBUG is on. The RX$ loop therefore keeps calling PARSE for the next line.
                SimplPlusException __splus_exception_wrapper__ = new SimplPlusException(__splus_exception, this);
                __context__.SourceCodeLine = 352;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 354;
                    Trace( "Error in try-catch block.") ; 
                    } 
                
                }
            
            
            }
            
        /// <summary>
        /// Change handler for RX$. Instead of handling one chunk per event, it stays in a loop and
        /// handles one complete line per PARSE call.
        /// </summary>
        object RX__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        
            { 
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
                
                __context__.SourceCodeLine = 385;
                // The loop has no exit condition; each PARSE call waits inside Gather until the
                // next full line arrives.
                while ( Functions.TestForTrue  ( ( 1)  ) ) 
                    { 
                    __context__.SourceCodeLine = 387;
                    PARSE (  __context__  ) ; 
                    __context__.SourceCodeLine = 385;
                    } 
                
            
        
                
                return this;
            
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler(__EventInfo__); }
            return this;
            
        }
        
    /// <summary>
    /// Push sends "BLK". BLACKOUT_FB is not set here; it changes only when a BLACK response
    /// arrives.
    /// </summary>
    object BLACKOUT_OnPush_1 ( Object __EventInfo__ )
    
        { 
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
            
            __context__.SourceCodeLine = 394;
            SEND (  __context__ , "BLK") ; 
            
        
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(__EventInfo__); }
        return this;
        
    }
    
/// <summary>
/// Push sends "SHW". BLACKOUT_FB is again left to the device's BLACK response.
/// </summary>
object UNBLACKOUT_OnPush_2 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        
        __context__.SourceCodeLine = 398;
        SEND (  __context__ , "SHW") ; 
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Push sends "SAVE".
/// </summary>
object SAVEASDEFAULT_OnPush_3 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        
        __context__.SourceCodeLine = 403;
        SEND (  __context__ , "SAVE") ; 
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Push requests a poll. POLL decides whether GET is actually sent, based on READYTOPOLL.
/// </summary>
object POLLALL_OnPush_4 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        
        __context__.SourceCodeLine = 408;
        POLL (  __context__  ) ; 
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Push sends "RST".
/// </summary>
object REBOOTDEVICE_OnPush_5 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        
        __context__.SourceCodeLine = 413;
        SEND (  __context__ , "RST") ; 
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Push sends "RSTR", then "RST" once the wait below expires.
/// </summary>
object FACTORYDEFAULT_OnPush_6 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        
        __context__.SourceCodeLine = 418;
        SEND (  __context__ , "RSTR") ; 
        __context__.SourceCodeLine = 419;
        // The delay holds back the RST after RSTR. The wait is named, so the callback runs after
        // 500 without blocking this handler.
        CreateWait ( "__SPLS_TMPVAR__WAITLABEL_1__" , 500 , __SPLS_TMPVAR__WAITLABEL_1___Callback ) ; 
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Runs when the factory-default wait expires and sends the second command of that sequence.
/// </summary>
public void __SPLS_TMPVAR__WAITLABEL_1___CallbackFn( object stateInfo )
{

    try
    {
        Wait __LocalWait__ = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__LocalWait__);
        __LocalWait__.RemoveFromList();
        
        __context__.SourceCodeLine = 421;
        SEND (  __context__ , "RST") ; 
        
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Each change of SOURCE sends "IN" followed by the new value in decimal.
/// </summary>
object SOURCE_OnChange_7 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 3, this );
        
        
        __context__.SourceCodeLine = 428;
        // Example: SOURCE = 2 gives "IN2", sent as "$IN2$" or "<IN2>" depending on CONTROL.
        SCMD  .UpdateValue ( "IN" + Functions.ItoA (  (int) ( SOURCE.UshortValue ) ) ) ; 
        __context__.SourceCodeLine = 429;
        SEND (  __context__ , SCMD) ; 
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Push starts a pan in direction -1 on the camera chosen by PTZ_CAM_INPUT_VALUE.
/// </summary>
object PAN_COUNTERCLOCKWISE_OnPush_8 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
        
        
        __context__.SourceCodeLine = 435;
        // Only cameras 1 and 2 are accepted. Any other value sends nothing and only traces when
        // DEBUG is on; the pan, tilt and zoom handlers below use the same test.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 2 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 437;
            // Example: camera 2 with CONTROL = 1 gives "PAN_2_-1", sent as "$PAN_2_-1$". With any
            // other CONTROL value it becomes "<PAN 2 -1>".
            SCMD  .UpdateValue ( "PAN" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE.UshortValue ) ) + SPARAMETERSEPARATOR + "-1"  ) ; 
            __context__.SourceCodeLine = 438;
            SEND (  __context__ , SCMD) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 442;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 444;
                Trace( "Invalid PTZ Cam value for pan operation.") ; 
                } 
            
            }
        
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Release sends speed 0 for the same camera, which stops the motion started on push. If
/// PTZ_CAM_INPUT_VALUE changed while the input was held, the 0 goes to the new camera.
/// </summary>
object PAN_COUNTERCLOCKWISE_OnRelease_9 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
        
        
        __context__.SourceCodeLine = 452;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 2 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 454;
            SCMD  .UpdateValue ( "PAN" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE.UshortValue ) ) + SPARAMETERSEPARATOR + "0"  ) ; 
            __context__.SourceCodeLine = 455;
            SEND (  __context__ , SCMD) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 459;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 461;
                Trace( "Invalid PTZ Cam value for pan operation.") ; 
                } 
            
            }
        
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Push starts a pan in direction 1, the opposite sign to PAN_COUNTERCLOCKWISE.
/// </summary>
object PAN_CLOCKWISE_OnPush_10 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
        
        
        __context__.SourceCodeLine = 469;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 2 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 471;
            // Example: camera 1 with CONTROL = 1 gives "PAN_1_1".
            SCMD  .UpdateValue ( "PAN" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE.UshortValue ) ) + SPARAMETERSEPARATOR + "1"  ) ; 
            __context__.SourceCodeLine = 472;
            SEND (  __context__ , SCMD) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 476;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 478;
                Trace( "Invalid PTZ Cam value for pan operation.") ; 
                } 
            
            }
        
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Release sends "PAN" with 0, the same stop command as PAN_COUNTERCLOCKWISE sends.
/// </summary>
object PAN_CLOCKWISE_OnRelease_11 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
        
        
        __context__.SourceCodeLine = 486;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 2 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 488;
            SCMD  .UpdateValue ( "PAN" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE.UshortValue ) ) + SPARAMETERSEPARATOR + "0"  ) ; 
            __context__.SourceCodeLine = 489;
            SEND (  __context__ , SCMD) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 493;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 495;
                Trace( "Invalid PTZ Cam value for pan operation.") ; 
                } 
            
            }
        
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Push starts a tilt in direction -1 on the selected camera.
/// </summary>
object TILT_DOWN_OnPush_12 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
        
        
        __context__.SourceCodeLine = 503;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 2 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 505;
            // Example: camera 1 with CONTROL = 0 gives "TILT 1 -1", sent as "<TILT 1 -1>".
            SCMD  .UpdateValue ( "TILT" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE.UshortValue ) ) + SPARAMETERSEPARATOR + "-1"  ) ; 
            __context__.SourceCodeLine = 506;
            SEND (  __context__ , SCMD) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 510;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 512;
                Trace( "Invalid PTZ Cam value for tilt operation.") ; 
                } 
            
            }
        
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Release sends "TILT" with 0 for the selected camera.
/// </summary>
object TILT_DOWN_OnRelease_13 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
        
        
        __context__.SourceCodeLine = 520;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 2 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 522;
            SCMD  .UpdateValue ( "TILT" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE.UshortValue ) ) + SPARAMETERSEPARATOR + "0"  ) ; 
            __context__.SourceCodeLine = 523;
            SEND (  __context__ , SCMD) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 527;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 529;
                Trace( "Invalid PTZ Cam value for tilt operation.") ; 
                } 
            
            }
        
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Push starts a tilt in direction 1, the opposite sign to TILT_DOWN.
/// </summary>
object TILT_UP_OnPush_14 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
        
        
        __context__.SourceCodeLine = 537;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 2 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 539;
            SCMD  .UpdateValue ( "TILT" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE.UshortValue ) ) + SPARAMETERSEPARATOR + "1"  ) ; 
            __context__.SourceCodeLine = 540;
            SEND (  __context__ , SCMD) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 544;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 546;
                Trace( "Invalid PTZ Cam value for tilt operation.") ; 
                } 
            
            }
        
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Release sends the same "TILT" stop with 0 as TILT_DOWN does.
/// </summary>
object TILT_UP_OnRelease_15 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
        
        
        __context__.SourceCodeLine = 554;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 2 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 556;
            SCMD  .UpdateValue ( "TILT" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE.UshortValue ) ) + SPARAMETERSEPARATOR + "0"  ) ; 
            __context__.SourceCodeLine = 557;
            SEND (  __context__ , SCMD) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 561;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 563;
                Trace( "Invalid PTZ Cam value for tilt operation.") ; 
                } 
            
            }
        
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Each change of ZOOM_VALUE sends an absolute zoom level for the selected camera. The camera check
/// comes first, then the range check.
/// </summary>
object ZOOM_VALUE_OnChange_16 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 10, this );
        
        
        __context__.SourceCodeLine = 571;
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 1 ) ) || Functions.TestForTrue ( Functions.BoolToInt( PTZ_CAM_INPUT_VALUE.UshortValue == 2 ) ) ))  ) ) 
            { 
            __context__.SourceCodeLine = 573;
            // Only 100 to 500 inclusive is sent. For example, 99 or 501 sends nothing and only
            // traces when DEBUG is on.
            if ( Functions.TestForTrue  ( ( Functions.BoolToInt (Functions.TestForTrue ( Functions.BoolToInt( ZOOM_VALUE.UshortValue >= 100 ) ) && Functions.TestForTrue ( Functions.BoolToInt( ZOOM_VALUE.UshortValue <= 500 ) ) ))  ) ) 
                { 
                __context__.SourceCodeLine = 575;
                // Example: camera 1 with ZOOM_VALUE = 250 and CONTROL = 1 gives "ZOOM_1_250", ten
                // characters, which fills SCMD.
                SCMD  .UpdateValue ( "ZOOM" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE.UshortValue ) ) + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( ZOOM_VALUE.UshortValue ) )  ) ; 
                __context__.SourceCodeLine = 576;
                SEND (  __context__ , SCMD) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 580;
                if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                    { 
                    __context__.SourceCodeLine = 582;
                    Trace( "Zoom value outside range of 100 to 500 inclusive.") ; 
                    } 
                
                }
            
            } 
        
        else 
            {
            __context__.SourceCodeLine = 588;
            if ( Functions.TestForTrue  ( ( DEBUG  .Value)  ) ) 
                { 
                __context__.SourceCodeLine = 590;
                Trace( "Invalid PTZ Cam value for zoom operation.") ; 
                } 
            
            }
        
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Push recalls the preset in PRESET_VALUE on the camera in PTZ_CAM_INPUT_VALUE. Unlike pan, tilt
/// and zoom, neither value is checked before sending.
/// </summary>
object RECALL_PRESET_VALUE_OnPush_17 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
        
        
        __context__.SourceCodeLine = 599;
        // Example: camera 2 with preset 3 and CONTROL = 1 gives "PRESET_2_3".
        SCMD  .UpdateValue ( "PRESET" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE.UshortValue ) ) + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PRESET_VALUE.UshortValue ) )  ) ; 
        __context__.SourceCodeLine = 600;
        SEND (  __context__ , SCMD) ; 
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Push stores the current position as the preset in PRESET_VALUE on the selected camera, without
/// range checks.
/// </summary>
object SAVE_PRESET_VALUE_OnPush_18 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 16, this );
        
        
        __context__.SourceCodeLine = 606;
        // Example: camera 1 with preset 4 and CONTROL = 0 gives "SAVEPRESET 1 4", sent as
        // "<SAVEPRESET 1 4>".
        SCMD  .UpdateValue ( "SAVEPRESET" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PTZ_CAM_INPUT_VALUE.UshortValue ) ) + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( PRESET_VALUE.UshortValue ) )  ) ; 
        __context__.SourceCodeLine = 607;
        SEND (  __context__ , SCMD) ; 
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Each change sends the new inversion value for input 1. The device's INV1 response then updates
/// INPUT1_INVERSION_FB.
/// </summary>
object INPUT1_INVERSION_OnChange_19 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
        
        
        __context__.SourceCodeLine = 613;
        // Example: a value of 1 with CONTROL = 1 gives "INV_1_1". The input number is fixed in
        // each of the four handlers.
        SCMD  .UpdateValue ( "INV" + SPARAMETERSEPARATOR + "1" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( INPUT1_INVERSION.UshortValue ) )  ) ; 
        __context__.SourceCodeLine = 614;
        SEND (  __context__ , SCMD) ; 
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Same as the input 1 handler, with input number 2 in the command.
/// </summary>
object INPUT2_INVERSION_OnChange_20 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
        
        
        __context__.SourceCodeLine = 620;
        SCMD  .UpdateValue ( "INV" + SPARAMETERSEPARATOR + "2" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( INPUT2_INVERSION.UshortValue ) )  ) ; 
        __context__.SourceCodeLine = 621;
        SEND (  __context__ , SCMD) ; 
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Same as the input 1 handler, with input number 3 in the command.
/// </summary>
object INPUT3_INVERSION_OnChange_21 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
        
        
        __context__.SourceCodeLine = 627;
        SCMD  .UpdateValue ( "INV" + SPARAMETERSEPARATOR + "3" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( INPUT3_INVERSION.UshortValue ) )  ) ; 
        __context__.SourceCodeLine = 628;
        SEND (  __context__ , SCMD) ; 
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Same as the input 1 handler, with input number 4 in the command.
/// </summary>
object INPUT4_INVERSION_OnChange_22 ( Object __EventInfo__ )

    { 
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__EventInfo__);
        CrestronString SCMD;
        SCMD  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 9, this );
        
        
        __context__.SourceCodeLine = 634;
        SCMD  .UpdateValue ( "INV" + SPARAMETERSEPARATOR + "4" + SPARAMETERSEPARATOR + Functions.ItoA (  (int) ( INPUT4_INVERSION.UshortValue ) )  ) ; 
        __context__.SourceCodeLine = 635;
        SEND (  __context__ , SCMD) ; 
        
    
    
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(__EventInfo__); }
    return this;
    
}

/// <summary>
/// Startup: waits for initialization, sets the framing and separator strings from CONTROL, and then
/// opens polling. Every handler that sends or parses depends on these strings.
/// </summary>
public override object FunctionMain (  object __obj__ )
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 644;
        // Parameter values such as CONTROL are read only after initialization has completed.
        WaitForInitializationComplete ( ) ; 
        __context__.SourceCodeLine = 645;
        // This separator is the same in both framing modes, and its four characters fill the
        // capacity given in LogosSplusInitialize.
        SPAYLOADSEPARATOR  .UpdateValue ( " => "  ) ; 
        
        __context__.SourceCodeLine = 647;
        // Only the value 1 selects "$" framing. For example, 0 or 2 both fall into the
        // angle-bracket branch.
        if ( Functions.TestForTrue  ( ( Functions.BoolToInt (CONTROL.Value == 1))  ) ) 
            { 
            __context__.SourceCodeLine = 649;
            D1  .UpdateValue ( "$"  ) ; 
            __context__.SourceCodeLine = 650;
            D2  .UpdateValue ( "$"  ) ; 
            __context__.SourceCodeLine = 651;
            SPARAMETERSEPARATOR  .UpdateValue ( "_"  ) ; 
            __context__.SourceCodeLine = 652;
            SDELIMITER  .UpdateValue ( "\r\n"  ) ; 
            } 
        
        else 
            { 
            __context__.SourceCodeLine = 656;
            // In this mode commands look like "<PAN 1 1>", with spaces between fields.
            D1  .UpdateValue ( "<"  ) ; 
            __context__.SourceCodeLine = 657;
            D2  .UpdateValue ( ">"  ) ; 
            __context__.SourceCodeLine = 658;
            SPARAMETERSEPARATOR  .UpdateValue ( " "  ) ; 
            __context__.SourceCodeLine = 659;
            SDELIMITER  .UpdateValue ( "\r\n"  ) ; 
            } 
        
        __context__.SourceCodeLine = 662;
        TWOSERIESSEMAPHORE = (ushort) ( 0 ) ; 
        __context__.SourceCodeLine = 664;
        // Opens polling last, once all framing strings are in place, so the first POLLALL push can
        // send GET.
        READYTOPOLL.Value = (ushort) ( 1 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
    /// <summary>
    /// Creates every signal and string, registers each one in the base class lists under its slot
    /// constant, binds the wait callbacks and attaches the input handlers.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        
        // The capacities match the values FunctionMain stores: one character for each marker and
        // for the parameter separator, two for "\r\n", and four for " => ".
        D1  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1, this );
        D2  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1, this );
        SDELIMITER  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 2, this );
        SPAYLOADSEPARATOR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 4, this );
        SPARAMETERSEPARATOR  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 1, this );
        // Each input is built with its slot constant and added to the digital input list under the
        // same key; the constant and the key must stay equal.
        BLACKOUT = new Crestron.Logos.SplusObjects.DigitalInput( BLACKOUT__DigitalInput__, this );
        m_DigitalInputList.Add( BLACKOUT__DigitalInput__, BLACKOUT );
        
        UNBLACKOUT = new Crestron.Logos.SplusObjects.DigitalInput( UNBLACKOUT__DigitalInput__, this );
        m_DigitalInputList.Add( UNBLACKOUT__DigitalInput__, UNBLACKOUT );
        
        SAVEASDEFAULT = new Crestron.Logos.SplusObjects.DigitalInput( SAVEASDEFAULT__DigitalInput__, this );
        m_DigitalInputList.Add( SAVEASDEFAULT__DigitalInput__, SAVEASDEFAULT );
        
        REBOOTDEVICE = new Crestron.Logos.SplusObjects.DigitalInput( REBOOTDEVICE__DigitalInput__, this );
        m_DigitalInputList.Add( REBOOTDEVICE__DigitalInput__, REBOOTDEVICE );
        
        FACTORYDEFAULT = new Crestron.Logos.SplusObjects.DigitalInput( FACTORYDEFAULT__DigitalInput__, this );
        m_DigitalInputList.Add( FACTORYDEFAULT__DigitalInput__, FACTORYDEFAULT );
        
        POLLALL = new Crestron.Logos.SplusObjects.DigitalInput( POLLALL__DigitalInput__, this );
        m_DigitalInputList.Add( POLLALL__DigitalInput__, POLLALL );
        
        DEBUG = new Crestron.Logos.SplusObjects.DigitalInput( DEBUG__DigitalInput__, this );
        m_DigitalInputList.Add( DEBUG__DigitalInput__, DEBUG );
        
        SAVE_PRESET_VALUE = new Crestron.Logos.SplusObjects.DigitalInput( SAVE_PRESET_VALUE__DigitalInput__, this );
        m_DigitalInputList.Add( SAVE_PRESET_VALUE__DigitalInput__, SAVE_PRESET_VALUE );
        
        RECALL_PRESET_VALUE = new Crestron.Logos.SplusObjects.DigitalInput( RECALL_PRESET_VALUE__DigitalInput__, this );
        m_DigitalInputList.Add( RECALL_PRESET_VALUE__DigitalInput__, RECALL_PRESET_VALUE );
        
        PAN_COUNTERCLOCKWISE = new Crestron.Logos.SplusObjects.DigitalInput( PAN_COUNTERCLOCKWISE__DigitalInput__, this );
        m_DigitalInputList.Add( PAN_COUNTERCLOCKWISE__DigitalInput__, PAN_COUNTERCLOCKWISE );
        
        PAN_CLOCKWISE = new Crestron.Logos.SplusObjects.DigitalInput( PAN_CLOCKWISE__DigitalInput__, this );
        m_DigitalInputList.Add( PAN_CLOCKWISE__DigitalInput__, PAN_CLOCKWISE );
        
        TILT_UP = new Crestron.Logos.SplusObjects.DigitalInput( TILT_UP__DigitalInput__, this );
        m_DigitalInputList.Add( TILT_UP__DigitalInput__, TILT_UP );
        
        TILT_DOWN = new Crestron.Logos.SplusObjects.DigitalInput( TILT_DOWN__DigitalInput__, this );
        m_DigitalInputList.Add( TILT_DOWN__DigitalInput__, TILT_DOWN );
        
        // Outputs are registered the same way, under their own slot constants.
        BLACKOUT_FB = new Crestron.Logos.SplusObjects.DigitalOutput( BLACKOUT_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( BLACKOUT_FB__DigitalOutput__, BLACKOUT_FB );
        
        ACK_FB = new Crestron.Logos.SplusObjects.DigitalOutput( ACK_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( ACK_FB__DigitalOutput__, ACK_FB );
        
        NACK_FB = new Crestron.Logos.SplusObjects.DigitalOutput( NACK_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( NACK_FB__DigitalOutput__, NACK_FB );
        
        READYTOPOLL = new Crestron.Logos.SplusObjects.DigitalOutput( READYTOPOLL__DigitalOutput__, this );
        m_DigitalOutputList.Add( READYTOPOLL__DigitalOutput__, READYTOPOLL );
        
        SOURCE = new Crestron.Logos.SplusObjects.AnalogInput( SOURCE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( SOURCE__AnalogSerialInput__, SOURCE );
        
        PTZ_CAM_INPUT_VALUE = new Crestron.Logos.SplusObjects.AnalogInput( PTZ_CAM_INPUT_VALUE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PTZ_CAM_INPUT_VALUE__AnalogSerialInput__, PTZ_CAM_INPUT_VALUE );
        
        ZOOM_VALUE = new Crestron.Logos.SplusObjects.AnalogInput( ZOOM_VALUE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ZOOM_VALUE__AnalogSerialInput__, ZOOM_VALUE );
        
        PRESET_VALUE = new Crestron.Logos.SplusObjects.AnalogInput( PRESET_VALUE__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PRESET_VALUE__AnalogSerialInput__, PRESET_VALUE );
        
        INPUT1_INVERSION = new Crestron.Logos.SplusObjects.AnalogInput( INPUT1_INVERSION__AnalogSerialInput__, this );
        m_AnalogInputList.Add( INPUT1_INVERSION__AnalogSerialInput__, INPUT1_INVERSION );
        
        INPUT2_INVERSION = new Crestron.Logos.SplusObjects.AnalogInput( INPUT2_INVERSION__AnalogSerialInput__, this );
        m_AnalogInputList.Add( INPUT2_INVERSION__AnalogSerialInput__, INPUT2_INVERSION );
        
        INPUT3_INVERSION = new Crestron.Logos.SplusObjects.AnalogInput( INPUT3_INVERSION__AnalogSerialInput__, this );
        m_AnalogInputList.Add( INPUT3_INVERSION__AnalogSerialInput__, INPUT3_INVERSION );
        
        INPUT4_INVERSION = new Crestron.Logos.SplusObjects.AnalogInput( INPUT4_INVERSION__AnalogSerialInput__, this );
        m_AnalogInputList.Add( INPUT4_INVERSION__AnalogSerialInput__, INPUT4_INVERSION );
        
        SOURCE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( SOURCE_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( SOURCE_FB__AnalogSerialOutput__, SOURCE_FB );
        
        DEVICEID_FB = new Crestron.Logos.SplusObjects.AnalogOutput( DEVICEID_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( DEVICEID_FB__AnalogSerialOutput__, DEVICEID_FB );
        
        AIN1_FB = new Crestron.Logos.SplusObjects.AnalogOutput( AIN1_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( AIN1_FB__AnalogSerialOutput__, AIN1_FB );
        
        AIN2_FB = new Crestron.Logos.SplusObjects.AnalogOutput( AIN2_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( AIN2_FB__AnalogSerialOutput__, AIN2_FB );
        
        AIN3_FB = new Crestron.Logos.SplusObjects.AnalogOutput( AIN3_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( AIN3_FB__AnalogSerialOutput__, AIN3_FB );
        
        AIN4_FB = new Crestron.Logos.SplusObjects.AnalogOutput( AIN4_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( AIN4_FB__AnalogSerialOutput__, AIN4_FB );
        
        AOUT1_FB = new Crestron.Logos.SplusObjects.AnalogOutput( AOUT1_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( AOUT1_FB__AnalogSerialOutput__, AOUT1_FB );
        
        ACFG_FB = new Crestron.Logos.SplusObjects.AnalogOutput( ACFG_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( ACFG_FB__AnalogSerialOutput__, ACFG_FB );
        
        INPUT1_INVERSION_FB = new Crestron.Logos.SplusObjects.AnalogOutput( INPUT1_INVERSION_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( INPUT1_INVERSION_FB__AnalogSerialOutput__, INPUT1_INVERSION_FB );
        
        INPUT2_INVERSION_FB = new Crestron.Logos.SplusObjects.AnalogOutput( INPUT2_INVERSION_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( INPUT2_INVERSION_FB__AnalogSerialOutput__, INPUT2_INVERSION_FB );
        
        INPUT3_INVERSION_FB = new Crestron.Logos.SplusObjects.AnalogOutput( INPUT3_INVERSION_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( INPUT3_INVERSION_FB__AnalogSerialOutput__, INPUT3_INVERSION_FB );
        
        INPUT4_INVERSION_FB = new Crestron.Logos.SplusObjects.AnalogOutput( INPUT4_INVERSION_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( INPUT4_INVERSION_FB__AnalogSerialOutput__, INPUT4_INVERSION_FB );
        
        // TX$ is registered as a string output in the slot numbering shared with the analog
        // outputs.
        TX__DOLLAR__ = new Crestron.Logos.SplusObjects.StringOutput( TX__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( TX__DOLLAR____AnalogSerialOutput__, TX__DOLLAR__ );
        
        STREAMERAPP_VERSION = new Crestron.Logos.SplusObjects.StringOutput( STREAMERAPP_VERSION__AnalogSerialOutput__, this );
        m_StringOutputList.Add( STREAMERAPP_VERSION__AnalogSerialOutput__, STREAMERAPP_VERSION );
        
        FX3_FIRMWARE = new Crestron.Logos.SplusObjects.StringOutput( FX3_FIRMWARE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( FX3_FIRMWARE__AnalogSerialOutput__, FX3_FIRMWARE );
        
        FPGA_FIRMWARE = new Crestron.Logos.SplusObjects.StringOutput( FPGA_FIRMWARE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( FPGA_FIRMWARE__AnalogSerialOutput__, FPGA_FIRMWARE );
        
        EDID = new Crestron.Logos.SplusObjects.StringOutput( EDID__AnalogSerialOutput__, this );
        m_StringOutputList.Add( EDID__AnalogSerialOutput__, EDID );
        
        KEYPAD = new Crestron.Logos.SplusObjects.StringOutput( KEYPAD__AnalogSerialOutput__, this );
        m_StringOutputList.Add( KEYPAD__AnalogSerialOutput__, KEYPAD );
        
        SOURCE1_RESOLUTION = new Crestron.Logos.SplusObjects.StringOutput( SOURCE1_RESOLUTION__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE1_RESOLUTION__AnalogSerialOutput__, SOURCE1_RESOLUTION );
        
        SOURCE2_RESOLUTION = new Crestron.Logos.SplusObjects.StringOutput( SOURCE2_RESOLUTION__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE2_RESOLUTION__AnalogSerialOutput__, SOURCE2_RESOLUTION );
        
        SOURCE3_RESOLUTION = new Crestron.Logos.SplusObjects.StringOutput( SOURCE3_RESOLUTION__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE3_RESOLUTION__AnalogSerialOutput__, SOURCE3_RESOLUTION );
        
        SOURCE4_RESOLUTION = new Crestron.Logos.SplusObjects.StringOutput( SOURCE4_RESOLUTION__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE4_RESOLUTION__AnalogSerialOutput__, SOURCE4_RESOLUTION );
        
        IP_ADDRESS = new Crestron.Logos.SplusObjects.StringOutput( IP_ADDRESS__AnalogSerialOutput__, this );
        m_StringOutputList.Add( IP_ADDRESS__AnalogSerialOutput__, IP_ADDRESS );
        
        MAC_ADDRESS = new Crestron.Logos.SplusObjects.StringOutput( MAC_ADDRESS__AnalogSerialOutput__, this );
        m_StringOutputList.Add( MAC_ADDRESS__AnalogSerialOutput__, MAC_ADDRESS );
        
        SUBNET_MASK = new Crestron.Logos.SplusObjects.StringOutput( SUBNET_MASK__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SUBNET_MASK__AnalogSerialOutput__, SUBNET_MASK );
        
        // RX$ is a buffer input that can hold up to 65534 characters while PARSE removes lines
        // from its front.
        RX__DOLLAR__ = new Crestron.Logos.SplusObjects.BufferInput( RX__DOLLAR____AnalogSerialInput__, 65534, this );
        m_StringInputList.Add( RX__DOLLAR____AnalogSerialInput__, RX__DOLLAR__ );
        
        // CONTROL is registered as parameter 10, and FunctionMain reads its value.
        CONTROL = new Crestron.Logos.SplusObjects.UShortParameter( CONTROL__Parameter__, this );
        m_ParameterList.Add( CONTROL__Parameter__, CONTROL );
        
        
        // The wait delegates are created here because CreateWait in POLL and in the FACTORYDEFAULT
        // handler uses these fields.
        POLLWAIT_Callback = new WaitFunction( POLLWAIT_CallbackFn );
        __SPLS_TMPVAR__WAITLABEL_1___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_1___CallbackFn );
        
        
        // The RX$ change handler is attached once; it is the only handler registered with true as
        // its second argument.
        for( uint i = 0; i < 1; i++ )
            RX__DOLLAR__ .OnSerialChange .Add( new InputChangeHandlerWrapper( RX__DOLLAR___OnChange_0, true ) );
        
        // Each push handler below is attached once to its input's push event.
        for( uint i = 0; i < 1; i++ )
            BLACKOUT .OnDigitalPush .Add( new InputChangeHandlerWrapper( BLACKOUT_OnPush_1, false ) );
            
        for( uint i = 0; i < 1; i++ )
            UNBLACKOUT .OnDigitalPush .Add( new InputChangeHandlerWrapper( UNBLACKOUT_OnPush_2, false ) );
            
        for( uint i = 0; i < 1; i++ )
            SAVEASDEFAULT .OnDigitalPush .Add( new InputChangeHandlerWrapper( SAVEASDEFAULT_OnPush_3, false ) );
            
        for( uint i = 0; i < 1; i++ )
            POLLALL .OnDigitalPush .Add( new InputChangeHandlerWrapper( POLLALL_OnPush_4, false ) );
            
        for( uint i = 0; i < 1; i++ )
            REBOOTDEVICE .OnDigitalPush .Add( new InputChangeHandlerWrapper( REBOOTDEVICE_OnPush_5, false ) );
            
        for( uint i = 0; i < 1; i++ )
            FACTORYDEFAULT .OnDigitalPush .Add( new InputChangeHandlerWrapper( FACTORYDEFAULT_OnPush_6, false ) );
            
        for( uint i = 0; i < 1; i++ )
            SOURCE .OnAnalogChange .Add( new InputChangeHandlerWrapper( SOURCE_OnChange_7, false ) );
            
        for( uint i = 0; i < 1; i++ )
            PAN_COUNTERCLOCKWISE .OnDigitalPush .Add( new InputChangeHandlerWrapper( PAN_COUNTERCLOCKWISE_OnPush_8, false ) );
            
        // Release handlers are attached only to the four pan and tilt inputs, to send their stop
        // commands.
        for( uint i = 0; i < 1; i++ )
            PAN_COUNTERCLOCKWISE .OnDigitalRelease .Add( new InputChangeHandlerWrapper( PAN_COUNTERCLOCKWISE_OnRelease_9, false ) );
            
        for( uint i = 0; i < 1; i++ )
            PAN_CLOCKWISE .OnDigitalPush .Add( new InputChangeHandlerWrapper( PAN_CLOCKWISE_OnPush_10, false ) );
            
        for( uint i = 0; i < 1; i++ )
            PAN_CLOCKWISE .OnDigitalRelease .Add( new InputChangeHandlerWrapper( PAN_CLOCKWISE_OnRelease_11, false ) );
            
        for( uint i = 0; i < 1; i++ )
            TILT_DOWN .OnDigitalPush .Add( new InputChangeHandlerWrapper( TILT_DOWN_OnPush_12, false ) );
            
        for( uint i = 0; i < 1; i++ )
            TILT_DOWN .OnDigitalRelease .Add( new InputChangeHandlerWrapper( TILT_DOWN_OnRelease_13, false ) );
            
        for( uint i = 0; i < 1; i++ )
            TILT_UP .OnDigitalPush .Add( new InputChangeHandlerWrapper( TILT_UP_OnPush_14, false ) );
            
        for( uint i = 0; i < 1; i++ )
            TILT_UP .OnDigitalRelease .Add( new InputChangeHandlerWrapper( TILT_UP_OnRelease_15, false ) );
            
        // The analog change handlers for ZOOM_VALUE and the four inversion inputs run on each new
        // value.
        for( uint i = 0; i < 1; i++ )
            ZOOM_VALUE .OnAnalogChange .Add( new InputChangeHandlerWrapper( ZOOM_VALUE_OnChange_16, false ) );
            
        for( uint i = 0; i < 1; i++ )
            RECALL_PRESET_VALUE .OnDigitalPush .Add( new InputChangeHandlerWrapper( RECALL_PRESET_VALUE_OnPush_17, false ) );
            
        for( uint i = 0; i < 1; i++ )
            SAVE_PRESET_VALUE .OnDigitalPush .Add( new InputChangeHandlerWrapper( SAVE_PRESET_VALUE_OnPush_18, false ) );
            
        for( uint i = 0; i < 1; i++ )
            INPUT1_INVERSION .OnAnalogChange .Add( new InputChangeHandlerWrapper( INPUT1_INVERSION_OnChange_19, false ) );
            
        for( uint i = 0; i < 1; i++ )
            INPUT2_INVERSION .OnAnalogChange .Add( new InputChangeHandlerWrapper( INPUT2_INVERSION_OnChange_20, false ) );
            
        for( uint i = 0; i < 1; i++ )
            INPUT3_INVERSION .OnAnalogChange .Add( new InputChangeHandlerWrapper( INPUT3_INVERSION_OnChange_21, false ) );
            
        for( uint i = 0; i < 1; i++ )
            INPUT4_INVERSION .OnAnalogChange .Add( new InputChangeHandlerWrapper( INPUT4_INVERSION_OnChange_22, false ) );
            
        
        // Builds the attribute list for the NVRAM structure and assigns it to the base class NVRAM
        // property.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
    }
    
    /// <summary>
    /// Nothing is set up here; all setup happens in LogosSplusInitialize.
    /// </summary>
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    /// <summary>
    /// Passes the instance name, reference ID and encoding to the base class; signals are created
    /// later in LogosSplusInitialize.
    /// </summary>
    public UserModuleClass_SYRILIA_CAM300_V1_1 ( string InstanceName, string ReferenceID, Crestron.Logos.SplusObjects.CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
    
    
    
    /// <summary>
    /// Returns 1 for null and 0 otherwise, giving an integer result in place of a bool.
    /// </summary>
    public int IsNull ( object obj ){ return (obj == null) ? 1 : 0; }
    /// <summary>
    /// NVRAM structure with no fields, created and registered in LogosSplusInitialize.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
    
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() : base() {}
        public new void Close() { base.Close(); }
        
        public new int Reset() { return (base.Reset() ? 1 : 0); }
        
        public new int Set() { return (base.Set() ? 1 : 0); }
        
        public new int Wait( int timeOutInMs ) { return (base.Wait( timeOutInMs ) ? 1 : 0); }
        
    }
    
    /// <summary>
    /// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of a bool; Close and ReleaseMutex
    /// pass straight through to the base class.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() : base() {}
        public new void Close() { base.Close(); }
        
        public new void ReleaseMutex() { base.ReleaseMutex(); }
        
        public new int WaitForMutex() { return (base.WaitForMutex() ? 1 : 0); }
        
        
    }
    
}

}
