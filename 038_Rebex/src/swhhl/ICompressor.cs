/*
 * Sets the contract for a streaming compressor. Input goes in through SetInput with a
 * CompressionFlushMode, and output is pulled through GetOutput. GetPendingCount reports what is
 * still waiting, and State reports a CompressorState value: Ready, Running or Finished.
 */
namespace swhhl {
	internal interface ICompressor {
		#region Properties

		CompressorState State {
			get;
		}

		#endregion Properties

		#region Methods

		void SetInput(byte[] buffer, int offset, int count, CompressionFlushMode flushMode);

		int GetOutput(byte[] buffer, int offset, int count);

		int GetPendingCount();

		#endregion Methods
	}
}
