/*
 * Exception that MLO throws for malformed packets, closed channels and send timeouts.
 */
using System;

namespace Rebex.Net.Protocols
{
	internal class FLO : Exception
	{
		public FLO(string message) : base(message)
		{
		}
	}
}
