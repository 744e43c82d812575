/*
 * Builds a combined ClientHello by folding a TLS 1.2 ClientHello into a TLS 1.3 one, and creates
 * axmec extensions for a list or a packet stream. rntyv is the entry point from TlsParameters. It
 * builds a 1.2 hello and passes it to xnwnq. xnwnq picks the random and version, joins the
 * cipher-suite lists, and calls MergeNamedGroups to add to the 1.3 message, in place, the named
 * groups that only the 1.2 message has. It then copies both extension lists into a new yyfoq. The
 * zsnti helpers each create one axmec extension and hand it to qxtrl with the given stream.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Rebex;
using Rebex.Net;

namespace rtuin
{
    internal static partial class pgivl
    {
        [ktajh]
        private static rmsom<ushort> pujps = new rmsom<ushort>(new ushort[] { 0x00FF });

        // Merges a TLS 1.2 ClientHello into a TLS 1.3 ClientHello.
        public static yyfoq xnwnq(
        this yyfoq tls13ClientHello, jbkhw tls12ClientHello)
        {
            if (tls13ClientHello == null)
                throw new ArgumentNullException("tls13ClientHello");
            if (tls12ClientHello == null)
                throw new ArgumentNullException("tls12ClientHello");

            // Fall back to the TLS 1.3 random when the TLS 1.2 one is empty.
            rmsom<byte> unique1 = accmz.ttfcd(tls12ClientHello.fbcli);
            rmsom<byte> random =
               (unique1.pnnwh == true ?
                tls13ClientHello.idnko : tls12ClientHello.fbcli);

            // Same for the version field.
            rmsom<byte> unique2 = accmz.ttfcd(tls12ClientHello.bjnbo);
            rmsom<byte> version =
               (unique2.pnnwh == true ?
                tls13ClientHello.gquyz : tls12ClientHello.bjnbo);

            // Combine the cipher suites of both messages.
            var cipher = ljpds(tls12ClientHello);
            // bjlrc is called on the 1.2 suite list with the 1.3 kvcwr as its argument. The result
            // is turned into an array for the constructor below.
            rmsom<ushort> unique3 = cipher.bjlrc(tls13ClientHello.kvcwr);
            ushort[] newsuites = unique3.vpbfw();

            // Add named groups that only the TLS 1.2 packet offers.
            var ext1 = tls12ClientHello.ogxfc().ToArray();
            // MergeNamedGroups changes tls13ClientHello through pgvjm before its liqzj is copied
            // below.
            MergeNamedGroups(ext1, tls13ClientHello);

            // Collect the TLS 1.2 extensions, then the TLS 1.3 ones.
            triga list = triga.gwsfx();
            foreach (lkgnw ext in ext1)
            {
                // Only 1.2 extensions whose phgvf is false are copied. The 1.3 extensions are all
                // copied without a filter and after them, so the 1.2 ones come first in the list.
                if (ext.phgvf == false)
                    list.vthgb(ext);
            }
            foreach (lkgnw extension in tls13ClientHello.liqzj)
            {
                list.vthgb(extension);
            }

            // The message type llrik.edknt, xefem and mbgmz are taken from the 1.3 message
            // unchanged. A new object is returned rather than the input hello.
            yyfoq tls13 = new yyfoq(
                llrik.edknt,
                random,
                version,
                newsuites,
                tls13ClientHello.xefem,
                list,
                tls13ClientHello.mbgmz);

            return tls13;
        }

        private static void MergeNamedGroups(
        IEnumerable<lkgnw> src, yyfoq hello13)
        {
            // An empty source list returns early and leaves hello13 unchanged.
            if (src.Any() == false)
                return;

            // Fetches NamedGroups in original.
            var ext = hello13.texfq(nsjtp.rhdsf);
            // srcval is read from hello13, while dst and dstval below come from the 1.2 list src.
            var srcval = ext.zrtmu().vugll<ltrfb>();

            // Is there an extension in source and target?
            var dst = src.SingleOrDefault(e => e.vcnhq == nsjtp.rhdsf);
            // SingleOrDefault gives null when the 1.2 list has no rhdsf extension, and throws if
            // it has more than one.
            if (dst == null)
                return;
            var dstval = dst.vugll<ltrfb>();

            // Extract NamedGroups in src but not in dst.
            var extra = dstval.junfz.Except(srcval.junfz).ToArray();
            // If the 1.2 message adds no new groups, hello13 keeps its current value.
            if (extra.Any() == true)
            {
                var newval = new ltrfb(
                   srcval.junfz.iwfwd(extra),
                   bnnkq.dlejk);
                hello13.pgvjm(newval);
            }
        }

        public static yyfoq rntyv(
        this yyfoq tls13ClientHello, TlsParameters parameters)
        {
            if (tls13ClientHello == null)
                throw new ArgumentNullException("tls13ClientHello");
            if (parameters == null)
                throw new ArgumentNullException("parameters");

            // When cwqki.dklkq returns false for TlsVersion.Any, the input hello is returned as it
            // is and no 1.2 message is built.
            if (cwqki.dklkq(parameters, TlsVersion.Any) == false)
                return tls13ClientHello;

            // Make Tls 1.2 ClientHello.
            var tls12Packet = fufrx.nshkj(
               parameters, true, null, null, false, false, null);

            return tls13ClientHello.xnwnq(tls12Packet);
        }

        public static void sgolo(TlsParameters tlsparam, triga list)
        {
            AddAlpnExtension(tlsparam, list);
        }

        private static void AddAlpnExtension(TlsParameters tls, triga list)
        {
            var prot = tls.GetApplicationLayerProtocols();
            // A null or empty protocol array adds nothing to list.
            if (prot == null || prot.Length == 0)
                return;

            lkgnw ext = new axmec(
               prot,
               bnnkq.dlejk);

            list.vthgb(ext);
        }

        // Builds a TLS 1.2 ClientHello from raw data.
        public static jbkhw esddg(rmsom<byte> rawData)
        {
            // When pnnwh is true, the data is rejected with ArgumentException before any field is
            // read.
            if (rawData.pnnwh == true)
                throw new ArgumentException("rawData");

            return new jbkhw(
               rawData.vpbfw(),
               rawData.txrrq,
               rawData.uehrf);
        }

        // Converts a cipher suite id to its numeric value.
        static ushort jldbg(TlsCipherSuiteId id)
        {
            var vendor = (int)id;
            return (ushort)vendor;
        }
    }

    internal static class zsnti
    {
        public static void hqjpv(avyhr packetStream, rmsom<string> prot)
        {
            if (packetStream == null)
                throw new ArgumentNullException("packetStream");

            // Creates ALPN.
            lkgnw ext = new axmec(prot, pgivl.bnnkq.dlejk);

            // Unlike sgolo, the extension is not added to a list but handed to qxtrl with the
            // stream.
            ext.qxtrl(packetStream);
        }

        public static void dgsti(avyhr packetStream, string hostName)
        {
            if (packetStream == null)
                throw new ArgumentNullException("packetStream");

            // Creates ALPN with a single protocol.
            lkgnw ext = new axmec(hostName, pgivl.bnnkq.gwnfs);

            // This follows the same steps as hqjpv, but passes a single host-name string and
            // bnnkq.gwnfs instead of dlejk.
            ext.qxtrl(packetStream);
        }
    }
}
