/*
 * Reads into a cdqtg buffer, with or without a TimeSpan timeout, yielding a sermo of int.
 */
namespace ccwsx
{
	using System;
	using Rebex.Security.Cryptography;
	using Rebex.Security.Certificates;
	using Rebex.Net;

	internal interface IReceivingChannel : krphz, vwtfc, System.IDisposable, ltdef
	{
		sermo<int> Read(cdqtg buffer);
		sermo<int> ReadWithTimeout(cdqtg buffer, TimeSpan timeout);
	}
}
