using System;
using System.Text;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronSockets;
using Crestron.SimplSharpPro;

namespace Syrilia
{
	/// <summary>
	/// Base class of the Syrilia device drivers. It holds the connection (RS232 over a ComPort, or IP over
	/// a TCPClient), frames the commands, polls, and parses the device's report lines into feedback.
	/// </summary>
	public abstract class SyriliaDriver
	{
		#region Variable Declaration

		/// <summary>
		/// The TCP port the device listens on
		/// </summary>
		public const int Port = 23;

		/// <summary>
		/// The size of the TCP receive buffer
		/// </summary>
		private const int BufferSize = 1024;

		/// <summary>
		/// The lowest and highest zoom level the device takes
		/// </summary>
		private const int MinZoom = 100, MaxZoom = 500;

		/// <summary>
		/// Whether the commands go over RS232 or IP
		/// </summary>
		private ConnectionType Connection;

		/// <summary>
		/// The serial port (RS232)
		/// </summary>
		private ComPort SerialPort;

		/// <summary>
		/// The TCP client (IP)
		/// </summary>
		private TCPClient Client;

		/// <summary>
		/// The text received that does not yet end in a line end
		/// </summary>
		private string ReceiveBuffer = "";

		/// <summary>
		/// The timer that sends the regular polls
		/// </summary>
		private CTimer PollTimer;

		/// <summary>
		/// Whether regular polling is on
		/// </summary>
		private bool RegularPolling;

		/// <summary>
		/// The zoom level of each camera, cameras 1..4 (index 0 unused)
		/// </summary>
		private int[] ZoomLevels = new int[] { 0, MinZoom, MinZoom, MinZoom, MinZoom };

		#endregion

		#region Event Declaration

		/// <summary>
		/// Raised for each report from the device, after the stored value is updated
		/// </summary>
		public event EventHandler<PropertyChangedEventArgs> PropertyChanged;

		/// <summary>
		/// Raised for each line sent to and received from the device
		/// </summary>
		public event EventHandler<DebugEventArgs> DebugInfo;

		#endregion

		#region Property Declaration

		/// <summary>
		/// The time between regular polls, in ms
		/// </summary>
		public int RegularPollInterval { get; set; }

		/// <summary>
		/// Turns regular polling on (a poll is sent at once, then every RegularPollInterval) or off
		/// </summary>
		public bool EnableRegularPolling
		{
			get { return RegularPolling; }
			set
			{
				RegularPolling = value;
				// Any running timer is disposed first, so enabling twice never leaves two timers
				// polling.
				if (PollTimer != null)
				{
					PollTimer.Dispose();
					PollTimer = null;
				}
				if (value)
				{
					Send("GET");
					// The period is read only here: a change to RegularPollInterval takes effect
					// the next time polling is enabled, so set it first.
					PollTimer = new CTimer(Poll, null, RegularPollInterval, RegularPollInterval);
				}
			}
		}

		/// <summary>
		/// Sets the inversion state of inputs 1..4 (index 0 unused); setting an element sends the command
		/// </summary>
		public PropertyArray<InversionState> SetInversionState { get; private set; }

		/// <summary>
		/// The inversion state of inputs 1..4 (index 0 unused), as last reported
		/// </summary>
		public InversionState[] InversionStateFB { get; private set; }

		/// <summary>
		/// The resolution of inputs 1..4 (index 0 unused), as last reported
		/// </summary>
		public string[] CurrentResolutions { get; private set; }

		#endregion

		#region Constructor Declaration

		/// <summary>
		/// Constructs a driver that talks to the device over RS232
		/// </summary>
		/// <param name="port">The serial port the device is on</param>
		protected SyriliaDriver(ref ComPort port)
			: this(ConnectionType.RS232)
		{
			SerialPort = port;
			SerialPort.SerialDataReceived += OnSerialDataReceived;
		}

		/// <summary>
		/// Constructs a driver that talks to the device over IP, and connects
		/// </summary>
		/// <param name="ipAddress">The device's IP address</param>
		protected SyriliaDriver(string ipAddress)
			: this(ConnectionType.IP)
		{
			Client = new TCPClient(ipAddress, Port, BufferSize);
			// Connects during construction; if that fails, the next Send tries again.
			Connect();
		}

		/// <summary>
		/// Sets up what both connection types share
		/// </summary>
		/// <param name="connection">The connection type</param>
		private SyriliaDriver(ConnectionType connection)
		{
			Connection = connection;
			// Five slots so inputs 1..4 index directly; slot 0 is unused.
			SetInversionState = new PropertyArray<InversionState>(new InversionState[5]);
			SetInversionState.ArrayChanged += OnSetInversionState;
			InversionStateFB = new InversionState[5];
			CurrentResolutions = new string[5];
		}

		#endregion

		#region Commands

		/// <summary>
		/// Blacks out the output
		/// </summary>
		public void Blackout()
		{
			Send("BLK");
		}

