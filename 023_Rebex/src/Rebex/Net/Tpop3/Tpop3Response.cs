namespace Rebex.Net.Tpop3
{
	/// <summary>
	/// Written from its callers (Tpop3CapabilityResponse.cs): the constructor they call and the member they override.
	/// </summary>
	internal abstract class Tpop3Response
	{
		protected Tpop3Response(Tpop3Session session, Tpop3Reply reply)
		{
		}

		public abstract Tpop3SpecialCapability GetCapability();
	}

	/// <summary>
	/// Written from its callers (Tpop3CapabilityResponse.cs), which only pass it on or return it.
	/// </summary>
	internal class Tpop3Reply
	{
	}

	/// <summary>
	/// Written from its callers (Tpop3CapabilityResponse.cs), which only pass it on or return it.
	/// </summary>
	internal class Tpop3Session
	{
	}

	/// <summary>
	/// Written from its callers (Tpop3CapabilityResponse.cs), which only pass it on or return it.
	/// </summary>
	internal class Tpop3SpecialCapability
	{
	}
}
