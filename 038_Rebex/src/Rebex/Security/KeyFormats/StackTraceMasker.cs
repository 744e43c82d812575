/*
 * Declares an internal exception whose constructors only pass their arguments to Exception.
 */
namespace Rebex.Security.KeyFormats
{
	using System;

	internal class StackTraceMasker : Exception
	{
		public StackTraceMasker()
		{
		}

		public StackTraceMasker(string message)
			: base(message)
		{
		}
		/// <summary>
		/// The wrapped exception remains available through InnerException.
		/// </summary>
		public StackTraceMasker(string message, Exception inner)
			: base(message, inner)
		{
		}
	}

}
