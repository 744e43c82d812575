/*
 * Carries a native error code alongside the message; only this assembly can construct it.
 */
using System.Runtime.InteropServices;
namespace ysbfw
{
	public class SecurityProviderException : ExternalException
	{
		internal SecurityProviderException(string message, int errorCode) : base(message, errorCode)
		{
		}
	}
}
