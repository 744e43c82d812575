// Written from its callers (PortRange in 029, TlsStream in 035, SftpServer in 028).
using System;

namespace Rebex
{
	internal static class ExceptionUtils
	{
		public static ArgumentOutOfRangeException CreateArgumentOutOfRangeException(string paramName, object actualValue, string message)
		{
			return new ArgumentOutOfRangeException(paramName, actualValue, message);
		}
	}
}
