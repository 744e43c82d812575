using Rebex;

namespace rtuin
{
	/// <summary>
	/// Represents a channel-based connection to a remote client.
	/// </summary>
	/// <remarks>
	/// An instance of this class is intended to be handed over to <see cref="T:rtuin.rzlpm"/>.
	/// </remarks>
	/// <exclude/>
	internal class ckecj
	{
		/// <summary>
		/// Gets or sets the established connection.
		/// </summary>
		private System.Threading.Tasks.Task<gylqh> connection;
		/// <summary>
		/// Both properties hold tasks, so the connection and the listening endpoint may still be
		/// pending when the instance is handed over. The setters accept null.
		/// </summary>
		public System.Threading.Tasks.Task<gylqh> ozxwk 
		{
			get { return this.connection; }
			set { this.connection = value; }
		}

		/// <summary>
		/// Task that returns the local endpoint that the server is listening for connections on.
		/// </summary>
		private System.Threading.Tasks.Task<System.Net.EndPoint> localEndPoint;
		public System.Threading.Tasks.Task<System.Net.EndPoint> zehzk 
		{
			get { return this.localEndPoint; }
			set { this.localEndPoint = value; }
		}
	}
}
