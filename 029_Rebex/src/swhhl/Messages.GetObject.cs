/*
 * Renders parsed handshake messages and their extensions as indented trace text on an fqxpo
 * writer. Each message method opens a block titled by the message's oxtmq(), writes scalar fields
 * as name=value lines and byte fields as length-only entries, then closes the block with sbfly and
 * returns the same writer. Extension lists go through igrbq, which indents each item and passes it
 * to dtjnf. dtjnf picks a formatter by the extension's ihdgr code and falls back to a generic
 * name<data=byte[n]> line when none matches or one throws. The writer's indent is shared state, so
 * each formatter pairs every vxluj with one sbfly.
 */
namespace swhhl
{
    internal static class mobjc
    {
        public static fqxpo quxrp(nmmod msg, fqxpo w)
        {
            w.vxluj(msg.oxtmq());
            w.evgui("legacy_version", sjrbc.vxtpg(msg.qxytw));
            // Only the length is written, so a 32-byte random appears as random=byte[32] and the
            // bytes themselves are not logged.
            w.fkaws("random", msg.yydhb, fqxpo.edgqa.ywvln);
            w.fkaws("legacy_session_id", msg.xnxpq, fqxpo.edgqa.ywvln);
            // Each raw code is cast to the Tls13 StandardCipherSuite enum before sjrbc.xckwx names
            // it, and wdsoe joins the names with ", " inside <...> on a single line.
            w.wdsoe("cipher_suites", msg.fdfcw, x => sjrbc.xckwx((Rebex.Net.Tls13.StandardCipherSuite) x));
            w.wdsoe("legacy_compression_methods", msg.cfaya, x => sjrbc.hwwxa((fohwb) x));
            // igrbq writes the indentation before each extension and dtjnf continues on that line.
            // An empty list prints extensions={EMPTY} instead of a nested block.
            w.igrbq("extensions", msg.clbpt, item => dtjnf(item, w));
            return w.sbfly();
        }

        public static fqxpo esxfa(xnylb msg, fqxpo w)
        {
            w.vxluj(msg.oxtmq());
            w.evgui("legacy_version", sjrbc.vxtpg(msg.ptgff));
            w.fkaws("random", msg.qwwao, fqxpo.edgqa.ywvln);
            w.fkaws("legacy_session_id_echo", msg.cqzkd, fqxpo.edgqa.ywvln);
            // Unlike the ClientHello-style lists above, the single chosen suite and compression
            // method are written as plain name=value lines.
            w.evgui("cipher_suite", sjrbc.xckwx((Rebex.Net.Tls13.StandardCipherSuite) msg.wceef));
            w.evgui("legacy_compression_method", sjrbc.hwwxa((fohwb) msg.wowuw));
            w.igrbq("extensions", msg.clbpt, item => dtjnf(item, w));
            return w.sbfly();
        }

        public static fqxpo vrniu(kpmtu msg, fqxpo w)
        {
            w.vxluj(msg.oxtmq());
            w.fkaws("certificate_request_context", msg.qddvw, fqxpo.edgqa.ywvln);
            // Each entry becomes a nested CertificateEntry block one indent step deeper, and its
            // own extensions go one step deeper again.
            w.igrbq("certificate_list", msg.mnrqt, item => jcrsn(item, w));
            return w.sbfly();
        }

        public static fqxpo jcrsn(rthcj entry, fqxpo w)
        {
            w.vxluj("CertificateEntry");
            w.evgui("certificate_type", sjrbc.riggk(entry.czuug));
            w.fkaws("ASN1_subjectPublicKeyInfo", entry.lcejj, fqxpo.edgqa.ywvln);
            w.fkaws("cert_data", entry.jlmcy, fqxpo.edgqa.ywvln);
            w.igrbq("extensions", entry.clbpt, item => dtjnf(item, w));
            return w.sbfly();
        }

        public static fqxpo fweuh(rpwfp msg, fqxpo w)
        {
            w.vxluj(msg.oxtmq());
            w.igrbq("extensions", msg.clbpt, item => dtjnf(item, w));
            return w.sbfly();
        }

