/*
 * Declares the contracts for SSH user authentication. A factory prepares an AuthenticationPlan for
 * a SessionContext, exposes its options and creates an IAuthenticationHandler for one user name,
 * service and remote endpoint. The handler takes public-key signatures, passwords, GSSAPI tokens
 * and keyboard-interactive input, and reports each attempt as an AuthenticationResult. Prompt
 * factories and private-key sources supply interactive answers and keys.
 */
using System.Net;
using Rebex.Security.Authentication;
using Rebex.Security.Cryptography;
using AuthenticationResult = global::Rebex.Net.Protocols.Ssh.AuthenticationResult;
using SshPrivateKey = global::Rebex.Net.SshPrivateKey;

namespace Rebex.Net.Internal;

internal interface IAuthenticationHandler
{
	Task InitializeAsync();

	bool IsAvailable();

	Task<bool> QueryPublicKeyAsync(SshPublicKey publicKey, string algorithm);

	AuthenticationState GetState();

	Task<AuthenticationResult> AuthenticateAsync(SshPublicKey publicKey, byte[] signature, byte[] signedData, string userName);

	Task<AuthenticationResult> AuthenticateAsync(string password);

	Task<AuthenticationResult> ContinueGssapiAsync(nint token);

	KeyboardInteractivePrompt GetKeyboardInteractivePrompt();

	/// <summary>
	/// Besides returning the session, this reports in selectedMechanism which of the offered
	/// mechanisms it chose, and C# requires that out value to be assigned before the method
	/// returns.
	/// </summary>
	SspiAuthentication CreateGssapiSession(IEnumerable<ObjectIdentifier> supportedMechanisms, out ObjectIdentifier selectedMechanism);

	Task<bool> ChangePasswordAsync(string oldPassword, string newPassword);

	IEnumerable<string> GetAllowedMethods();
}

internal interface IAuthenticationFactory
{
	Task<AuthenticationPlan> PrepareAsync(SessionContext session, bool force);

	AuthenticationOptions GetOptions();

	IAuthenticationHandler CreateHandler(SessionContext session, EndPoint remoteEndPoint, string userName, string service);
}

internal interface IPromptFactory
{
	Func<string, Task<bool?>> CreatePrompt(out IDictionary<string, object> state);
}

internal interface IPrivateKeySource
{
	string Name { get; }

	string GetPassword();

	SshPrivateKey LoadKey();
}
