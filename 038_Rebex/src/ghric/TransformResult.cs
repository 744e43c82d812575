namespace ghric
{
	using System;

	/// <summary>
	/// Represents the result of a <see cref="ssiwu.cspry.qdbht(System.ArraySegment{byte})"/> call.
	/// </summary>
	internal enum TransformResult
	{
		/// <summary>
		/// Indicates an unsuccessful <see cref="ssiwu.cspry.qdbht(System.ArraySegment{byte})"/> call.
		/// The <see cref="ssiwu.cspry"/> object has entered an error state. The operation wasn't completed successfully.
		/// Subsequent <see cref="ssiwu.cspry.qdbht(System.ArraySegment{byte})"/> calls will fail until <see cref="ssiwu.cspry.qnfxi(System.ArraySegment{byte})"/> is called.
		/// </summary>
		Error = -1,

		/// <summary>
		/// Indicates a successful <see cref="ssiwu.cspry.qdbht(System.ArraySegment{byte})"/> call that didn't output any data.
		/// </summary>
		NoOutput = 0,

		/// <summary>
		/// Indicates a successful <see cref="ssiwu.cspry.qdbht(System.ArraySegment{byte})"/> call that output some data.
		/// The output buffer was big enough to process the provided input to generate some output.
		/// However, additional input may be necessary to process to successfully complete the operation.
		/// </summary>
		Output = 1,

		/// <summary>
		/// Indicates a successful <see cref="ssiwu.cspry.qdbht(System.ArraySegment{byte})"/> call that output some data.
		/// The output buffer was too small to process the provided input. The destination buffer should be resized and <see cref="ssiwu.cspry.qdbht(System.ArraySegment{byte})"/> method called again with the same input.
		/// </summary>
		OutputBufferTooSmall = 2,

		/// <summary>
		/// Indicates a successful final <see cref="ssiwu.cspry.qdbht(System.ArraySegment{byte})"/> call that output some data.
		/// The output buffer was big enough to process the provided input and generate the final part of the result.
		/// The operation is now completed.
		/// </summary>
		Completed = 3,

		/// <summary>
		/// Indicates a successful <see cref="ssiwu.cspry.qdbht(System.ArraySegment{byte})"/> call with fatal corrupted input.
		/// The input was generated for different padding scheme than used to set up decryption.
		/// </summary>
		PaddingMismatch = 5,

		/// <summary>
		/// Indicates an unsuccessful <see cref="ssiwu.cspry.qdbht(System.ArraySegment{byte})"/> call.
		/// The <see cref="ssiwu.cspry"/> object was used to encrypt data generated in prior <see cref="ssiwu.cspry.qdbht(System.ArraySegment{byte})"/> call with different padding scheme.
		/// </summary>
		PaddingSchemeMismatch = 6
	}
}
