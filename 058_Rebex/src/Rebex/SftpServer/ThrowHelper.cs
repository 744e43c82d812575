/*
 * Throws a KeyNotFoundException whose message and detail include the key, with the NotFound
 * category.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.SftpServer {
	public static class ThrowHelper {
		[DoesNotReturn]
		public static void ThrowKeyNotFound(string key) {
			throw new KeyNotFoundException("" + key + "")
				.WithStackTrace()
				.WithDetail("" + key + "")
				.WithCategory(ErrorCategory.NotFound);
		}
	}
}
