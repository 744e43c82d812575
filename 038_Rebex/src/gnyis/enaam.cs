/*
 * Container node that is itself a node and enumerates child nodes. It exposes nested containers,
 * fhrvx targets, resolution of a node and its workspace. Also defines a source of CSP parameters
 * plus public and private key info.
 */
using System.Collections.Generic;
using System.Net.Sockets;

namespace gnyis
{
    /// <summary>
    ///     Node representation on the underlying implementation side.
    /// </summary>
    internal interface IContainerNode : yipyf, IEnumerable<yipyf>
    {
        IEnumerable<IContainerNode> GetContainers();

        IEnumerable<fhrvx> GetTargets();

        yipyf Resolve(yipyf node);

        IWorkspace GetWorkspace();
    }
}

namespace gnyis
{
    internal interface ICspKeySource
    {
        System.Security.Cryptography.CspParameters GetCspParameters();

        Rebex.Security.Cryptography.Pkcs.PublicKeyInfo GetPublicKey();

        Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo GetPrivateKey(bool includePrivateParameters);
    }
}
