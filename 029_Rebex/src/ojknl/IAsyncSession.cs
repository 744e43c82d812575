/*
 * Declares an internal asynchronous contract inheriting seven interfaces, IDisposable among them;
 * every member returns a Task that implementers complete asynchronously.
 */
namespace ojknl
{
	internal interface IAsyncSession :
		qvbrb,
		ahnys,
		pvxjw,
		global::System.IDisposable,
		ixned,
		ttqvq,
		vmdym
	{
		global::System.Threading.Tasks.Task InitializeAsync(dsaef options);
		global::System.Threading.Tasks.Task ApplyAsync(awsdf settings);
		global::System.Threading.Tasks.Task ProcessAsync(ptgrp request);
		global::System.Threading.Tasks.Task<int> ExchangeAsync(viuvq target, qgcvu<bguvq> input, qgcvu<bguvq> output);
		/// <summary>
		/// Same parameters as ExchangeAsync plus a bool flag; both resolve to an int.
		/// </summary>
		global::System.Threading.Tasks.Task<int> TransferAsync(viuvq target, qgcvu<bguvq> input, qgcvu<bguvq> output, bool flag);
		global::System.Threading.Tasks.Task<uqbmo> GetStateAsync();
		global::System.Threading.Tasks.Task WriteAsync(qgcvu<bguvq> data);
	}
}
