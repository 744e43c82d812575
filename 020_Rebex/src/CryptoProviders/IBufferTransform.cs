namespace CryptoProviders
{
    /// <summary>
    /// A transformation working on blocks of bytes.
    /// </summary>
    internal interface IBufferTransform
    {
        /// <summary>
        /// Gets block length.
        /// </summary>
        /// <value>The length in bytes.</value>
        int BlockSize
        {
            // The block length fixes how many bytes each call reads from input and writes to
            // output.
            get;
        }

        /// <summary>
        /// Transforms a block of data.
        /// </summary>
        /// <param name="input">The input data.</param>
        /// <param name="inputOffset">The index in <paramref name="input" /> at which to begin.</param>
        /// <param name="output">An array to receive the result.</param>
        /// <param name="outputOffset">The index in <paramref name="output" /> at which to begin writing.</param>
        void Transform(byte[] input, int inputOffset, byte[] output, int outputOffset);

        /// <summary>
        /// Reverses the transformation of a block of data.
        /// </summary>
        /// <param name="input">The input data.</param>
        /// <param name="inputOffset">The index in <paramref name="input" /> at which to begin.</param>
        /// <param name="output">An array to receive the result.</param>
        /// <param name="outputOffset">The index in <paramref name="output" /> at which to begin writing.</param>
        void TransformBack(byte[] input, int inputOffset, byte[] output, int outputOffset);
    }
}
