using Rebex.Security.Authentication;

namespace isowr;

/// <summary>
/// Provides channel bindings of a connection.
/// </summary>
internal interface IChannelBindingProvider
{
	/// <summary>
	/// Uses the internal zshrr kind; the ChannelBindingType overloads below serve the public
	/// binding type.
	/// </summary>
	ChannelBinding GetBinding(zshrr kind);

	/// <summary>
	/// Check this before GetBinding when a kind may be unavailable for the connection.
	/// </summary>
	bool HasBinding(zshrr kind);

	/// <summary>
	/// Get channel binding for the given binding type.
	/// </summary>
	/// <param name="bindingType">Requested channel binding type.</param>
	/// <returns>
	/// Requested ChannelBinding.
	/// </returns>
	ChannelBinding GetChannelBinding(ChannelBindingType bindingType);

	/// <summary>
	/// Check if channel binding of the given type is available for usage.
	/// </summary>
	/// <param name="bindingType">Channel binding type to check.</param>
	/// <returns>True if requested channel binding is available for use, false if is not.</returns>
	bool HasChannelBinding(ChannelBindingType bindingType);
}
