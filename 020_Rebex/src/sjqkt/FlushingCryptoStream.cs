/*
 * Wraps a stream in the ufnya base and overrides vsoru so that the stream returned by oqamr is
 * flushed before the base vsoru runs.
 */
using System.IO;
using Rebex.Security.Cryptography;

namespace sjqkt
{
	/// <summary>
	/// Stream wrapper that flushes the inner stream when it completes
	/// </summary>
	internal sealed class FlushingCryptoStream : ufnya
	{
		/// <summary>
		/// Creates instance of the stream
		/// </summary>
		/// <param name="inputStream">Underlying stream.</param>
		public FlushingCryptoStream(Stream inputStream) : base(inputStream, true)
		{
		}

		protected override void vsoru()
		{
			Stream innerStream = oqamr();

			// When oqamr yields null, no flush happens and only the base vsoru runs.
			if (innerStream != null)
				innerStream.Flush();

			base.vsoru();
		}
	}
}