        public static fqxpo plcxv(ccdyn msg, fqxpo w)
        {
            w.vxluj(msg.oxtmq());
            w.fkaws("certificate_request_context", msg.rowcr, fqxpo.edgqa.ywvln);
            w.igrbq("extensions", msg.clbpt, item => dtjnf(item, w));
            return w.sbfly();
        }

        public static fqxpo gbnxl(elvqe msg, fqxpo w)
        {
            w.vxluj(msg.oxtmq());
            w.evgui("algorithm", sjrbc.zrjry(msg.jajkt));
            w.fkaws("signature", msg.nvpxf, fqxpo.edgqa.ywvln);
            return w.sbfly();
        }

        public static fqxpo fheyy(fppny msg, fqxpo w)
        {
            w.vxluj(msg.oxtmq());
            w.fkaws("verify_data", msg.ihypk, fqxpo.edgqa.ywvln);
            return w.sbfly();
        }

        public static fqxpo gtomu(cvohe msg, fqxpo w)
        {
            w.vxluj(msg.oxtmq());
            w.evgui("request_update", sjrbc.yistr(msg.soivi));
            return w.sbfly();
        }

        public static fqxpo hkklt(uscbe msg, fqxpo w)
        {
            w.vxluj(msg.oxtmq());
            w.evgui("ticket_lifetime", msg.pyjya);
            w.evgui("ticket_age_add", msg.mhcuv);
            w.fkaws("ticket_nonce", msg.iidjf, fqxpo.edgqa.ywvln);
            w.fkaws("ticket", msg.kzdpj, fqxpo.edgqa.ywvln);
            w.igrbq("extensions", msg.clbpt, item => dtjnf(item, w));
            return w.sbfly();
        }

        public static fqxpo dtjnf(gfcbm ext, fqxpo w)
        {
            try
            {
                switch (ext.ihdgr)
                {
                    // This code has three shapes, told apart by runtime type: a client list, a
                    // single server share or a bare group. Any other type breaks out to the
                    // generic form below.
                    case eqqxq.xoyoy:
                        if (ext is nyamm) return rdqld(ext.ximte<nyamm>(), w);
                        if (ext is pxkzy) return jbucl(ext.ximte<pxkzy>(), w);
                        if (ext is qatoj) return uyoyz(ext.ximte<qatoj>(), w);
                        break;
                    case eqqxq.pvpmp:
                        return wsijd(ext.ximte<zcmnb>(), w);
                    case eqqxq.khvoh:
                        return eqqva(ext.ximte<mfjrq>(), w);
                    case eqqxq.kuiir:
                        return imcdl(ext.ximte<iisam>(), w);
                    case eqqxq.oacho:
                        return omadk(ext.ximte<zlcsz>(), w);
                    case eqqxq.ebykh:
                        return swtlz(ext.ximte<gpfuo>(), w);
                    case eqqxq.tyist:
                        return ymlhl(ext.ximte<vwour>(), w);
                    case eqqxq.lyevf:
                        return nxyph(ext.ximte<htdmr>(), w);
                }
            }
            catch (System.Exception exception)
            {
                // A formatter failure is recorded inline as the exception text, a line break and
                // then an indented prefix. The generic form below then finishes that line.
                w.ezsvn(exception.ToString());
                w.xqxpl();
                w.fxggv("Failed to parse extension: ");
            }

            // Reached when nothing matched or after an exception. No indentation is written here
            // because igrbq or the catch block already wrote it, so a 5-byte extension produces
            // its name followed by <data=byte[5]>.
            w.pcpuj(sjrbc.xroet(ext.ihdgr));
            // writeIndent is false, so the data stays on the same line as the opening < and rpmbj
            // closes it with >.
            w.yintl("data", ext.wired().lrjgf, fqxpo.edgqa.ywvln, false);
            return w.rpmbj();
        }

        public static fqxpo rdqld(nyamm msg, fqxpo w)
        {
            w.vxluj(sjrbc.xroet(eqqxq.xoyoy));
            foreach (var share in msg.jrfba)
            {
                // vxluj writes no indentation of its own, so zhffw supplies it for each
                // client_share sub-block.
                w.zhffw();
                w.vxluj("client_share");
                w.evgui("group", sjrbc.hstvb(share.klxep));
                w.fkaws("key_exchange", share.hxxzv, fqxpo.edgqa.ywvln);
                w.sbfly();
            }
            return w.sbfly();
        }

