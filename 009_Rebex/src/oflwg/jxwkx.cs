/*
 * Opens a WebSocket client connection and holds the fixed strings and close-code rules it uses.
 * mocmj sends the HTTP upgrade GET, follows up to 50 redirects and races each response against
 * cancellation. It then checks the final response in ValidateHandshakeResponse and wraps the
 * connection's stream in a qscmm. The other helpers check close status codes, parse ws/wss URIs
 * and build close-frame payloads.
 */
using System;
using Rebex.Net;
using Rebex;
using Rebex.Security.Cryptography;

namespace oflwg
{
    internal class jxwkx
    {
        public const string ldzvv = "13";
        public const string deedg = "ws";
        public const string avmvd = "wss";
        public const string sownw = "Connection";
        public const string vscki = "Upgrade";
        public const string eirkb = "Upgrade";
        public const string ewedt = "WebSocket";
        public const string lchms = "Sec-WebSocket-Key";
        public const string zyolk = "Sec-WebSocket-Version";
        public const string hiwkz = "Sec-WebSocket-Accept";
        public const string ostba = "Sec-WebSocket-Protocol";
        /// <summary>
        /// The fixed GUID that the WebSocket handshake appends to the client key before SHA-1
        /// hashing to form the Sec-WebSocket-Accept value.
        /// </summary>
        public const string juwls = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
        public const int makwo = 32768;
        public const int nodmb = 32768;

