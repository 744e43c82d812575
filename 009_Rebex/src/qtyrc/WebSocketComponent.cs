using System;
using System.Security.Authentication;

namespace qtyrc
{
	/// <summary>
	/// This class represents a WebSocket exception.
	/// </summary>
	internal class WebSocketCloseException : System.Exception
	{
		#region Fields

		/// <summary>
		/// Close status code.
		/// </summary>
		public Rebex.Net.WebSocketCloseStatus CloseStatus { get; private set; }

		#endregion

		#region Constructors

		public WebSocketCloseException(Rebex.Net.WebSocketCloseStatus closeStatus, string message)
			: base(message)
		{
			this.CloseStatus = closeStatus;
		}

		#endregion

	}
}

#if !NETCF

namespace qtyrc
{
	internal static class WebSocketCloseStatusCodes
	{
		#region Constants

		/// <summary>
		/// The connection could not be established because of unreachable host or connection refused.
		/// </summary>
		public const Rebex.Net.WebSocketCloseStatus ConnectFailure = (Rebex.Net.WebSocketCloseStatus)1004;

		/// <summary>
		/// The connection was forcibly closed, for example because the physical network connection with the other endpoint was lost.
		/// </summary>
		public const Rebex.Net.WebSocketCloseStatus ConnectionLost = (Rebex.Net.WebSocketCloseStatus)1006;

		#endregion
	}

}
#endif