		/// <summary>
		/// Shows the output again
		/// </summary>
		public void UnBlackout()
		{
			Send("SHW");
		}

		/// <summary>
		/// Steps the camera's zoom level up, at most to 500
		/// </summary>
		/// <param name="camera">The camera number</param>
		/// <param name="step">The step</param>
		public void ZoomIn(ushort camera, ushort step)
		{
			// Levels are kept only here and never read back from the device, so they start at 100
			// whatever the camera is at. Example: 498 + 5 gives 503, clamped to 500. Camera must
			// be 0..4.
			ZoomLevels[camera] = Math.Min(ZoomLevels[camera] + step, MaxZoom);
			Send("ZOOM", camera, ZoomLevels[camera]);
		}

		/// <summary>
		/// Steps the camera's zoom level down, at least to 100
		/// </summary>
		/// <param name="camera">The camera number</param>
		/// <param name="step">The step</param>
		public void ZoomOut(ushort camera, ushort step)
		{
			// Example: 102 - 5 gives 97, raised to 100.
			ZoomLevels[camera] = Math.Max(ZoomLevels[camera] - step, MinZoom);
			Send("ZOOM", camera, ZoomLevels[camera]);
		}

		/// <summary>
		/// Starts tilting the camera up
		/// </summary>
		/// <param name="camera">The camera number</param>
		public void TiltUp(ushort camera)
		{
			// Direction is 1, -1, or 0 for stop; camera 2 up goes out as <TILT 2 1> or $TILT_2_1$.
			Send("TILT", camera, 1);
		}

		/// <summary>
		/// Starts tilting the camera down
		/// </summary>
		/// <param name="camera">The camera number</param>
		public void TiltDown(ushort camera)
		{
			Send("TILT", camera, -1);
		}

		/// <summary>
		/// Stops tilting the camera
		/// </summary>
		/// <param name="camera">The camera number</param>
		public void StopTilt(ushort camera)
		{
			Send("TILT", camera, 0);
		}

		/// <summary>
		/// Starts panning the camera clockwise
		/// </summary>
		/// <param name="camera">The camera number</param>
		public void PanClockwise(ushort camera)
		{
			Send("PAN", camera, 1);
		}

		/// <summary>
		/// Starts panning the camera counterclockwise
		/// </summary>
		/// <param name="camera">The camera number</param>
		public void PanCounterClockwise(ushort camera)
		{
			Send("PAN", camera, -1);
		}

		/// <summary>
		/// Stops panning the camera
		/// </summary>
		/// <param name="camera">The camera number</param>
		public void StopPan(ushort camera)
		{
			Send("PAN", camera, 0);
		}

		#endregion

		#region Sending

		/// <summary>
		/// Frames a command with its parameters, <c>&lt;CMD P1 P2&gt;</c> (RS232) or <c>$CMD_P1_P2$</c> (IP),
		/// and sends it, connecting first over IP if not connected
		/// </summary>
		/// <param name="parts">The command and its parameters</param>
		protected void Send(params object[] parts)
		{
			if (Connection == ConnectionType.IP)
			{
				// Each part is turned into text and joined: Send("ZOOM", 2, 105) gives
				// $ZOOM_2_105$ here and <ZOOM 2 105> over RS232.
				string frame = "$" + string.Join("_", parts) + "$";
				// Logged before any connect attempt, so the line appears even when the send does
				// not reach the device.
				OnDebug("TX: " + frame);
				if (Client.ClientStatus != SocketStatus.SOCKET_STATUS_CONNECTED)
					Connect();
				byte[] data = Encoding.ASCII.GetBytes(frame);
				Client.SendData(data, data.Length);
			}
			else
			{
				string frame = "<" + string.Join(" ", parts) + ">";
				OnDebug("TX: " + frame);
				SerialPort.Send(frame);
			}
		}

		/// <summary>
		/// Connects to the device and starts receiving
		/// </summary>
		private void Connect()
		{
			// Receiving starts only on a successful connect; OnTcpDataReceived then re-arms it
			// after each chunk.
			if (Client.ConnectToServer() == SocketErrorCodes.SOCKET_OK)
				Client.ReceiveDataAsync(OnTcpDataReceived);
		}

		/// <summary>
		/// Sends a poll
		/// </summary>
		/// <param name="userSpecific">Not used</param>
		private void Poll(object userSpecific)
		{
			Send("GET");
		}

		/// <summary>
		/// Sends the inversion state that was set
		/// </summary>
		/// <param name="sender">The inversion state array</param>
		/// <param name="args">The input and its inversion state</param>
		private void OnSetInversionState(object sender, ArrayChangedEventArgs<InversionState> args)
		{
			// The state is sent as its number: setting input 3 to OneEighty sends <INV 3 2>.
			Send("INV", args.index, (byte)args.value);
		}

		#endregion

		#region Receiving

