using System;

namespace Rebex.Net.Channels
{
	/// <summary>
	/// Controls behavior of some special operations performed by <see cref="LazyChannelProxy{TSubject}"/>.
	/// </summary>
	[Flags]
	internal enum LazyChannelProxyBehavior
	{
		/// <summary>
		/// The default behavior.
		/// </summary>
		Default = 0,

		/// <summary>
		/// The original subject's <see cref="IChannelLifecycle.DisposeAsync"/> will always be called.
		/// </summary>
		CallDisposeAlwaysOnSubject = 1 << 0,
	}
}
