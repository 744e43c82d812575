/*
 * Defines an exception type that can carry an optional message and an inner exception as its
 * cause.
 */
using System;

namespace Rebex.Mail.Internal
{
	class InternalMailException : System.Exception
	{
		public InternalMailException() { }
		public InternalMailException(string str) : base(str) { }
		public InternalMailException(string str, System.Exception exp) : base(str, exp) { }
	}
}