        public static async mpwlu<qscmm> mocmj(Uri uri, pjacv logger, ISocketFactory socketFactory, WebSocketClientOptions options, TlsParameters tlsParameters, dggme cancellationToken)
        {
            // The key is the Base64 form of 16 random GUID bytes. The expected accept value is
            // computed once, because the same key is sent on every redirect hop.
            byte[] array = Guid.NewGuid().ToByteArray();
            string key = System.Convert.ToBase64String(array);
            string expectedAccept = System.Convert.ToBase64String(HashingAlgorithm.ComputeHash(HashingAlgorithmId.SHA1, EncodingTools.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            socketFactory = cgjtj.bfyml(socketFactory, logger);
            ghabc connection = null;
            ldyga response = null;
            int maxRedirects = 50;
            Uri currentUri = uri;
            int redirectCount = 0;
            // Cloned so that setting CommonName on a redirect never changes the caller's
            // TlsParameters object.
            TlsParameters currentTls = tlsParameters.Clone();
            for (redirectCount = 0; redirectCount < maxRedirects; redirectCount++)
            {
                ntbae headers = options.ushml();
                headers["Connection"] = "Upgrade";
                headers["Upgrade"] = "WebSocket";
                headers["Sec-WebSocket-Key"] = key;
                headers["Sec-WebSocket-Version"] = "13";
                // A new connection is built for each hop. TLS is used only when the current scheme
                // is "wss".
                connection = new ghabc(currentUri.Host, lpegz.kbivi(currentUri), currentUri.Scheme == "wss", socketFactory);
                connection.sphyv(logger);
                connection.xnrpw = true;
                connection.rnevp = currentTls;
                options.rzzxv(connection);
                connection.zmgrj("GET", currentUri.PathAndQuery, headers);
                xaraq<ldyga> canceled = new xaraq<ldyga>();
                // On cancellation the extra task completes with null. A null response below
                // therefore means canceled, not a server reply.
                efqca registration = cancellationToken.npseu(() => canceled.ugxnb(null));
                try
                {
                    mpwlu<ldyga>[] tasks = new mpwlu<ldyga>[2];
                    tasks[0] = walej.mbfda<ldyga>(() => connection.kjfkl());
                    tasks[1] = canceled.einhx;
                    // Both tasks are passed to walej.aujgd and the returned task is awaited before
                    // its result is read.
                    mpwlu<ldyga> finished = await rlkan.dlgsz<mpwlu<ldyga>>(walej.aujgd<ldyga>(tasks), false);
                    try
                    {
                        // Any failure while reading the response disposes the connection and is
                        // rethrown as a Faulted WebSocketException with the original as inner
                        // exception.
                        response = await rlkan.dlgsz<ldyga>(finished, false);
                    }
                    catch (Exception ex)
                    {
                        connection.Dispose();
                        throw new WebSocketException(WebSocketError.Faulted, "An error occurred while opening the WebSocket.", ex);
                    }
                    if (response == null)
                    {
                        connection.Dispose();
                        throw new zuumb("WebSocket connect operation has been canceled.");
                    }
                }
                finally
                {
                    // The registration is released on every pass, so cancellation callbacks do not
                    // build up across redirect hops.
                    registration.Dispose();
                }

                // Only a response classed as abzvp.gxuwr is treated as a redirect. Any other
                // response ends the loop and is validated below.
                if (response.xwdki != abzvp.gxuwr)
                {
                    break;
                }
                string location = response.wxjsu["Location"];
                if (string.IsNullOrEmpty(location))
                {
                    break;
                }
                location = location.Trim();
                int schemeEnd = location.IndexOf("://");
                Uri redirectUri;
                bool parsed;
                if (schemeEnd >= 0)
                {
                    string scheme = location.Substring(0, schemeEnd);
                    string newScheme;
                    switch (scheme)
                    {
                        case "ws":
                        case "http":
                            newScheme = "ws";
                            break;
                        case "wss":
                        case "https":
                            newScheme = "wss";
                            break;
                        default:
                            throw new WebSocketException(WebSocketError.UnsupportedProtocol, "Redirect location leads to a non web socket protocol.");
                    }
                    location = newScheme + location.Substring(schemeEnd);
                    parsed = lpegz.efpek(location, UriKind.Absolute, out redirectUri);
                }
                else
                {
                    // A Location without "://" is resolved against the current URI.
                    parsed = lpegz.jcuzk(currentUri, location, out redirectUri);
                }
                if (!parsed)
                {
                    connection.skixm(response);
                    response.nkylj();
                    throw new WebSocketException(WebSocketError.Faulted, "An error occurred while opening the WebSocket. Redirect location cannot be parsed.");
                }
                currentUri = redirectUri;
                // Cloned again so the TLS object already assigned to the previous connection is
                // not changed. CommonName then follows the new host.
                currentTls = currentTls.Clone();
                currentTls.CommonName = redirectUri.Host;
                // The redirect response is handed back to the connection, and the connection is
                // disposed, before the next hop opens a new one.
                connection.skixm(response);
                connection.Dispose();
            }

            // A break always leaves redirectCount below 50. It reaches 50 only when all 50 passes
            // ended in a redirect that was followed.
            if (redirectCount == maxRedirects)
            {
                response.nkylj();
                throw new WebSocketException(WebSocketError.Faulted, gqkfj.xoovs("An error occurred while opening the WebSocket. Final redirect location cannot be obtained in {0} hops.", new object[] { maxRedirects }));
            }
            try
            {
                // Validation runs once, on the final non-redirect response. On failure the
                // connection is disposed and the exception propagates unchanged.
                ValidateHandshakeResponse(response, expectedAccept);
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            // The subprotocol the server picked is passed to the options. The connection's stream
            // then becomes the WebSocket transport.
            string protocol = response.wxjsu["Sec-WebSocket-Protocol"];
            options.islfp(protocol);
            knrlx stream = connection.ovjga();
            logger.wjsds(LogLevel.Info, "WebSocket", "Upgraded to WebSocket protocol.");
            return new qscmm(stream, protocol, currentUri, logger);
        }

        private static void ValidateHandshakeResponse(ldyga response, string expectedAccept)
        {
            // A response classed as abzvp.kip fails first, and its bkexj text goes into the
            // message.
            if (response.xwdki == abzvp.kip)
            {
                throw new WebSocketException(WebSocketError.Faulted, "Unable to open WebSocket (\'" + response.bkexj + "\').");
            }
            // Only status 101 passes. A 200 gets its own message, because it means a plain HTTP
            // response came back at that URI.
            if (response.npzfp != System.Net.HttpStatusCode.SwitchingProtocols)
            {
                if (response.npzfp == System.Net.HttpStatusCode.OK)
                {
                    throw new WebSocketException(WebSocketError.HeaderError, "The server does not support the Websocket protocol at the specified URI.");
                }
                throw new WebSocketException(WebSocketError.HeaderError, "The server returned status code \'" + ((int)response.npzfp).ToString() + "\' instead of \'101\'.");
            }
            else if (!string.Equals(response.wxjsu["Connection"], "Upgrade", StringComparison.OrdinalIgnoreCase) || !string.Equals(response.wxjsu["Upgrade"], "WebSocket", StringComparison.OrdinalIgnoreCase) || !string.Equals(response.wxjsu["Sec-WebSocket-Accept"], expectedAccept))
            {
                throw new WebSocketException(WebSocketError.HeaderError, "The server did not accept the upgrade request.");
            }
        }

        /// <summary>
        /// Accepts close codes 1000, 1002, 1003, 1005 and 1007 to 1010, plus 3000 to 4999, and
        /// throws for anything else. For example, 1001 and 1011 are rejected here.
        /// </summary>
        public static void hzipw(int closeStatus)
        {
            if (closeStatus != 1000 && closeStatus != 1002 && closeStatus != 1003 && closeStatus != 1005 && closeStatus != 1007 && closeStatus != 1008 && closeStatus != 1009 && closeStatus != 1010 && (closeStatus < 3000 || closeStatus >= 5000))
            {
                throw ekfsl.ipcna("closeStatus", closeStatus, "The specified close status is not allowed.");
            }
        }

        /// <summary>
        /// Unlike hzipw, this accepts 1001 and 1011 but not 1005. For example, 1011 returns true,
        /// while 1004 and 5000 return false.
        /// </summary>
        public static bool zlyib(int closeStatus)
        {
            return closeStatus == 1000 || closeStatus == 1001 || closeStatus == 1002 || closeStatus == 1003 || closeStatus == 1007 || closeStatus == 1008 || closeStatus == 1009 || closeStatus == 1010 || closeStatus == 1011 || (closeStatus >= 3000 && closeStatus < 5000);
        }

        public static Uri hhzsn(string uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException("uri");
            }
            if (!uri.StartsWith("wss://", StringComparison.OrdinalIgnoreCase) && !uri.StartsWith("ws://", StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("WebSocket URI must start with \'ws://\' or \'wss://\' scheme.", "uri");
            }
            Uri result;
            if (!lpegz.efpek(uri, UriKind.Absolute, out result))
            {
                throw new ArgumentException("Invalid URI.", "uri");
            }
            return result;
        }

        public static prwqq<byte> lztpd(ushort closeStatus, string description)
        {
            nmokn writer = new nmokn();
            // Status 1005 produces an empty payload, and any description is dropped.
            if (closeStatus != 1005)
            {
                writer.vixvz(closeStatus);
                if (!string.IsNullOrEmpty(description))
                {
                    byte[] bytes = EncodingTools.UTF8.GetBytes(description);
                    // The 123-byte cap applies to the UTF-8 bytes, not to the character count.
                    // Together with the two-byte status code it keeps the close payload within 125
                    // bytes.
                    if (bytes.Length > 123)
                    {
                        throw new mclct(WebSocketCloseStatus.ProtocolError, "Description is too long.");
                    }
                    writer.dxjyk(bytes);
                }
            }
            // The segment covers only the ivifc bytes the writer actually filled, starting at
            // offset 0.
            return new prwqq<byte>(writer.sdpoa(), 0, writer.ivifc);
        }
    }
}
