/*
 * SSH user authentication covering public key, password, keyboard-interactive, token and SSPI
 * methods, plus a list of allowed methods and creation of a port forwarder.
 */
namespace pndmn {
    using Rebex;
    using Rebex.Net;
    using Rebex.Security.Authentication;
    using Rebex.Security.Cryptography;
    using System.Collections.Generic;
    using System;
    using System.Diagnostics.CodeAnalysis;
    internal interface ISshAuthenticator {
        pndmn.ghamn Start();
        bool IsAuthenticated();
        /// <summary>
        /// QueryPublicKey takes only the key and the user name. AuthenticatePublicKey also needs
        /// the signed data and the signature.
        /// </summary>
        pndmn.cyqgu<bool> QueryPublicKey( Rebex.Net.SshPublicKey key, string userName);
        pndmn.IPortForwarder CreatePortForwarder();
        pndmn.cyqgu<pndmn.laigo> AuthenticatePublicKey( Rebex.Net.SshPublicKey key,byte[] data,byte[] signature, string userName);
        pndmn.cyqgu<pndmn.laigo>AuthenticateKeyboardInteractive(string userName);
        pndmn.cyqgu<pndmn.laigo>AuthenticateWithToken(IntPtr token);
        pndmn.wqdbg GetMethods();
        /// <summary>
        /// The chosen mechanism comes back through the out parameter, alongside the returned
        /// SspiAuthentication.
        /// </summary>
        Rebex.Security.Authentication.SspiAuthentication CreateSspiAuthentication(System.Collections.Generic.IEnumerable<Rebex.Security.Cryptography.ObjectIdentifier> mechanisms,out Rebex.Security.Cryptography.ObjectIdentifier mechanism);
        pndmn.cyqgu<bool> AuthenticatePassword(string userName,string password);
        System.Collections.Generic.IEnumerable<string> GetAllowedMethods();
    }
}
