using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace czpti
{
	/// <summary class="csinternal">Base class of a client session.</summary>
	internal abstract class SessionClientBase : dodjd
	{
		/// <summary class="csinternal">Gets session state.</summary>
		
		public abstract btgya SessionState { get; }

		/// <summary class="csinternal">Initializes a new instance of the client.</summary>
		/// <param name="buffer">Packet buffer.</param>
		/// <param name="config">Client configuration.</param>
		
		public SessionClientBase(ltpnl buffer, jnspe config) : base(buffer, config) { }
		
		/// <summary>
		/// The inherited state query always returns SessionState, so each derived session defines
		/// its state in one place.
		/// </summary>
		public override btgya fyrmj()
		{
			return SessionState;
		}
	}
};
