/*
 * Sets up a connection through a proxy that answers with HTTP-style status lines and CR
 * LF-terminated headers. vpjms builds one request naming the target host and port and resolves the
 * proxy endpoint. It then alternates SendRequest and ReadResponse until a reply ends the exchange.
 * The authentication scheme depends on byqrr: a token exchange through mvfmm, a digest challenge
 * answered through qydyw, or credentials sent with the first request. The fields request,
 * authState and authenticator carry the exchange's state from one step to the next.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;

namespace przdo {
    internal class aqkqv : ozejs {
        /// <summary>
        /// IPv6 addresses are wrapped between two constant pieces before being used as the host;
        /// other endpoints are split by ozejs.trcel. Once the steps reach Done, it returns the
        /// caller's endPoint unchanged. Failures surface as exceptions thrown by the steps.
        /// </summary>
        public override EndPoint vpjms(EndPoint endPoint) {
            var ipEndPoint = endPoint as IPEndPoint;
            string host;
            int port;
            if (ipEndPoint != null && ipEndPoint.AddressFamily == AddressFamily.InterNetworkV6) {
                host = global::gp.he(24886) + ipEndPoint.Address.ToString() + global::gp.he(24880);
                port = ipEndPoint.Port;
            } else {
                ozejs.trcel(endPoint, out host, out port);
            }

            method = global::gp.he(25973);
            target = (host + global::gp.he(30712)) + port.ToString();
            targetHost = host;
            targetPort = port;
            // request holds the request line and header lines but not the final empty line. Each
            // sender appends that final line end itself, and the digest path extends request in
            // place.
            request = ((((method + global::gp.he(28972)) + target) + global::gp.he(25933)) + target) + global::gp.he(25951);
            if (!string.IsNullOrEmpty(fplle)) {
                request = request + global::gp.he(6840) + fplle + global::gp.he(29888);
            }
            // proxyEndPoint is reused for every send, including a resend after the proxy announces
            // it will close the connection.
            proxyEndPoint = bctcs(xdllk, kpwdi, vtntq.fpfpn);

            var step = Step.SendRequest;
            while (true) {
                if (step == Step.SendRequest) {
                    step = SendRequest();
                } else if (step == Step.ReadResponse) {
                    step = ReadResponse();
                } else {
                    return endPoint;
                }
            }
        }

        /// <summary>
        /// Calls kgfwi with the proxy endpoint, then sends request plus any first-round
        /// authentication header and a final line end. For the token scheme, a new authenticator is
        /// created on every call and its first token is sent. For digest nothing is added, because
        /// credentials only follow a challenge. Otherwise qpldo and ayjry are joined by a
        /// separator, Base64-encoded and added when both are non-empty.
        /// </summary>
        private Step SendRequest() {
            kgfwi(proxyEndPoint);
            xhlno(jvmqm.Debug, global::gp.he(26041), global::gp.he(6797), new object[] {targetHost, targetPort});

            string text = request;
            if (byqrr == zivcn.ozusj) {
                if (!mvfmm.cvyka(global::gp.he(32582))) {
                    throw new PlatformNotSupportedException(global::gp.he(6884));
                }
                authenticator = new mvfmm(global::gp.he(32582), plwps.Default, xdllk, itwir.None, qpldo, ayjry, tvipu);
                bool complete;
                byte[] token = authenticator.kvegs(null, out complete);
                string tokenText = Convert.ToBase64String(token, 0, token.Length);
                text = (text + global::gp.he(6867)) + tokenText + global::gp.he(29888);
                authState = AuthState.Negotiate;
            } else if (byqrr == zivcn.qjduq) {
                // On a resend after a digest challenge the state stays Sent, because request
                // already carries the digest authorization.
                if (authState == AuthState.None) {
                    authState = AuthState.Digest;
                }
            } else {
                if ((qpldo.Length > 0) && (ayjry.Length > 0)) {
                    var credentials = mmucd.GetBytes((qpldo + global::gp.he(30712)) + ayjry);
                    text = (text + global::gp.he(6710)) + Convert.ToBase64String(credentials, 0, credentials.Length) + global::gp.he(29888);
                }
                authState = AuthState.Sent;
            }
            text += global::gp.he(29888);

            byte[] data = mmucd.GetBytes(text);
            sshth(data);
            return Step.ReadResponse;
        }

        /// <summary>
        /// Reads exactly 12 bytes, looping over partial receives into buffer. A receive of 0 means
        /// the proxy closed the connection. The first 5 characters must match a fixed prefix. The
        /// 12 bytes become the start of the MemoryStream that ReadResponse extends.
        /// </summary>
        private MemoryStream ReadStatusLine() {
            int offset = 0;
            int remaining = 12;
            while (remaining != 0) {
                int received = qmgxe.Receive(buffer, offset, remaining, SocketFlags.None);
                if (received == 0) {
                    throw new vmzeg(global::gp.he(6682), vtntq.zgmez);
                }
                sjinl(jvmqm.Verbose, global::gp.he(26041), global::gp.he(28178), buffer, offset, received);
                offset += received;
                remaining -= received;
            }

            if (mmucd.GetString(buffer, 0, 12).Substring(0, 5) != global::gp.he(6754)) {
                throw new vmzeg(global::gp.he(6776), vtntq.qilvq);
            }

            var stream = new MemoryStream();
            stream.Write(buffer, 0, 12);
            return stream;
        }

        private Step ReadResponse() {
            MemoryStream response = ReadStatusLine();
            byte[] data;
            int length;
            while (true) {
                // Reading one byte per receive means nothing past the CR LF CR LF that ends the
                // header block is consumed. The stream already holds 12 bytes, so length - 4 is
                // never negative.
                int received = qmgxe.Receive(buffer, 0, 1, SocketFlags.None);
                response.Write(buffer, 0, received);
                data = response.GetBuffer();
                length = (int)response.Length;
                if (received == 0) {
                    sjinl(jvmqm.Verbose, global::gp.he(26041), global::gp.he(6727), data, 12, length - 12);
                    xhlno(jvmqm.Debug, global::gp.he(26041), global::gp.he(28817), Array.Empty<object>());
                    throw new vmzeg(global::gp.he(6776), vtntq.zgmez);
                }
                if ((data[length - 4] == 13) && (data[length - 3] == 10) && (data[length - 2] == 13) && (data[length - 1] == 10)) {
                    break;
                }
            }

            sjinl(jvmqm.Verbose, global::gp.he(26041), global::gp.he(28178), data, 12, length - 12);
            var responseText = mmucd.GetString(data, 0, length);
            var lineEnd = responseText.IndexOf(global::gp.he(29888), StringComparison.OrdinalIgnoreCase);
            // The reason text is cut from index 13 up to lineEnd, so the first line end must be at
            // or past 13.
            if (lineEnd < 13) {
                throw new vmzeg(global::gp.he(6776), vtntq.qilvq);
            }

            // Characters 9–11 hold the status code. For 4xx and 5xx replies, a body whose size (0
            // to 65536 bytes) comes from the gp.he(30554) header is read and discarded. The next
            // response read on this connection therefore starts at its status line.
            if (responseText[9] == '4' || responseText[9] == '5') {
                string contentLength = GetHeaderValue(responseText, global::gp.he(30554), false);
                if (contentLength != null) {
                    int bodyLength = -1;
                    roihn.ovskg(contentLength, out bodyLength);
                    if (bodyLength < 0 || bodyLength > 65536) {
                        throw new vmzeg(global::gp.he(6776), vtntq.tmbhp);
                    }
                    byte[] body = new byte[bodyLength];
                    while (bodyLength > 0) {
                        int received = qmgxe.Receive(body, 0, bodyLength, SocketFlags.None);
                        if (received == 0) {
                            throw new vmzeg(global::gp.he(6776), vtntq.zgmez);
                        }
                        sjinl(jvmqm.Verbose, global::gp.he(26041), global::gp.he(6727), body, 0, received);
                        bodyLength -= received;
                    }
                }
            }

            // True when the gp.he(32241) header equals a fixed value. Only the digest path uses
            // it, to resend through SendRequest instead of answering on the same connection.
            bool connectionClose = string.Equals(GetHeaderValue(responseText, global::gp.he(32241), false), global::gp.he(27301), StringComparison.OrdinalIgnoreCase);
            switch (authState) {
                // A 2xx reply ends the exchange; only one specific status continues it. The token
                // sits in the gp.he(6739) header: the package name must start within 10 characters
                // after that header name, and the token runs from 4 characters past that start to
                // the next line end. The authenticator's answer goes out with request and
                // authState becomes Sent, so the following reply must be 2xx.
                case AuthState.Negotiate: {
                    if (responseText[9] == '2') {
                        break;
                    }
                    if (responseText.Substring(9, 3) != global::gp.he(6743)) {
                        throw CreateStatusException(responseText, lineEnd);
                    }
                    var header = global::gp.he(6739);
                    var headerIndex = responseText.IndexOf(header, StringComparison.OrdinalIgnoreCase);
                    if (headerIndex < 0) {
                        throw new vmzeg(global::gp.he(6776), vtntq.tmbhp);
                    }
                    var tokenIndex = responseText.IndexOf(global::gp.he(32582), headerIndex, StringComparison.OrdinalIgnoreCase);
                    if (tokenIndex < 0 || tokenIndex > headerIndex + header.Length + 10) {
                        throw new vmzeg(global::gp.he(6776), vtntq.tmbhp);
                    }
                    var tokenEnd = responseText.IndexOf(global::gp.he(29888), tokenIndex + 5, StringComparison.OrdinalIgnoreCase);
                    if (tokenEnd < 0) {
                        throw new vmzeg(global::gp.he(6776), vtntq.tmbhp);
                    }
                    byte[] challenge = Convert.FromBase64String(responseText.Substring(tokenIndex + 4, tokenEnd - (tokenIndex + 4)));
                    bool complete;
                    byte[] token = authenticator.kvegs(challenge, out complete);
                    string tokenText = Convert.ToBase64String(token, 0, token.Length);
                    string text = request;
                    text = text + global::gp.he(6867) + tokenText + global::gp.he(29888);
                    text += global::gp.he(29888);
                    authState = AuthState.Sent;
                    sshth(mmucd.GetBytes(text));
                    return Step.ReadResponse;
                }
                // The challenge header is required and must start with a fixed prefix, and its
                // first 7 characters are dropped before qydyw parses it. The resulting
                // authorization line is appended to request permanently, so a resend through
                // SendRequest carries it too.
                case AuthState.Digest: {
                    if (responseText[9] == '2') {
                        break;
                    }
                    var challenge = GetHeaderValue(responseText, global::gp.he(7096), true);
                    if (!challenge.StartsWith(global::gp.he(29140), StringComparison.OrdinalIgnoreCase)) {
                        throw new vmzeg(global::gp.he(6776), vtntq.tmbhp);
                    }
                    var authorization = new qydyw(challenge.Substring(7), global::gp.he(26130), false).utuwb(qpldo, ayjry, method, target, global::gp.he(30305), true);
                    request = (request + global::gp.he(7051)) + authorization + global::gp.he(29888);
                    authState = AuthState.Sent;
                    if (connectionClose) {
                        xhlno(jvmqm.Debug, global::gp.he(26041), global::gp.he(7144), new object[] {proxyEndPoint.Address, proxyEndPoint.Port});
                        return Step.SendRequest;
                    }
                    sshth(mmucd.GetBytes(request + global::gp.he(29888)));
                    return Step.ReadResponse;
                }
                // With None or Sent, any status other than 2xx becomes an exception carrying the
                // proxy's status.
                default:
                    if (responseText[9] != '2') {
                        throw CreateStatusException(responseText, lineEnd);
                    }
                    break;
            }

            response.Close();
            xhlno(jvmqm.Debug, global::gp.he(26041), global::gp.he(7153), Array.Empty<object>());
            return Step.Done;
        }

        /// <summary>
        /// Finds the first case-insensitive match of name plus a fixed suffix anywhere in text. It
        /// returns the untrimmed rest up to the next line end, which may be empty. A missing header
        /// gives null, or throws when required is true; a header with no line end after it throws.
        /// </summary>
        private static string GetHeaderValue(string text, string name, bool required) {
            name = name + global::gp.he(6958);
            var start = text.IndexOf(name, StringComparison.OrdinalIgnoreCase);
            if (start < 0) {
                if (required) {
                    throw new vmzeg(global::gp.he(6776), vtntq.tmbhp);
                }
                return null;
            }
            start += name.Length;
            var end = text.IndexOf(global::gp.he(29888), start, StringComparison.OrdinalIgnoreCase);
            if (end < start) {
                throw new vmzeg(global::gp.he(6776), vtntq.tmbhp);
            }
            return text.Substring(start, end - start);
        }

        /// <summary>
        /// Builds the error from the trimmed reason text (index 13 to lineEnd) and the 3-character
        /// status. A non-numeric status gives error code 0.
        /// </summary>
        private static Exception CreateStatusException(string responseText, int lineEnd) {
            var status = responseText.Substring(9, 3);
            int code;
            try {
                code = int.Parse(status, System.Globalization.CultureInfo.InvariantCulture);
            } catch {
                code = 0;
            }
            return new vmzeg(roihn.ozcij(global::gp.he(6953), responseText.Substring(13, lineEnd - 13).Trim(), status), vtntq.tmbhp, code);
        }

        /// <summary>
        /// Only vpjms is supported; this entry point and flzes throw.
        /// </summary>
        public override EndPoint ezcib(jowgp p0) {
            throw new NotSupportedException(global::gp.he(6915));
        }

        public override EndPoint flzes() {
            throw new NotSupportedException(global::gp.he(6915));
        }

        /// <summary>
        /// None: no scheme chosen yet. Sent: credentials or the final token went out, so only 2xx
        /// is accepted. Negotiate and Digest: the next reply is a challenge to answer.
        /// </summary>
        private enum AuthState {
            None = 0,
            Sent = 1,
            Negotiate = 2,
            Digest = 3,
        }

        private enum Step {
            SendRequest = 0,
            ReadResponse = 1,
            Done = 2,
        }

        // Fields
        private string method;
        private string target;
        private string targetHost;
        private int targetPort;
        private string request;
        private AuthState authState;
        private IPEndPoint proxyEndPoint;
        private mvfmm authenticator;
        /// <summary>
        /// Large enough for the 12-byte status line and the one-byte header reads.
        /// </summary>
        private byte[] buffer = new byte[16];

        // Constructors
        public aqkqv() {
        }
    }
}
