/*
 * Base for responses carrying a special capability that subclasses supply through the abstract
 * Capability property.
 */
namespace Rebex.Net.Tpop3
{
	internal abstract class Tpop3CapabilityResponse : Tpop3Response
	{
		public abstract Tpop3SpecialCapability Capability
		{
			get;
		}

		public Tpop3CapabilityResponse(Tpop3Session session, Tpop3Reply reply)
			: base(session, reply)
		{
		}

		/// <summary>
		/// Lets callers holding the base response type read each subclass's Capability value.
		/// </summary>
		public override Tpop3SpecialCapability GetCapability()
		{
			return Capability;
		}
	}
}