		/// <summary>
		/// Takes what arrives on the serial port
		/// </summary>
		/// <param name="receivingComPort">The serial port</param>
		/// <param name="args">The data received</param>
		private void OnSerialDataReceived(ComPort receivingComPort, ComPortSerialDataEventArgs args)
		{
			Receive(args.SerialData);
		}

		/// <summary>
		/// Takes what arrives over TCP, and receives again
		/// </summary>
		/// <param name="client">The TCP client</param>
		/// <param name="numberOfBytesReceived">The number of bytes in its buffer</param>
		private void OnTcpDataReceived(TCPClient client, int numberOfBytesReceived)
		{
			Receive(Encoding.ASCII.GetString(client.IncomingDataBuffer, 0, numberOfBytesReceived));
			// Re-armed after parsing; without it no further data would be read on this connection.
			client.ReceiveDataAsync(OnTcpDataReceived);
		}

		/// <summary>
		/// Adds the data to the receive buffer and handles each whole line in it
		/// </summary>
		/// <param name="data">The data received</param>
		private void Receive(string data)
		{
			ReceiveBuffer += data;
			int end;
			// Only complete lines are handled, and a tail without '\n' waits for the next chunk.
			// Example: "VIEW => 2\r\nMA" handles "VIEW => 2" and keeps "MA".
			while ((end = ReceiveBuffer.IndexOf('\n')) >= 0)
			{
				// Trim('\r') strips carriage returns at either end, so both \r\n and \n line ends
				// work.
				string line = ReceiveBuffer.Substring(0, end).Trim('\r');
				// The line leaves the buffer before it is parsed, so a parse that throws is not
				// retried on the next chunk.
				ReceiveBuffer = ReceiveBuffer.Substring(end + 1);
				OnDebug("RX: " + line);
				ParseLine(line);
			}
		}

		/// <summary>
		/// Turns a report line, <c>TYPE =&gt; payload</c>, into feedback
		/// </summary>
		/// <param name="line">The line, without its line end</param>
		private void ParseLine(string line)
		{
			// Lines without " => " are dropped; the +4 below skips that separator.
			int split = line.IndexOf(" => ");
			if (split < 0)
				return;
			string type = line.Substring(0, split);
			string payload = line.Substring(split + 4);
			switch (type)
			{
				case "MAC":
					OnPropertyChanged("MACAddress", payload);
					break;
				case "IP":
					OnPropertyChanged("IPAddress", payload);
					break;
				case "StreamerApp":
					OnPropertyChanged("StreamerApp", payload);
					break;
				case "NETMASK":
					OnPropertyChanged("SubnetMask", payload);
					break;
				case "BLACK":
					// Only the exact text "enabled" reads as true; any other payload reports
					// false.
					OnPropertyChanged("Blackout", payload == "enabled");
					break;
				case "VIEW":
					ParseView(payload);
					break;
				default:
					// Example: "INV2 => 1" stores state 1 for input 2. The suffix and payload must
					// be numbers and the input 0..4, or the parse or index throws.
					if (type.StartsWith("INV"))
					{
						int input = int.Parse(type.Substring(3));
						InversionStateFB[input] = (InversionState)byte.Parse(payload);
						// Names are built as "InversionStateFB[2]", and the demo reads the single
						// character after the '[', so keep this format.
						OnPropertyChanged("InversionStateFB[" + input + "]", InversionStateFB[input]);
					}
					else if (type.StartsWith("Input "))
					{
						// Example: "Input 3 => abc" stores "abc" for input 3; "Input " is 6
						// characters, hence Substring(6).
						int input = int.Parse(type.Substring(6));
						CurrentResolutions[input] = payload;
						OnPropertyChanged("CurrentResolutions[" + input + "]", payload);
					}
					break;
			}
		}

		/// <summary>
		/// Turns a VIEW report into feedback: by default the current layout, by its name
		/// (names that are not in Layout are ignored)
		/// </summary>
		/// <param name="payload">The view reported</param>
		protected virtual void ParseView(string payload)
		{
			// With a string, IsDefined matches member names exactly, case included; a numeric
			// payload such as "11" is ignored, though Enum.Parse alone would accept it.
			if (Enum.IsDefined(typeof(Layout), payload))
				OnPropertyChanged("CurrentLayout", (Layout)Enum.Parse(typeof(Layout), payload));
		}

		/// <summary>
		/// Raises PropertyChanged
		/// </summary>
		/// <param name="name">The property name</param>
		/// <param name="value">The property value</param>
		protected void OnPropertyChanged(string name, object value)
		{
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(name, value));
		}

		/// <summary>
		/// Raises DebugInfo
		/// </summary>
		/// <param name="debugString">The line</param>
		private void OnDebug(string debugString)
		{
			var handler = DebugInfo;
			if (handler != null)
				handler(this, new DebugEventArgs(debugString));
		}

		#endregion
	}
}
