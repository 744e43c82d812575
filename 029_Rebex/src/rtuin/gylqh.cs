using Rebex.Net;
using System.Net;
using System.Net.Sockets;

namespace rtuin
{
	/// <summary>
	/// Represents a channel established by <see cref="T:rtuin.crajt"/>.
	/// </summary>
	/// <exclude/>
	internal class gylqh
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="T:rtuin.gylqh"/> class.
		/// </summary>
		public gylqh(cdmgf channel, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			// The arguments are stored as given, with no null checks. The endpoints may be null,
			// as the property comments note.
			this.dycho = channel;
			this.oeykt = localEndPoint;
			this.zcycp = remoteEndPoint;
		}

		#endregion Constructors

		/// <summary>
		/// All three properties have public setters, so the channel and endpoints can be replaced
		/// after construction.
		/// </summary>
		private cdmgf channel;
		/// <summary>
		/// Gets a connection to a remote client.
		/// </summary>
		public cdmgf dycho
		{
			get { return this.channel; }
			set { this.channel = value; }
		}

		private EndPoint localEndPoint;
		/// <summary>
		/// Gets the local endpoint that the client connected to. May come out null, if the server is configured to not provide such data.
		/// </summary>
		public EndPoint oeykt
		{
			get { return this.localEndPoint; }
			set { this.localEndPoint = value; }
		}

		private EndPoint remoteEndPoint;
		/// <summary>
		/// Gets the remote endpoint of the client connection. May come out null, if the server is configured to not provide such data.
		/// </summary>
		public EndPoint zcycp
		{
			get { return this.remoteEndPoint; }
			set { this.remoteEndPoint = value; }
		}
	}
}
