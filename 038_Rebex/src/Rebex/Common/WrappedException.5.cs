/*
 * Wraps another exception as its inner exception, copying that exception's message unless a
 * separate message is supplied.
 */
using System;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
#pragma warning disable 649

namespace Rebex.Common {
	internal class WrappedException: Exception {
		/// <summary>
		/// Reads ex.Message before delegating, so a null ex throws NullReferenceException.
		/// </summary>
		public WrappedException(Exception ex): this(ex.Message, ex) {
		}
		public WrappedException(string message, Exception ex): base(message, ex) {
		}
	}
}