        public static fqxpo jbucl(pxkzy share, fqxpo w)
        {
            w.vxluj(sjrbc.xroet(eqqxq.xoyoy));
            w.zhffw();
            w.vxluj("server_share");
            w.evgui("group", sjrbc.hstvb(share.qzdfn.klxep));
            w.fkaws("key_exchange", share.qzdfn.hxxzv, fqxpo.edgqa.ywvln);
            // Two closes are needed: the first ends server_share and the second ends the key share
            // block opened at the top.
            w.sbfly();
            return w.sbfly();
        }

        public static fqxpo uyoyz(qatoj group, fqxpo w)
        {
            w.vxluj(sjrbc.xroet(eqqxq.xoyoy));
            w.evgui("group", sjrbc.hstvb(group.csets));
            return w.sbfly();
        }

        public static fqxpo wsijd(zcmnb ext, fqxpo w)
        {
            w.vxluj(sjrbc.xroet(eqqxq.pvpmp));
            // selected_identity and the OfferedPsks block are each written only when their flag is
            // set, so either may be absent from the trace.
            if (ext.jdrch)
            {
                w.evgui("selected_identity", ext.ooyxr);
            }

            if (ext.dtwpo)
            {
                w.zhffw();
                w.vxluj("OfferedPsks");
                // Only counts are logged. With voank equal to 2, this line reads
                // identities=PskIdentity[2].
                w.evgui("identities", uaoox.srcms("PskIdentity[{0}]", ext.larep.vkwqq.voank));
                w.evgui("binders", uaoox.srcms("PskBinderEntry[{0}]", ext.larep.jjtdg.voank));
                w.sbfly();
            }
            return w.sbfly();
        }

        public static fqxpo eqqva(mfjrq ext, fqxpo w)
        {
            w.vxluj(sjrbc.xroet(eqqxq.khvoh));
            // cwslz formats each mode with ToString, whereas groups and signature algorithms go
            // through sjrbc name lookups.
            w.cwslz("ke_modes", ext.yrfho);
            return w.sbfly();
        }

        public static fqxpo imcdl(iisam ext, fqxpo w)
        {
            w.vxluj(sjrbc.xroet(eqqxq.kuiir));
            w.cwslz("host_names", ext.iqygo);
            return w.sbfly();
        }

        public static fqxpo omadk(zlcsz ext, fqxpo w)
        {
            w.vxluj(sjrbc.xroet(eqqxq.oacho));
            w.wdsoe("named_groups", ext.uijgw, x => sjrbc.hstvb(x));
            return w.sbfly();
        }

        public static fqxpo swtlz(gpfuo ext, fqxpo w)
        {
            w.vxluj(sjrbc.xroet(eqqxq.ebykh));
            w.wdsoe("signature_algorithms", ext.ddcyf, x => sjrbc.zrjry(x));
            return w.sbfly();
        }

        public static fqxpo ymlhl(vwour ext, fqxpo w)
        {
            w.vxluj(sjrbc.xroet(eqqxq.tyist));
            // An absent field still produces a line, because evgui turns null into {NULL}. The
            // trace therefore shows versions={NULL} rather than omitting the field.
            if (ext.sdqdr)
            {
                w.wdsoe("versions", ext.tlaie, x => sjrbc.vxtpg(x));
            }
            else
            {
                w.evgui("versions", null);
            }
            if (ext.eltzr)
            {
                w.evgui("selected_version", sjrbc.vxtpg(ext.ckiny));
            }
            else
            {
                w.evgui("selected_version", null);
            }

            return w.sbfly();
        }

        public static fqxpo nxyph(htdmr ext, fqxpo w)
        {
            w.vxluj(sjrbc.xroet(eqqxq.lyevf));
            // Unlike ymlhl, absent fields here are left out entirely instead of being printed as
            // {NULL}.
            if (ext.krhdl)
            {
                w.cwslz("ProtocolNames", ext.fozfs);
            }
            if (ext.uxebw)
            {
                w.evgui("SelectedProtocol", ext.vrqfp);
            }
            return w.sbfly();
        }
    }
}
