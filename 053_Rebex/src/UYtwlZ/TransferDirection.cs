/*
 * Both is declared first but evaluates to Inbound | Outbound, which is 3.
 */
using System;

namespace UYtwlZ
{
	#region Action

	internal enum TransferDirection
	{
		Both = Inbound | Outbound,
		Inbound = 1,
		Outbound = 2,
	}

	#endregion
}
