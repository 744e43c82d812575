/*
 * Bundles three objects and three boolean flags, all set once by the constructor and exposed
 * through getter-only public properties, so a reader always sees the values the instance was built
 * with.
 */
using Rebex.Security;

namespace vfnfd
{
	internal class TcpFacadeEventArgs
	{
		private hxrsp tcpFacade;
		private bqdue clientSession;
		private rligu connection;
		private bool proxyRequired;
		private bool directRequired;
		private bool authRequestRequired;


		/// <summary>
		/// Stores each argument unchanged and does no null checks, so a null reference is kept and
		/// only shows up when a caller reads that property.
		/// </summary>
		public TcpFacadeEventArgs(hxrsp tcpFacade, bqdue clientSession, rligu connection, bool proxyRequired, bool directRequired, bool authRequestRequired)
		{
			this.TcpFacade = tcpFacade;
			this.ClientSession = clientSession;
			this.Connection = connection;
			this.ProxyRequired = proxyRequired;
			this.DirectRequired = directRequired;
			this.AuthRequestRequired = authRequestRequired;
		}


		public hxrsp TcpFacade
		{
			get { return this.tcpFacade; }
			private set { this.tcpFacade = value; }
		}


		public bqdue ClientSession
		{
			get { return this.clientSession; }
			private set { this.clientSession = value; }
		}


		public rligu Connection
		{
			get { return this.connection; }
			private set { this.connection = value; }
		}


		/// <summary>
		/// The three flags are independent booleans, and nothing here stops more than one of them
		/// from being true at once.
		/// </summary>
		public bool ProxyRequired
		{
			get { return this.proxyRequired; }
			private set { this.proxyRequired = value; }
		}


		public bool DirectRequired
		{
			get { return this.directRequired; }
			private set { this.directRequired = value; }
		}


		public bool AuthRequestRequired
		{
			get { return this.authRequestRequired; }
			private set { this.authRequestRequired = value; }
		}


	}
}
