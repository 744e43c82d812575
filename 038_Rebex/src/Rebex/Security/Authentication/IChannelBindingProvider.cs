namespace Rebex.Security.Authentication
{
	/// <summary>
	/// Provides access to channel bindings of methods that support that feature.
	/// </summary>
	internal interface IChannelBindingProvider
	{
		/// <summary>
		/// Bindings can be looked up by a full specification or by type alone; calling the Has
		/// method first avoids asking for a binding that is absent.
		/// </summary>
		ChannelBinding GetChannelBinding(ChannelBindingSpecification bindingSpecification);
		bool HasChannelBinding(ChannelBindingSpecification bindingSpecification);

		ChannelBinding GetChannelBinding(ChannelBindingType bindingType);
		bool HasChannelBinding(ChannelBindingType bindingType);
	}
}
