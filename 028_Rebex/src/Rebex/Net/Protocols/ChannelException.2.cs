/*
 * An exception type that carries only a message, used for channel failures.
 */
using System;

namespace Rebex.Net.Protocols
{
	internal class ChannelException : Exception
	{
		public ChannelException(string message)
			: base(message)
		{

		}
	}
}
