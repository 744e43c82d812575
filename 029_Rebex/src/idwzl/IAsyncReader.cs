/*
 * Asynchronous reader whose two ReadAsync overloads each return a task holding an int; the second
 * overload also takes a timeout.
 */
using System;
using Rebex.Net;

namespace idwzl
{

	internal interface IAsyncReader : yvszf, mxpya, IDisposable, dfofa
	{

		System.Threading.Tasks.Task<int> ReadAsync(nxaca buffer);

		System.Threading.Tasks.Task<int> ReadAsync(nxaca buffer, TimeSpan timeout);
	}
}
