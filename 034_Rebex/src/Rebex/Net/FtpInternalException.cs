/*
 * Exception type internal to the assembly that carries no message and no inner exception.
 */
using System;
using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	internal class FtpInternalException : Exception
	{
		public FtpInternalException()
		{
		}
	}
}
