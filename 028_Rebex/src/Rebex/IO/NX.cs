// Written from its caller (the SFTP subsystem LFM, which answers it with "bad message"): no file
// declares NX. Raised by the SSH buffer PX when a packet ends before the value being read.
using System;

namespace Rebex.IO
{
	internal class NX : Exception
	{
		public NX(string message)
			: base(message)
		{
		}
	}
}
