/*
 * Builds and throws a KeyNotFoundException carrying extra handling data.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer.Utils
{
	public static class KeyErrors
	{
		/// <summary>
		/// DoesNotReturn tells nullable analysis that code after a call to this method is
		/// unreachable.
		/// </summary>
		[DoesNotReturn]
		public static void ThrowKeyNotFound(string key)
		{
			// The decorators apply from the inside out: handled first, then the user-facing
			// message, then exit code 2000.
			throw ExceptionDecorator.WithExitCode<KeyNotFoundException>(
				ExceptionDecorator.WithUserMessage<KeyNotFoundException>(
					ExceptionDecorator.AsHandled<KeyNotFoundException>(new KeyNotFoundException("Key '" + key + "' was not found.")),
					"The key '" + key + "' is not defined."),
				2000);
		}
	}
}
