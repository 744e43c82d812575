/*
 * Collects static helpers for socket connections. NetworkHelper maps Winsock error codes to
 * messages and categories, derives local host names, parses literal IP endpoints and resolves
 * names through Dns. NetworkExtensions builds on it to resolve address lists, classify timeouts
 * and set up a secured connection. Name resolution passes through ToAsciiHost before Dns and
 * FixLoopback after it, in both the synchronous and the Begin/End paths. ResolveAddresses tries
 * ParseEndPoint first and only queries DNS when the text is not a literal address. ConnectSecure
 * prefers a stream produced by the settings callback in WrapSecureStream and otherwise builds its
 * own xtdmi socket.
 */
namespace lcfzw
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Security;
    using System.IO;
    using System.Globalization;

    /// <summary>
    /// Provides helper methods for socket errors, host names and IP addresses.
    /// </summary>
    internal static class NetworkHelper
    {
        // List of commonly used error codes from native Winsock API
        public const int OperationAborted = 995;
        /// <summary>
        /// These constants are compared with the int produced by GetErrorCode and also serve as
        /// case labels in IsDisconnected, GetErrorMessage and IsTimeout.
        /// </summary>
        public const int Interrupted = 10004;
        public const int WouldBlock = 10035;
        public const int NotSocket = 10038;
        public const int ConnectionAborted = 10053;
        public const int ConnectionReset = 10054;
        public const int Shutdown = 10058;
        public const int TimedOut = 10060;

        /// <summary>
        /// Converts a <see cref="SocketException"/> to error code.
        /// </summary>
        public static int GetErrorCode(this SocketException exception)
        {
            // SocketError enum members carry the numeric Winsock codes, so the cast yields values
            // such as 10060 for a timed-out socket.
            return (int)exception.SocketErrorCode;
        }

        /// <summary>
        /// Returns <c>true</c> if given <see cref="SocketException"/> means that the network or connection was lost.
        /// </summary>
        public static bool IsDisconnected(this SocketException exception)
        {
            int errorCode = GetErrorCode(exception);

            // Only five codes count as a lost connection: the three literal ones plus
            // ConnectionAborted and ConnectionReset. Every other code, including TimedOut, returns
            // false.
            switch (errorCode)
            {
                case 10050:
                case 10051:
                case 10052:
                case ConnectionAborted:
                case ConnectionReset:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns a human-readable description for a <see cref="SocketException"/>.
        /// </summary>
        public static string GetErrorMessage(this SocketException exception)
        {
            return GetErrorMessage(GetErrorCode(exception));
        }

        /// <summary>
        /// Returns a human-readable description for a Winsock error code (e.g. <c>10061</c>).
        /// </summary>
        public static string GetErrorMessage(int errorCode)
        {
            // Passing null means an unknown code always gets the generic formatted text from the
            // default branch.
            return GetErrorMessage(errorCode, null);
        }

        /// <summary>
        /// Returns a human-readable description for a Winsock error code (e.g. <c>10061</c>).
        /// </summary>
        /// <remarks>
        /// All error codes can be found here:
        /// http://msdn.microsoft.com/en-US/library/ms740668.aspx
        /// </remarks>
        public static string GetErrorMessage(int errorCode, string current)
        {
            switch (errorCode)
            {
                default:
                    // The caller's current text is used only for codes without a built-in message.
                    // For a listed code such as 10061 the built-in text wins even if current is
                    // set. When current is null, the code number is formatted into a generic
                    // message.
                    return current ?? peqfc.czzfh(fb.fq(979), errorCode);

                case OperationAborted:
                    return fb.fq(4082);
                case 10013:
                    return fb.fq(4063);
                case 10040:
                    return fb.fq(3170);
                case 10050:
                    return fb.fq(3188);
                case 10051:
                    return fb.fq(3109);
                case 10052:
                    return fb.fq(3297);
                case ConnectionAborted:
                    return fb.fq(3218);
                case ConnectionReset:
                    return fb.fq(3403);
                case 10057:
                    return fb.fq(3336);
                case TimedOut:
                    return fb.fq(3550);
                case 10061:
                    return fb.fq(537);
                case 10064:
                    return fb.fq(725);
                case 10065:
                    return fb.fq(660);
                case 10109:
                    return fb.fq(863);

                // errors from netdb.h
                case 11001:
                    return fb.fq(816);
                case 11004:
                    return fb.fq(793);
            }
        }

        public static string GetBracketedHost(this Uri uri)
        {
            if (uri.HostNameType == UriHostNameType.IPv6)
            {
                // Only IPv6 hosts are re-parsed. The address's string form is placed between the
                // two strings, and every other host type is returned as Uri.Host unchanged.
                return fb.fq(957) + IPAddress.Parse(uri.Host) + fb.fq(959);
            }
            return uri.Host;
        }

        public static string GetHostName()
        {
            return Dns.GetHostName();
        }

        public static string GetFullHostName()
        {
            string localHostName;
            try
            {
                localHostName = Dns.GetHostName();

                // An empty name returns this fixed string directly, skipping the domain suffix and
                // the lowercasing below. FixLoopback compares against the same string.
                if (string.IsNullOrEmpty(localHostName))
                {
                    return fb.fq(945);
                }

                // our host name may not include a domain name, try to append it
                PlatformID OperatingSystemPlatformType = Environment.OSVersion.Platform;
                // The domain suffix is only added on Windows NT platforms. Elsewhere the plain
                // host name is kept.
                if (OperatingSystemPlatformType == PlatformID.Win32NT)
                {
                    IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
                    if (ipGlobalProperties != null)
                    {
                        string ipGlobalPropsDomainName = ipGlobalProperties.DomainName;
                        if (!string.IsNullOrEmpty(ipGlobalPropsDomainName))
                        {
                            // The suffix is skipped when the name already contains the domain. For
                            // host pc1 and domain corp.example, the result is pc1, then the
                            // separator string, then corp.example.
                            if (!localHostName.Contains(ipGlobalPropsDomainName))
                            {
                                localHostName = localHostName + fb.fq(907) + ipGlobalPropsDomainName;
                            }
                        }
                    }
                }
            }
            catch (SecurityException)
            {
                // ASP.NET medium-trust level restrictions prohibits to read the network properties
                localHostName = Environment.MachineName;
            }
            // Invariant-culture lowercasing keeps the result independent of the current culture's
            // casing rules.
            return localHostName.ToLower(CultureInfo.InvariantCulture);
        }

        public static string DecodeErrorTicket(string encoded, out string message)
        {
            // decode
            string text;
            try
            {
                // Invalid Base64 or any decoding failure sets a fixed message and returns null
                // instead of throwing.
                byte[] b64 = Convert.FromBase64String(encoded);
                text = Encoding.UTF8.GetString(b64, 0, b64.Length);
            }
            catch
            {
                message = fb.fq(909);
                return null;
            }

            // get error from JSON
            int error = 0;
            // The text is not parsed as JSON. Braces, quotes and tabs become spaces and one
            // further string is removed, so the key can then be found by a plain substring search.
            string json = text.Replace('{', ' ').Replace('}', ' ').Replace('"', ' ').Replace('\t', ' ').Replace(fb.fq(4344), "");
            string key = fb.fq(917);
            int index = json.IndexOf(key);
            if (index >= 0)
            {
                index += key.Length;
                // The value runs from the end of the key up to the next comma, or to the end of
                // the text when no comma follows.
                int end = json.IndexOf(',', index);
                if (end < 0)
                {
                    end = json.Length;
                }
                key = json.Substring(index, end - index);
                // When the value cannot be converted, the code falls back to 0, the same as when
                // the key is absent.
                if (!peqfc.uuasy(key, out error))
                {
                    error = 0;
                }
            }

            // Codes 0, 400 and 401 get fixed messages. Any other code, such as 403, is placed
            // between two fixed strings. The decoded text is returned in every case once the
            // Base64 step succeeds.
            switch (error)
            {
                case 0:
                    message = fb.fq(109);
                    break;
                case 400:
                    message = fb.fq(74);
                    break;
                case 401:
                    message = fb.fq(37);
                    break;
                default:
                    message = fb.fq(14) + error.ToString() + fb.fq(238);
                    break;
            }
            return text;
        }

        /// <summary>
        /// Converts host name to ASCII if it contains non-ASCII characters.
        /// </summary>
        public static string ToAsciiHost(string host)
        {
            // The host must not be null. A single character above 128 sends the whole host through
            // IdnMapping.GetAscii, which yields its ASCII-compatible (Punycode) form. Pure ASCII
            // names are returned as they are.
            for (int i = 0; i < host.Length; i++)
            {
                if (host[i] > 128)
                {
                    IdnMapping mapping = new IdnMapping();
                    return mapping.GetAscii(host);
                }
            }
            return host;
        }


        public static IPHostEntry GetHostEntry(string hostOrIpStr)
        {
            // The ASCII form is used both for the DNS query and for the loopback comparison that
            // follows.
            hostOrIpStr = ToAsciiHost(hostOrIpStr);
            IPHostEntry result = Dns.GetHostEntry(hostOrIpStr);

            // try to always return loopbacks
            result = FixLoopback(result, hostOrIpStr);
            return result;
        }

        public static IAsyncResult BeginGetHostEntry(string host, AsyncCallback callback)
        {
            host = ToAsciiHost(host);
            // The converted host is passed as the async state. EndGetHostEntry casts AsyncState
            // back to string, so it only works with results started here.
            return Dns.BeginGetHostEntry(host, callback, host);
        }

        /// <summary>
        /// Callback that completes an asynchronous host entry resolution.
        /// </summary>
        public static Func<IAsyncResult, IPHostEntry> EndGetHostEntryCallback = EndGetHostEntry;

        public static IPHostEntry EndGetHostEntry(IAsyncResult ar)
        {
            IPHostEntry result = Dns.EndGetHostEntry(ar);
            // This is the converted host stored by BeginGetHostEntry, so the loopback check sees
            // the same string as the synchronous path.
            string hostOrIp = (string)ar.AsyncState;

            result = FixLoopback(result, hostOrIp);
            return result;
        }

        private static IPHostEntry FixLoopback(IPHostEntry result, string hostOrIp)
        {
            // The substitution applies only to this exact host string, and only while flvfj.tryxb
            // is true. Otherwise the DNS result is returned untouched.
            if (hostOrIp == fb.fq(945) && flvfj.tryxb)
            {
                bool hasIPv4 = false;
                bool hasIPv6 = false;
                IPHostEntry newResult = new IPHostEntry();
                List<IPAddress> addresses = new List<IPAddress>();

                for (int i = 0; i < result.AddressList.Length; i++)
                {
                    switch (result.AddressList[i].AddressFamily)
                    {
                        case AddressFamily.InterNetworkV6:
                            if (!hasIPv6)
                            {
                                addresses.Add(IPAddress.IPv6Loopback);
                                hasIPv6 = true;
                            }
                            break;
                        case AddressFamily.InterNetwork:
                            if (!hasIPv4)
                            {
                                addresses.Add(IPAddress.Loopback);
                                hasIPv4 = true;
                            }
                            break;
                    }
                }

                newResult.AddressList = addresses.ToArray();
                newResult.Aliases = new string[0];
                // The returned entry is newly built: it has no aliases, and the local machine name
                // replaces the resolved host name.
                newResult.HostName = Environment.MachineName;
                return newResult;
            }
            return result;
        }

        /// <summary>
        /// Parses an IPv4 or IPv6 address into an endpoint. Returns null if the value is not an IP address.
        /// </summary>
        public static IPEndPoint ParseEndPoint(string hostOrIpAndPort, int defaultPort)
        {
            if (hostOrIpAndPort == null)
                throw new ArgumentNullException(fb.fq(8138));

            // Text without the searched marker takes the IPv4 branch. Text with it is handed to
            // IPAddress.TryParse and must come out as IPv6.
            int colonIndex = hostOrIpAndPort.IndexOf(fb.fq(5644));
            if (colonIndex < 0)
            {
                // IPv4
                Regex regex = new Regex(fb.fq(227));
                Match m = regex.Match(hostOrIpAndPort);
                // The pattern must produce exactly four captured groups besides the whole match,
                // and each group must be at most 255.
                if (!m.Success || m.Groups.Count != 5)
                    return null;

                uint num = 0;
                for (int i = 0; i < 4; i++)
                {
                    uint tmp = uint.Parse(m.Groups[i + 1].Value);
                    if (tmp > 255)
                        return null;
                    // The first group goes into the lowest byte. Groups 192, 168, 1 and 10 give
                    // 0x0A01A8C0, which the IPEndPoint(long) constructor reads as 192.168.1.10.
                    num |= tmp << (i * 8);
                }
                return new IPEndPoint(num, defaultPort);
            }

            // IPv6
            IPAddress ipAddress;
            bool ok = IPAddress.TryParse(hostOrIpAndPort, out ipAddress);
            if (ok)
            {
                // A string that parses but is not IPv6 is rejected, so this branch never returns
                // an IPv4 endpoint.
                if (ipAddress.AddressFamily != AddressFamily.InterNetworkV6)
                    return null;
                return new IPEndPoint(ipAddress, defaultPort);
            }

            return null;
        }

        /// <summary>
        /// Returns first IPv4 address or else first IPv6 address from a <see cref="IPHostEntry"/>.
        /// </summary>
        public static IPEndPoint GetEndPoint(IPHostEntry host, int port)
        {
            if (host.AddressList == null)
                throw new InvalidOperationException(fb.fq(160));

            // The list is scanned twice so that any IPv4 address wins over an earlier IPv6 one. An
            // empty list, or one with only other families, throws the same exception as a null
            // list.
            for (int i = 0; i < host.AddressList.Length; i++)
            {
                IPAddress addr = host.AddressList[i];
                if (addr.AddressFamily == AddressFamily.InterNetwork)
                    return new IPEndPoint(addr, port);
            }

            for (int i = 0; i < host.AddressList.Length; i++)
            {
                IPAddress addr = host.AddressList[i];
                if (addr.AddressFamily == AddressFamily.InterNetworkV6)
                    return new IPEndPoint(addr, port);
            }

            throw new InvalidOperationException(fb.fq(160));
        }

        /// <summary>
        /// Checks if given value is a valid host name or IP address.
        /// </summary>
        public static bool IsValidHostOrAddress(string value)
        {
            if (value == null)
                throw new ArgumentNullException(fb.fq(8138));

            if (value.Length == 0)
                return false;

            // isDots stays true only while the text holds digits and dots. isV6 stays true only
            // while every character is also valid in IPv6 text, meaning digits, dots and hex
            // letters a–f.
            bool isDots = true;
            bool isV6 = true;

            for (int i = 0; i < value.Length; i++)
            {
                int c = value[i];

                if (c >= 0x30 && c <= 0x39) // digit
                    continue;

                if (c == 0x2E)
                    continue;

                if ((c >= 0x61 && c <= 0x66) ||
                    (c >= 0x41 && c <= 0x46))
                {
                    isDots = false;
                    continue;
                }

                // Other letters, non-ASCII characters, hyphen and underscore mark a host name, so
                // neither address form is possible from here on.
                if ((c >= 0x67 && c <= 0x7A) ||
                    (c >= 0x47 && c <= 0x5A) ||
                    (c > 0x80) ||
                    (c == 0x2D || c == 0x5F))
                {
                    isDots = false;
                    isV6 = false;
                    continue;
                }

                // A colon, percent sign or square bracket means the value can only be an IPv6
                // address. It is accepted only if no host-name character came before it and
                // ParseEndPoint accepts it.
                if (c == 0x3A || c == 0x25 || c == 0x5B || c == 0x5D)
                {
                    if (!isV6)
                        return false;
                    return ParseEndPoint(value, 0) != null;
                }

                return false;
            }

            if (isDots)
                return ParseEndPoint(value, 0) != null;
            return true;
        }

        /// <summary>
        /// Gets the port of given URI or the default port for its scheme.
        /// </summary>
        public static int GetPort(Uri uri)
        {
            int i = uri.Port;
            // Uri.Port is -1 when the URI has neither an explicit port nor a known default.
            if (i > 0)
                return i;

            string scheme = uri.Scheme;
            if (scheme == fb.fq(145) || scheme == fb.fq(148))
                return 80;
            if (scheme == fb.fq(7190) || scheme == fb.fq(361))
                return 443;
            // Schemes not matched above return the original value, which is zero or negative.
            return i;
        }

        public static bool TryCreateUri(string uriString, UriKind uriKind, out Uri result)
        {
            return Uri.TryCreate(uriString, uriKind, out result);
        }

        public static bool TryCreateUri(Uri baseUri, string relativeUri, out Uri result)
        {
            return Uri.TryCreate(baseUri, relativeUri, out result);
        }
    }

    /// <summary>
    /// Provides extension methods for sockets and endpoints.
    /// </summary>
    internal static class NetworkExtensions
    {
        /// <summary>
        /// A null wrapper yields a new iynhc holding the socket. A wrapper of any other type is
        /// returned unchanged and the socket is not stored. For an iynhc, the socket is set on the
        /// object returned by dnwfi, not necessarily on the one passed in.
        /// </summary>
        public static pkotb SetSocket(pkotb abstractWrapper, oonex socket)
        {
            if (abstractWrapper == null)
            {
                iynhc networkingTcpSocket = new iynhc();
                networkingTcpSocket.agfug = socket;
                return networkingTcpSocket;
            }

            iynhc wrapper = abstractWrapper as iynhc;
            if (wrapper == null)
                return abstractWrapper;

            wrapper = wrapper.dnwfi();
            wrapper.agfug = socket;
            return wrapper;
        }

        public static bbiuu GetState(qmyfy socket)
        {
            // luzsq sockets report their own state. Any other socket is mapped from Connected
            // alone to one of two values.
            luzsq stateful = socket as luzsq;
            if (stateful != null)
            {
                return stateful.gtodf();
            }
            if (!socket.Connected)
                return bbiuu.qlxqf;
            return bbiuu.vikkm;
        }

        public static IPAddress GetAddress(System.Net.EndPoint endPoint)
        {
            // Returns null for a null endpoint and for any endpoint that is not an IPEndPoint,
            // such as a DnsEndPoint.
            return (endPoint as IPEndPoint)?.Address;
        }

        /// <summary>
        /// Returns all IPv4 addresses from given host followed by all its IPv6 addresses.
        /// </summary>
        private static IList<IPAddress> GetIPAddresses(IPHostEntry host)
        {
            List<IPAddress> result = new List<IPAddress>();
            for (int i = 0; i < host.AddressList.Length; i++)
            {
                IPAddress endpoint = host.AddressList[i];
                if (endpoint.AddressFamily == AddressFamily.InterNetwork)
                    result.Add(endpoint);
            }

            for (int i = 0; i < host.AddressList.Length; i++)
            {
                IPAddress endpoint = host.AddressList[i];
                if (endpoint.AddressFamily == AddressFamily.InterNetworkV6)
                    result.Add(endpoint);
            }

            return result;
        }

        /// <summary>
        /// Returns IP addresses of given host name or IP address.
        /// </summary>
        public static IList<IPAddress> ResolveAddresses(string hostName, int port)
        {
            // The port only serves to build the endpoint and is discarded. A null host name throws
            // ArgumentNullException here, outside the try block, so it is not wrapped.
            IPEndPoint addr = NetworkHelper.ParseEndPoint(hostName, port);
            if (addr != null)
            {
                // this is a fast way for IP address resolution, no lookups are necessary
                return new IPAddress[] { addr.Address };
            }

            try
            {
                IList<IPAddress> addressList = GetIPAddresses(NetworkHelper.GetHostEntry(hostName));
                // A lookup that returns no IPv4 or IPv6 address is turned into a SocketException.
                // The catch below then wraps it like any other failure.
                if (addressList.Count == 0)
                    throw new SocketException(11001);
                return addressList;
            }
            catch (Exception err)
            {
                // Every failure in resolution or filtering is rethrown as vztby with the original
                // message appended and the original exception kept as the inner exception.
                throw new vztby(fb.fq(365) + err.Message, hrhut.zjeto, err);
            }
        }

        public static string GetHost(System.Net.EndPoint endPoint)
        {
            // Returns the address text for IP endpoints, the host name for DnsEndPoint, and null
            // for any other endpoint or null.
            switch (endPoint)
            {
                case IPEndPoint endPointIp:
                    return endPointIp.Address?.ToString();
                case System.Net.DnsEndPoint endPointDns:
                    return endPointDns.Host;
            }
            return null;
        }

        /// <summary>
        /// Returns true if given exception indicates a timeout.
        /// It checks for <c>System.TimeoutException</c>, timed out networking exceptions and <c>SocketExceptions</c> with socket error 10060.
        /// </summary>
        public static bool IsTimeout(Exception e)
        {
            // The whole InnerException chain is searched. A TimeoutException wrapped two levels
            // deep still returns true.
            while (e != null)
            {
                switch (e)
                {
                    case TimeoutException _:
                        return true;
                    case hhzon xe:
                        if (xe.etsfw == nwdxj.ygkhl)
                            return true;
                        break;
                    case SocketException se:
                        if (NetworkHelper.GetErrorCode(se) == NetworkHelper.TimedOut)
                            return true;
                        break;
                }
                e = e.InnerException;
            }
            return false;
        }

        public static qmyfy ConnectSecure(oonms owner, uiwhp settings, int timeout, qmyfy socket, jwaaj parameters)
        {
            // The parameters are logged before either secure path is tried.
            owner.ukazc(qcnxp.Debug, fb.fq(7266), fb.fq(331), new object[] { parameters.hdaqs() });

            // When the settings carry a stream callback, its wrapped socket is returned and the
            // built-in xtdmi path below is never used.
            qmyfy securedSocket = WrapSecureStream(owner, settings, socket, parameters);
            if (securedSocket != null)
                return securedSocket;

            // The value is discarded, so this line affects behavior only through side effects of
            // reading the member, such as type initialization.
            _ = uisyn.vrgwh;
            xtdmi tlsSocket = xtdmi.yoyss(socket, settings.xvszf);
            // Parameters, Timeout and ocged are assigned before kuhjv runs, so that call sees
            // them.
            tlsSocket.wgtwm = parameters;
            tlsSocket.Timeout = timeout;
            tlsSocket.ocged = owner.lzumb;

            try
            {
                tlsSocket.kuhjv();
            }
            catch
            {
                // On any failure the new socket is closed before the original exception is
                // rethrown with its stack intact. A failed attempt therefore never leaves the
                // xtdmi object open.
                tlsSocket.Close();
                throw;
            }

            owner.ukazc(qcnxp.Debug, fb.fq(7266), fb.fq(342), new object[] { aecmi.xwjbb(tlsSocket.nmkpe.mbanh) });
            return tlsSocket;
        }

        /// <summary>
        /// Wraps the socket in a secure stream created by the configured callback.
        /// Returns null if no callback is set.
        /// </summary>
        public static qmyfy WrapSecureStream(object owner, uiwhp settings, qmyfy socket, jwaaj parameters)
        {
            // A null callback returns null, which is ConnectSecure's cue to use its own
            // implementation.
            Func<object, jwaaj, Stream, Stream> fmapDataToSecure = settings.esama;
            if (fmapDataToSecure == null)
                return null;

            // The callback needs the underlying Socket, so only yuwbt sockets are accepted. One
            // whose inner holder reports umppw is rejected with the same message.
            yuwbt clientEndpoint = socket as yuwbt;
            if (clientEndpoint == null)
            {
                throw new InvalidOperationException(fb.fq(306));
            }

            ubcwc<Socket> innerSocket = clientEndpoint.uanrk;
            if (innerSocket.umppw)
            {
                throw new InvalidOperationException(fb.fq(306));
            }

            // ownsSocket is true, so disposing the stream also closes the socket. Both read and
            // write timeouts copy the wrapper's Timeout.
            NetworkStream networkStream = new NetworkStream(clientEndpoint.uanrk.rcfkh(), true) { ReadTimeout = socket.Timeout, WriteTimeout = socket.Timeout };
            Stream secureStream = fmapDataToSecure(owner, parameters, networkStream);
            if (secureStream == null)
            {
                // A callback that returns null is treated as a configuration error rather than a
                // fallback.
                throw new InvalidOperationException(fb.fq(278));
            }
            // The endpoints are taken from the original socket, because the secure stream does not
            // expose them.
            return new urnsl(new rxxwf(secureStream), socket.LocalEndPoint, socket.RemoteEndPoint);
        }
    }
}
