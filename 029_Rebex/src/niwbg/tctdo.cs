/*
 * Holds the four inputs of a pending receive: the user's buffer, the yxyak completion source, a
 * cancellation token and a timeout. All four are set once in the constructor, and the private
 * setters keep them read-only to other code.
 */
using System.Threading;
using System;
using Rebex.Net;

namespace niwbg
{
	internal class tctdo
	{
		private gaksa<byte> userBuffer;
		private yxyak<int> completionSource;
		private System.Threading.CancellationToken cancellation;
		private System.TimeSpan timeout;
		/// <summary>
		/// No argument is checked, so a null buffer or completion source is stored as given.
		/// </summary>
		public tctdo(gaksa<byte> userBuffer, yxyak<int> tcs, CancellationToken cancellationToken, TimeSpan receiveTimeout)
		{
			this.dqgzp = userBuffer;
			this.xsofp = tcs;
			this.nfguo = cancellationToken;
			this.wyxfs = receiveTimeout;
		}

		public gaksa<byte> dqgzp {
			get { return userBuffer; }
			private set { userBuffer = value; }
		}

		public yxyak<int> xsofp {
			get { return completionSource; }
			private set { completionSource = value; }
		}

		public CancellationToken nfguo {
			get { return cancellation; }
			private set { cancellation = value; }
		}

		public System.TimeSpan wyxfs {
			get { return timeout; }
			private set { timeout = value; }
		}
	}
}
