/*
 * Processes a TLS 1.3 HelloRetryRequest on the client side by checking it against the ClientHello
 * already sent and building the ClientHello that replaces it. The single method chains Tls13Result
 * steps with SelectMany and Select, and each step gets earlier values through nested anonymous
 * objects. It reads the client's last ClientHello, the _hashServiceProvider field and the message
 * store that the rest of the partial state class also uses. The retry request is stored first and
 * the newly serialized ClientHello second, and only then is the transition result returned.
 */
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils.Functional;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates.Client
{
    /// <summary>
    /// Handles receiving server hello message.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Implements TLS 1.3 RFC defined client behavior with respect to handling server's hello message.
    /// Including Hello Retry Request compatibility.
    /// </para>
    /// </remarks>
    internal partial class ClientWaitForServerHelloState
        : HandshakeConnectionStateBase
    {
        /// <summary>
        /// Returns a transition that keeps this same state and carries the newly built ClientHello,
        /// so the next server hello is handled here again. The server's retry key share is checked
        /// against the groups in the client's supported groups extension and against the client's
        /// own key shares. The parsed cookie and that key share then go into the new ClientHello
        /// extensions.
        /// </summary>
        protected virtual Tls13Result<HandshakeTransitionResult> HandleHelloRetryRequest(ServerHelloMessage message)
        {
            // Each projection wraps the previous result in a field named a, so the a.a... path to
            // an earlier value grows by one level per step. For example, the key share step reads
            // clientHello as a.a.a.clientHello, while useSynteticClientHello reads it as
            // a.a.a.a.a.a.a.a.a.a.clientHello. Inserting, removing or reordering a step shifts
            // every such path after it. The key share and supported groups extensions are read
            // with UnsafeGetValue, so the chain relies on the stored ClientHello containing both.
            // The hash algorithm is derived from the cipher suite returned by analyzeServerMessage
            // and is passed with the first ClientHello to useSynteticClientHello. The result of
            // that call, rather than the raw first ClientHello, is what
            // createHrrClientHelloMessage builds the new message from.
            return
                checkServerHelloVersion(message).SelectMany(
                    serverHelloVersion => checkIsFirstHelloRetry(),
                    (serverHelloVersion, checkFirstHelloRetryRequestResult)
                        => new
                        {
                            serverHelloVersion,
                            checkFirstHelloRetryRequestResult
                        }).SelectMany(
                    a => StoreMessage(message),
                    (a, storeHelloRetryRequestResult)
                        => new
                        {
                            a,
                            storeHelloRetryRequestResult
                        }).SelectMany(
                    a => LastClientHelloMessage.UnsafeGetValue().ToTls13Result(),
                    (a, clientHello) =>
                        new
                        {
                            a,
                            clientHello
                        }).SelectMany(
                    a => analyzeServerMessage(message, a.clientHello),
                    (a, selectedCipherSuite) =>
                        new
                        {
                            a,
                            selectedCipherSuite
                        }).SelectMany(
                    a => parseHelloRetryKeyShare(message),
                    (a, serverKeyShareExtension) =>
                        new
                        {
                            a,
                            serverKeyShareExtension
                        }).Select(
                    a =>
                        new
                        {
                            a,
                            clientKeyShareExtension = a.a.a
                                .clientHello.GetExtension(ExtensionType.KeyShare)
                                .UnsafeGetValue()
                        }).Select(
                    a =>
                        new
                        {
                            a,
                            clientSupportedGroupsExtension = a.a.a.a
                                .clientHello.GetExtension(ExtensionType.SupportedGroups)
                                .UnsafeGetValue()
                                .AsTypedExtension<NamedGroupExtension>()
                        }).SelectMany(
                    a => checkHelloRetryKeyShare(a.a.a.serverKeyShareExtension, a.clientSupportedGroupsExtension),
                    (a, helloRetryRespectsClientSupportedGroups) =>
                        new
                        {
                            a,
                            helloRetryRespectsClientSupportedGroups
                        }).SelectMany(
                    a => checkHelloRetryKeyShareRespectsClientKeyShares(
                        a.a.a.a.serverKeyShareExtension,
                        a.a.a.clientKeyShareExtension),
                    (a, helloRetryKeyShareRespectsClientKeyShares) =>
                        new
                        {
                            a,
                            helloRetryKeyShareRespectsClientKeyShares
                        }).SelectMany(
                    a => tryParseServerCookie(message),
                    (a, serverCookie) =>
                        new
                        {
                            a,
                            serverCookie
                        }).Select(
                    a =>
                        new
                        {
                            a,
                            newClientHelloExtensions = createNewClientHelloExtensions(
                                a.a.a.a.a.a.a.a.clientHello,
                                a.serverCookie,
                                a.a.a.a.a.a.serverKeyShareExtension)
                        })
                .Select(
                    a =>
                        new
                        {
                            a,
                            selectedHashingAlgorithm = _hashServiceProvider.GetHashAlgorithmIdForCipherSuite(
                                a.a.a.a.a.a.a.a.selectedCipherSuite)
                        })
                            .SelectMany(
                    a => useSynteticClientHello(
                            a.a.a.a.a.a.a.a.a.a.clientHello,
                            a.selectedHashingAlgorithm),
                    (a, helloRetryAwareClientHello) =>
                        new
                        {
                            a,
                            helloRetryAwareClientHello
                        })
                    .SelectMany(
                    a => createHrrClientHelloMessage(
                            a.helloRetryAwareClientHello,
                            message,
                            a.a.a.a.a.a.a.a.a.a.selectedCipherSuite,
                            a.a.a.newClientHelloExtensions),
                    (a, newClientHello) => new
                    {
                        a,
                        newClientHello
                    })
                    .SelectMany(
                    a => SerializeMessage(a.newClientHello),
                    (a, serializedClientHello) => new
                    {
                        a,
                        serializedClientHello
                    }).SelectMany(
                    a => StoreMessage(a.serializedClientHello),
                    (a, storeClientHelloResult) => new HandshakeTransitionResult(
                        this, a.a.newClientHello
                    ));
        }
    }
}
