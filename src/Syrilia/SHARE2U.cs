using Crestron.SimplSharpPro;

namespace Syrilia
{
	/// <summary>
	/// Driver for the Syrilia SHARE2U collaboration switcher: its commands are the SHARE2's, with its own layouts.
	/// </summary>
	public class SHARE2U : SHARE2
	{
		#region Constructor Declaration

		/// <summary>
		/// Constructs a SHARE2U driver over RS232
		/// </summary>
		/// <param name="port">The serial port the device is on</param>
		public SHARE2U(ref ComPort port)
			: base(ref port)
		{
		}

		/// <summary>
		/// Constructs a SHARE2U driver over IP, and connects
		/// </summary>
		/// <param name="ipAddress">The device's IP address</param>
		public SHARE2U(string ipAddress)
			: base(ipAddress)
		{
		}

		#endregion
	}
}
