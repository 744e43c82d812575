/*
 * Supplies ChannelBinding objects, looked up either by an rfihc value or by ChannelBindingType,
 * and each Get has a matching Has check.
 */
using Rebex.Security.Authentication;

// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IChannelBindingProvider
	{
		ChannelBinding GetBinding(rfihc type);
		bool HasBinding(rfihc type);
		ChannelBinding GetChannelBinding(ChannelBindingType bindingType);
		bool HasChannelBinding(ChannelBindingType bindingType);
	}
}
