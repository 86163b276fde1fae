using Crestron.SimplSharpPro;

namespace Syrilia
{
	/// <summary>
	/// Driver for the Syrilia CAM300 camera switcher.
	/// </summary>
	public class CAM300 : SyriliaDriver
	{
		#region Property Declaration

		/// <summary>
		/// The input shown, as last reported (1 until then)
		/// </summary>
		public ushort CurrentInput { get; private set; } = 1;

		#endregion

		#region Constructor Declaration

		/// <summary>
		/// Constructs a CAM300 driver over RS232
		/// </summary>
		/// <param name="port">The serial port the device is on</param>
		public CAM300(ref ComPort port)
			: base(ref port)
		{
		}

		/// <summary>
		/// Constructs a CAM300 driver over IP, and connects
		/// </summary>
		/// <param name="ipAddress">The device's IP address</param>
		public CAM300(string ipAddress)
			: base(ipAddress)
		{
		}

		#endregion

		#region Commands

		/// <summary>
		/// Shows an input
		/// </summary>
		/// <param name="input">The input number</param>
		public void SetInput(ushort input)
		{
			// Input 3 goes out as <IN3> or $IN3$, with no separator between IN and the number.
			Send("IN" + input);
		}

		#endregion

		#region Receiving

		/// <summary>
		/// Turns a VIEW report, the input number, into the current source
		/// </summary>
		/// <param name="payload">The view reported</param>
		protected override void ParseView(string payload)
		{
			ushort input;
			// A payload that is not a whole number in 0..65535 is ignored, and CurrentInput keeps
			// its value.
			if (ushort.TryParse(payload, out input))
			{
				CurrentInput = input;
				// Raised as "CurrentSource", the name the demo matches, not as CurrentInput.
				OnPropertyChanged("CurrentSource", input);
			}
		}

		#endregion
	}
}
