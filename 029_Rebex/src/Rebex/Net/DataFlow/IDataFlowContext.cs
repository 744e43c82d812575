// Written from its callers (the TLS 1.3 data flow nodes and channels in Rebex.Net.Tls13.DataFlow and Rebex.Net.DataFlow).
using System;
using System.Threading.Tasks;

namespace Rebex.Net.DataFlow
{
	/// <summary>
	/// The context that travels with one data request through the nodes of a data flow.
	/// </summary>
	internal interface IDataFlowContext
	{
		int ConnectionId { get; }

		IDataRequest Request { get; }

		ILog Log { get; }

		/// <summary>
		/// True for the placeholder context that belongs to no request.
		/// </summary>
		bool IsEmpty { get; }

		bool HasHistory { get; }

		string DumpDataFlowHistory();

		/// <summary>
		/// Releases one reference; the last release ends the request's use of the context.
		/// </summary>
		int DecrementRef();
	}

	/// <summary>
	/// A send, receive or handshake request as the data flow nodes see it.
	/// </summary>
	internal interface IDataRequest
	{
		long Id { get; }

		DataRequestType RequestType { get; }

		bool IsCompleted { get; }

		/// <summary>
		/// Completes with the number of bytes, or a negative code.
		/// </summary>
		Task<int> Task { get; }

		int MaxRefCount { get; }

		void AddRefCount(int count);

		void CompleteRequest(int result);

		void CompleteRequest(Exception error);

		/// <summary>
		/// Keeps an error met while the request passes a node; the request completes with it later.
		/// </summary>
		void StoreException(Exception error);
	}
}
