/*
 * Supplies channel bindings in two ways: by uxvgf kind and by ChannelBindingType. Each way has a
 * getter and a bool presence check.
 */
using Rebex.Security.Authentication;

namespace velmetor
{
	internal interface IChannelBindingProvider
	{
		ChannelBinding GetBinding(uxvgf bindingKind);

		bool HasBinding(uxvgf bindingKind);

		ChannelBinding GetChannelBinding(ChannelBindingType bindingType);

		bool HasChannelBinding(ChannelBindingType bindingType);
	}
}
