/*
 * Async secure-channel contract with connect, authenticate and upgrade steps, plus request
 * exchange, info query and flush. It combines several channel interfaces with IDisposable.
 */
using System;

namespace avzmu
{
	internal interface ISecureChannel : howpk, vohvc, fzjql, IDisposable, ndfqd, lttsl, gkyol
	{
		System.Threading.Tasks.Task ConnectAsync(ntovm options);
		System.Threading.Tasks.Task AuthenticateAsync(ahbjd credentials);
		System.Threading.Tasks.Task UpgradeAsync(jwmrt parameters);

		System.Threading.Tasks.Task<int> ExchangeAsync(wctjv request, vhrau<vfhfu> input, vhrau<vfhfu> output);
		/// <summary>
		/// Variant of ExchangeAsync that takes an extra boolean flag.
		/// </summary>
		System.Threading.Tasks.Task<int> ExchangePartialAsync(wctjv request, vhrau<vfhfu> input, vhrau<vfhfu> output, bool flag);

		System.Threading.Tasks.Task<oojks> GetInfoAsync();

		System.Threading.Tasks.Task FlushAsync(vhrau<vfhfu> data);
	}
}
