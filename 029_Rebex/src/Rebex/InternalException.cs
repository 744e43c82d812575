using System;

namespace Rebex
{
	/// <summary>
	///     Exception class to distinguish internal Rebex exceptions.
	/// </summary>
	internal class InternalException : Exception
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="InternalException"/> class.
		/// </summary>
		/// <param name="msg">A <see cref="string"/> that describes the error.</param>
		public InternalException(string msg)
			: base(msg) { }
	}
}
