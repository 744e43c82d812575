using Rebex.Net;

namespace wpofk
{
	/// <summary>
	/// Represents the base class for the various internal client contexts.
	/// </summary>
	internal abstract class Pop3ClientSslContext : zgqon
	{
		/// <summary>
		/// Each concrete context must create its own channel.
		/// </summary>
		public abstract vceuc CreateChannel();

		/// <summary>
		/// Both inputs pass unchanged to the base constructor.
		/// </summary>
		public Pop3ClientSslContext(fidwh connection, blyxb options) : base(connection, options)
		{
		}
	}
}
