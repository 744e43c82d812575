/*
 * An InvalidOperationException subtype that only passes its message to the base.
 */
using System;

namespace Rebex.IO
{
	class PacketStreamException : InvalidOperationException
	{
		public PacketStreamException(string message)
			: base(message)
		{
		}
	}
}
