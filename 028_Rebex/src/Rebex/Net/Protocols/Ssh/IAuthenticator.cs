/*
 * Server-side authentication decisions: which services and methods a user may use, whether a
 * public key is acceptable, and sign-in by public key, by password, without a credential, or
 * through a keyboard-interactive session. The Authenticate overloads each return an
 * IAuthenticatedUser, and password changes are handled separately.
 */
using System.Net;

using Rebex.IO;
namespace Rebex.Net.Protocols.Ssh
{
    internal interface IAuthenticator
    {
        bool IsServiceAllowed(string userName, string service);
        bool IsPublicKeyAcceptable(string userName, string service, EndPoint endPoint, SshPublicKey key);
        IAuthenticatedUser Authenticate(string userName, string service, EndPoint endPoint);
        IAuthenticatedUser Authenticate(string userName, string service, EndPoint endPoint, SshPublicKey key);
        IAuthenticatedUser Authenticate(string userName, string service, EndPoint endPoint, string password);
        IKeyboardInteractiveSession StartKeyboardInteractive(string userName, string service, EndPoint endPoint);
        bool ChangePassword(string userName, EndPoint endPoint, string oldPassword, string newPassword);
        string[] GetAuthenticationMethods(string userName, string service, EndPoint endPoint);
    }
}
