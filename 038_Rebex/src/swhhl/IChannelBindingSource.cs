/*
 * Sets the contract for a channel-binding source with two lookup pairs. One pair is keyed by the
 * internal romtp kind and the other by the public ChannelBindingType; each pair has a Has check
 * and a Get accessor.
 */
namespace swhhl {
	using Rebex.Security.Authentication;
	using Rebex.Security.Certificates;

	internal interface IChannelBindingSource {
		Rebex.Security.Authentication.ChannelBinding GetBinding(romtp kind);

		bool HasBinding(romtp kind);

		ChannelBinding GetChannelBinding(ChannelBindingType bindingType);

		bool HasChannelBinding(ChannelBindingType bindingType);
	}
}
