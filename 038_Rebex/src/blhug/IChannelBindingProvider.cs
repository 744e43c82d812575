using Rebex.Security.Authentication;

namespace blhug {
	/// <summary>
	/// Looks up channel bindings keyed either by eqfdp or by Rebex ChannelBindingType, with a Has
	/// check alongside each Get.
	/// </summary>
	internal interface IChannelBindingProvider {
		ChannelBinding GetBinding(eqfdp kind);
		bool HasBinding(eqfdp kind);
		ChannelBinding GetChannelBinding(ChannelBindingType bindingType);
		bool HasChannelBinding(ChannelBindingType bindingType);
	}
}
