/*
 * Supplies channel bindings, looked up either by a picpr or by a ChannelBindingType, and pairs
 * each lookup with a Has check.
 */
using Rebex.Security.Authentication;

namespace fenronix
{
	internal interface IChannelBindingProvider
	{
		ChannelBinding GetBinding(picpr p0);

		bool HasBinding(picpr p0);

		ChannelBinding GetChannelBinding(ChannelBindingType bindingType);

		bool HasChannelBinding(ChannelBindingType bindingType);
	}
}
