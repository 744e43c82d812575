using System;

namespace Rebex.Net.Channels
{
	[Flags]
	internal enum LazyChannelProxyBehavior
	{
		/// <summary>
		/// Dispose only reaches a channel that has already been created.
		/// </summary>
		Default = 0,

		/// <summary>Forces channel to be created prior to <see cref="IChannel.Dispose"/> call.</summary>
		///
		/// <remarks>
		/// Normally, if channel was not created, <see cref="IChannel.Dispose"/> on <see cref="LazyChannelProxy"/>
		/// object is no-op. <see cref="CallDisposeAlwaysOnSubject"/> changes this behavior and forces
		/// all <see cref="IChannel.Dispose"/> calls to be translated to call <see cref="IChannel.Dispose"/>
		/// on the subject object. The subject is created if it was not created before.
		/// 
		/// A typical scenario is that user Wrap's a channel with another channel implementation. Then
		/// he must ensure that even when the outer channel is not created the inner channel is being
		/// Disposed to dispose any child channels they would open.
		/// </remarks>
		CallDisposeAlwaysOnSubject = 0x01,
	}
}
