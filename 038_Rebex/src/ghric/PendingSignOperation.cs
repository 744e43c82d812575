namespace ghric
{
	using System;

	/// <summary>
	/// Pending signing operation. Call <see cref="Finish(ArraySegment{byte})"/> to finish it.
	/// </summary>
	internal interface PendingSignOperation : sdjbo, IDisposable, frhbz
	{
		/// <summary>
		/// Finish the signing operation.
		/// </summary>
		/// <param name="dataBuf">To-be-signed data to use for the signature.</param>
		/// <returns>Operation completion state.</returns>
		iwjqn<int> Finish(ArraySegment<byte> dataBuf);
	}
}
