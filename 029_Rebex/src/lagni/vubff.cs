/*
 * Adds asynchronous execution of a kkpps callback, with or without a timeout, and each call
 * returns an int.
 */
using System;
using System.Threading.Tasks;



namespace lagni
{
	internal interface vubff : mwqly, coinl, IDisposable, yrtwy
	{
		Task<int> ExecuteAsync(kkpps tlsCallback);

		Task<int> ExecuteWithTimeoutAsync(kkpps tlsCallback, TimeSpan timeout);
	}
}
