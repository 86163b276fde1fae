using Crestron.SimplSharpPro;

namespace Syrilia
{
	/// <summary>
	/// Driver for the Syrilia SHARE2 collaboration switcher.
	/// </summary>
	public class SHARE2 : SyriliaDriver
	{
		#region Constructor Declaration

		/// <summary>
		/// Constructs a SHARE2 driver over RS232
		/// </summary>
		/// <param name="port">The serial port the device is on</param>
		public SHARE2(ref ComPort port)
			: base(ref port)
		{
		}

		/// <summary>
		/// Constructs a SHARE2 driver over IP, and connects
		/// </summary>
		/// <param name="ipAddress">The device's IP address</param>
		public SHARE2(string ipAddress)
			: base(ipAddress)
		{
		}

		#endregion

		#region Commands

		/// <summary>
		/// Sets the layout
		/// </summary>
		/// <param name="layout">The layout</param>
		public void SetLayout(Layout layout)
		{
			// Sends the enum name, not its number: Layout.TB1 goes out as <TB1> or $TB1$.
			Send(layout.ToString());
		}

		/// <summary>
		/// Swaps the videos
		/// </summary>
		public void SwapVideo()
		{
			// Takes no parameters, so the frame is just <SW> or $SW$.
			Send("SW");
		}

		#endregion
	}
}
