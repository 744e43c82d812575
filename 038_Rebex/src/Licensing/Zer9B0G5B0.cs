/*
 * Declares two internal exception types, for an expired trial and an expired license; both pass a
 * message, and optionally a causing exception, straight to System.Exception.
 */
using System;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Linq.Expressions;
#pragma warning disable 1591

namespace Licensing
{
	#region Exceptions

	internal class TrialExpiredException : System.Exception
	{
		public TrialExpiredException(string message) : base(message) { }

		/// <summary>
		/// Keeps the causing error reachable through InnerException.
		/// </summary>
		public TrialExpiredException(string message, System.Exception inner) : base(message, inner) { }
	}

	internal class LicenseExpiredException : System.Exception
	{
		public LicenseExpiredException(string message) : base(message) { }

		public LicenseExpiredException(string message, System.Exception inner) : base(message, inner) { }
	}

	#endregion
}

#pragma warning restore 1591
