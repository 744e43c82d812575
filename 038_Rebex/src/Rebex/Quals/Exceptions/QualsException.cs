using System;

namespace Rebex.Quals.Exceptions
{
#if VOMQ
	public
#else
	internal
#endif
	class QualsException : Exception
	{
		public QualsException(string message) : base(message)
		{
		}

		public QualsException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
