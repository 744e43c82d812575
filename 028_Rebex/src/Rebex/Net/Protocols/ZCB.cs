using System;

namespace Rebex.Net.Protocols
{
	/// <summary>
	/// Packet transport protocol exception.
	/// </summary>
	internal class ZCB : Exception
	{
		/// <summary>
		/// Raised for framing errors such as bad length headers, closed channels and send timeouts.
		/// </summary>
		public ZCB(string message)
			: base(message)
		{
		}
	}
}
