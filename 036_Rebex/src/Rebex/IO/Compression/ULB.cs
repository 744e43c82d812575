using System;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Receives event arguments together with a numeric value.
	/// </summary>
	/// <typeparam name="TEventArgs">Type of the event arguments.</typeparam>
	internal interface ULB<TEventArgs> where TEventArgs : EventArgs
	{
		/// <summary>
		/// The value is a long, so sizes beyond int range pass unchanged.
		/// </summary>
		void N(TEventArgs args, long value);
	}
}
