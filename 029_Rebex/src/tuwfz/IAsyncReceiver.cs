/*
 * Asynchronous receive into a roykk buffer, with and without a timeout; each call's task yields an
 * int.
 */
using Rebex.Net;
using Rebex.Security.Cryptography.Asn1;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace tuwfz
{
	internal interface IAsyncReceiver : zqeac, xemih, IDisposable, kkobm
	{
		Task<int> ReceiveAsync(roykk buffer);

		Task<int> ReceiveAsync(roykk buffer, TimeSpan timeout);
	}
}
