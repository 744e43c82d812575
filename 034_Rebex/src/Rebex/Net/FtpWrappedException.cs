/*
 * Exception that wraps another one, copying its message and keeping it as the inner exception.
 */
using System;
using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	internal class FtpWrappedException : Exception
	{
		public FtpWrappedException(Exception ex)
			: base(ex.Message, ex)
		{
		}
	}
}
