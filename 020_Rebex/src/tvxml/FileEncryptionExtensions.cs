/*
 * Exposes FileEncryption's internal Begin and End methods as extension methods, giving the
 * IAsyncResult pattern for both the path and stream overloads. Each Begin validates its arguments
 * on the calling thread and starts the work on a ThreadedAsyncResult. The matching End waits for
 * the work and rethrows any worker failure as a CryptographicException, with the original as inner
 * exception. Each End lists only the two operations of its own direction.
 */
using System;
using System.IO;
using Rebex.Security.Cryptography;

namespace tvxml
{
	/// <summary>
	/// Implements extensions for asychronous operations.
	/// </summary>
	public static class FileEncryptionExtensions
	{
		/// <summary>
		/// Starts an asynchronous operation to  decrypt the file from the specified <paramref name="sourcePath" /> to another file at the specified <paramref name="targetPath" />.
		/// </summary>
		/// <param name="sourcePath">The file to decrypt.</param>
		/// <param name="targetPath">The file to decrypt into.</param>
		/// <param name="callback">An <see cref="T:System.AsyncCallback" /> to invoke when the operation completes.</param>
		/// <param name="state">A user-provided state object.</param>
		/// <returns>An <see cref="T:System.IAsyncResult" /> representing the asynchronous operation.</returns>
		public static IAsyncResult BeginDecrypt(this FileEncryption encryptor, string sourcePath, string targetPath, AsyncCallback callback, object state)
		{
			// Throws FileNotFoundException or InvalidOperationException here, before any work
			// starts, if the source is missing or the target exists while OverwriteFiles is false.
			return encryptor.BeginDecryptFile(sourcePath, targetPath, callback, state);
		}
		
		/// <summary>
		/// Starts an asynchronous operation to  decrypt the data from the specified <paramref name="sourceStream" /> to the specified <paramref name="targetStream" />.
		/// </summary>
		/// <param name="sourceStream">The stream to decrypt.</param>
		/// <param name="targetStream">The stream to decrypt into.</param>
		/// <param name="callback">An <see cref="T:System.AsyncCallback" /> to invoke when the operation completes.</param>
		/// <param name="state">A user-provided state object.</param>
		/// <returns>An <see cref="T:System.IAsyncResult" /> representing the asynchronous operation.</returns>
		/// <remarks>Parameter <paramref name="sourceStream"/> should be positioned at the beginning of encrypted stream.</remarks>
		public static IAsyncResult BeginDecrypt(this FileEncryption encryptor, Stream sourceStream, Stream targetStream, AsyncCallback callback, object state)
		{
			// The streams are used later on the worker thread, so they must stay open and
			// untouched until EndDecrypt returns.
			return encryptor.BeginDecryptStream(sourceStream, targetStream, callback, state);
		}
		
		/// <summary>
		/// Waits for the pending asynchronous operation to complete.
		/// </summary>
		/// <param name="asyncResult">The reference to the pending asynchronous operation to wait for.</param>
		/// <seealso cref="BeginDecrypt(FileEncryption,string,string,AsyncCallback,object)"/>
		/// <seealso cref="BeginDecrypt(FileEncryption,Stream,Stream,AsyncCallback,object)"/>
		public static void EndDecrypt(this FileEncryption encryptor, IAsyncResult asyncResult)
		{
			// Returns nothing on success. A worker failure, including a header mismatch from a
			// wrong password, surfaces here as a CryptographicException.
			encryptor.EndDecryptOperation(asyncResult);
		}
		
		/// <summary>
		/// Starts an asynchronous operation to encrypt the file from the specified <paramref name="sourcePath" /> to another file at the specified <paramref name="targetPath" />.
		/// </summary>
		/// <param name="sourcePath">The file to encrypt.</param>
		/// <param name="targetPath">The file to encrypt into.</param>
		/// <param name="callback">An <see cref="T:System.AsyncCallback" /> to invoke when the operation completes.</param>
		/// <param name="state">A user-provided state object.</param>
		/// <returns>An <see cref="T:System.IAsyncResult" /> representing the asynchronous operation.</returns>
		public static IAsyncResult BeginEncrypt(this FileEncryption encryptor, string sourcePath, string targetPath, AsyncCallback callback, object state)
		{
			// As with BeginDecrypt, the path checks run on the caller's thread, while the target
			// file itself is created only on the worker.
			return encryptor.BeginEncryptFile(sourcePath, targetPath, callback, state);
		}
		
		/// <summary>
		/// Starts an asynchronous operation to encrypt the data from the specified <paramref name="sourceStream" /> to the specified <paramref name="targetStream" />.
		/// </summary>
		/// <param name="sourceStream">The stream to encrypt.</param>
		/// <param name="targetStream">The stream to encrypt into.</param>
		/// <param name="callback">An <see cref="T:System.AsyncCallback" /> to invoke when the operation completes.</param>
		/// <param name="state">A user-provided state object.</param>
		/// <returns>An <see cref="T:System.IAsyncResult" /> representing the asynchronous operation.</returns>
		public static IAsyncResult BeginEncrypt(this FileEncryption encryptor, Stream sourceStream, Stream targetStream, AsyncCallback callback, object state)
		{
			// The target receives the salt and header first. It is complete only once the worker
			// has disposed the crypto stream, which happens before the operation finishes.
			return encryptor.BeginEncryptStream(sourceStream, targetStream, callback, state);
		}
		
		/// <summary>
		/// Waits for the pending asynchronous operation to complete.
		/// </summary>
		/// <param name="asyncResult">The reference to the pending asynchronous operation to wait for.</param>
		/// <seealso cref="BeginEncrypt(FileEncryption,string,string,AsyncCallback,object)"/>
		/// <seealso cref="BeginEncrypt(FileEncryption,Stream,Stream,AsyncCallback,object)"/>
		public static void EndEncrypt(this FileEncryption encryptor, IAsyncResult asyncResult)
		{
			// Pairs with either BeginEncrypt overload, because EndEncryptOperation lists both
			// encrypt operations.
			encryptor.EndEncryptOperation(asyncResult);
		}

	}
}
