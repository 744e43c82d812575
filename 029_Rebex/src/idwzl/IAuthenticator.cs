/*
 * Contract for an authentication method: Authenticate runs it under a cancellation token, Cancel
 * stops it, and State reports its progress as an AuthenticationState.
 */
using CancellationToken = System.Threading.CancellationToken;
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Net;
using Task = System.Threading.Tasks.Task;

namespace idwzl
{
	internal interface IAuthenticator
	{

		AuthenticationState State { get; }

		string MethodName { get; }

		Task Authenticate(CancellationToken request);

		Task Cancel();

		ILogWriter LogWriter { get; set; }
	}
}
