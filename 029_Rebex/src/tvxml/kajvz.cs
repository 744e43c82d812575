/*
 * Helpers for the connection layer: they fill or replace settings objects, report socket state,
 * read addresses from endpoints, resolve host names, sort exceptions by cause, and upgrade a
 * connected socket to a secured one. The upgrade path in jkylb first asks zwoqy for a
 * caller-supplied stream and falls back to the built-in fjrvq handshake only when no callback is
 * set. kkrsv skips lookup for hosts that kimzl.iynbm can already turn into an endpoint.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace tvxml {
    #region API3_CLASS Helper
    static class kajvz {
        /// <summary>
        /// A null settings gets a new yhvst; an existing yhvst has bumis set on the object returned
        /// by gqaem rather than on the passed instance; any other settings type is returned as is
        /// and value is ignored.
        /// </summary>
        public static elopt zakej(elopt settings, nqhzu value) {
            if (settings == null) {
                yhvst created = new yhvst();
                created.bumis = value;
                return created;
            }
            else if (settings is yhvst existing) {
                existing = existing.gqaem();
                existing.bumis = value;
                return existing;
            } else {
                return settings;
            }
        }
        /// <summary>
        /// Sockets of type nlves report their own state through obmoj; all others map to fteof when
        /// not connected, otherwise to zdatu.
        /// </summary>
        public static ufkch sogcf(utbsj socket) {
            if (socket is nlves checkable) {
                return checkable.obmoj();
            }
            if (!socket.Connected) {
                return ufkch.fteof;
            }
            return ufkch.zdatu;
        }
        public static IPAddress? atydk(EndPoint endPoint) {
            if (endPoint is not IPEndPoint ipent) return null;
            return ipent.Address;
        }
        /// <summary>
        /// Puts IPv4 addresses first, then IPv6, each in their original order, and drops other
        /// families; for example [v6a, v4a, v6b] becomes [v4a, v6a, v6b].
        /// </summary>
        private static IList<IPAddress> OrderAddresses(IPHostEntry hostEntry) {
            List<IPAddress> list = new();
            for (int i = 0; i < hostEntry.AddressList.Length; i++) {
                IPAddress iPAddress = hostEntry.AddressList[i];
                if (iPAddress.AddressFamily == AddressFamily.InterNetwork) {
                    list.Add(iPAddress);
                }
            }
            for (int j = 0; j < hostEntry.AddressList.Length; j++) {
                IPAddress iPAddress2 = hostEntry.AddressList[j];
                if (iPAddress2.AddressFamily == AddressFamily.InterNetworkV6) {
                    list.Add(iPAddress2);
                }
            }
            return list;
        }
        public static IList<IPAddress> kkrsv(string host, int port) {
            IPEndPoint iPoint = kimzl.iynbm(host, port);
            if (iPoint != null) {
                return new IPAddress[1] { iPoint.Address };
            }
            try {
                // An empty ordered list raises HostNotFound here so that it is wrapped by the
                // catch below; this way every lookup failure, including this one, reaches callers
                // as owhzo.
                IList<IPAddress> iList = OrderAddresses(kimzl.pzmlp(host));
                if (iList.Count == 0) {
                    throw new SocketException((int)SocketError.HostNotFound);
                }
                return iList;
            } catch (Exception ex) {
                throw new owhzo("Unable to resolve host name: " + ex.Message, juegn.uwiyj, ex);
            }
        }
        /// <summary>
        /// An IPEndPoint gives its address as text, a DnsEndPoint gives its host name without
        /// resolving it, and anything else gives null.
        /// </summary>
        public static string? hhxyy(EndPoint endPoint) {
            IPEndPoint? iPEndPoint = endPoint as IPEndPoint;
            if (iPEndPoint != null) {
                if (iPEndPoint.Address == null) {
                    return null;
                }
                return iPEndPoint.Address.ToString();
            }
            DnsEndPoint? dnsEndPoint = endPoint as DnsEndPoint;
            if (dnsEndPoint != null) {
                return dnsEndPoint.Host;
            }
            return null;
        }
        public static bool idudy(Exception error) {
            // Anything other than a SocketException yields 0, which matches none of the codes, so
            // the method returns false.
            int num = ((!(error is SocketException ex)) ? 0 : kimzl.kbvan(ex));
            if (num != 10053 && num != 10054) {
                return num == 10038;
            }
            return true;
        }
        public static bool asdpj(Exception error) {
            Exception? ex = error;
            // Walks the whole InnerException chain, so a timeout wrapped in other exceptions still
            // counts.
            while (ex != null) {
                if (ex is TimeoutException) {
                    return true;
                }
                if (ex is zhaok connectionError && connectionError.unvdf == punzs.xajat) {
                    return true;
                }
                if (ex is SocketException ex2 && kimzl.kbvan(ex2) == 10060) {
                    return true;
                }
                ex = ex.InnerException;
            }
            return false;
        }
        public static utbsj jkylb(qoyxz session, npuag settings, int timeout, utbsj socket, aqesf parameters) {
            session.qdvgz(fqkvi.Debug, "Info", @"Upgrading connection to {0}.",
                                                new object[1] { parameters.ycnol() });
            // A custom stream from zwoqy takes precedence; the fjrvq handshake below runs only
            // when zwoqy returns null.
            utbsj stream = zwoqy(session, settings, socket, parameters);
            if (stream != null) {
                return stream;
            }
            _ = zbqdz.oevbc;
            fjrvq secureSocket = fjrvq.wfdmu(socket, settings.curcz);
            // The parameters, timeout and session value are set before tdumr so that the handshake
            // uses them.
            secureSocket.cjhle = parameters;
            secureSocket.Timeout = timeout;
            secureSocket.wpdzp = session.vmzxg;
            try {
                secureSocket.tdumr();
            } catch {
                // A failed tdumr closes secureSocket, and the bare throw rethrows the original
                // exception with its stack trace intact.
                secureSocket.Close();
                throw;
            }
            session.qdvgz(fqkvi.Debug, "Info", @"Connection upgraded to {0}.",
                                                new object[1] { aembq.erzbu(secureSocket.eaond.lgdye) });
            return secureSocket;
        }
        public static utbsj zwoqy(object sender, npuag settings, utbsj socket, aqesf parameters) {
            System.Func<object, aqesf, System.IO.Stream, System.IO.Stream>? ss = settings.dwwif;
            // Null means no callback is configured, which tells jkylb to use its built-in upgrade.
            if (ss == null) return null;
            if (socket is not manht manht || manht.rudpa.ymqrf)
                throw new InvalidOperationException("Unable to acquire transport stream.");
            // The NetworkStream owns the socket from woppo, so disposing the stream also closes
            // that socket; its read and write timeouts are copied from the original socket.
            Stream transportStream = new NetworkStream(manht.rudpa.woppo(), true)
            {
                ReadTimeout = socket.Timeout,
                WriteTimeout = socket.Timeout,
            };
            var customStream = ss(sender, parameters, transportStream);
            if (customStream == null)
                throw new InvalidOperationException("Unable to acquire custom secure transport stream.");
            // The wrapper keeps the original socket's local and remote endpoints.
            return new dgqjh(new buzus(customStream), socket.LocalEndPoint, socket.RemoteEndPoint);
        }
    }

    #endregion API3_CLASS Helper
}
