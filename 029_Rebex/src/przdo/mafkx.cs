/*
 * Renders handshake messages and their extensions as a nested, named dump into a pvztf writer.
 * Each message method opens a section with jalsa, adds named values through fnxgk, sgxlh (with the
 * amovb option), xspny or ikpbv for lists, and plknz for child items, then returns the result of
 * ysajr. Extension lists are passed one item at a time to eobjj, which picks a renderer by mmlfm.
 * When no renderer returns, eobjj falls back to a generic entry holding the type name and raw
 * bytes. jalsa and ysajr calls are paired, so each nested entry started with nartf and jalsa needs
 * its own ysajr.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;

namespace przdo {

    internal static class mafkx {
        public static pvztf rbjpi(
            this hevyd               from,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (from.iseim ());

            seg.fnxgk (global::gp.he(62826), xhsyu.aqysx (from.zciae));
            seg.sgxlh (global::gp.he(62841), from.dqavx, pvztf.twbti.amovb);
            seg.sgxlh (global::gp.he(62832), from.jqcdk, pvztf.twbti.amovb);
            // rileb entries are cast to StandardCipherSuite and xkprs entries to tdnat before
            // xhsyu formats them, so raw numeric codes are shown through those enums.
            seg.xspny <ushort> (global::gp.he(62786), from.rileb, k => xhsyu.vrfvv ((StandardCipherSuite)k));
            seg.xspny <byte> (global::gp.he(62800), from.xkprs, k => xhsyu.xmnqz ((tdnat)k));
            // Each extension is written by eobjj into the same writer, and the callback discards
            // eobjj's return value.
            seg.plknz <uucuq> (global::gp.he(60091), from.veevm, p => {
                                                          eobjj (p, seg);
                                                      });

            return seg.ysajr ();
        }

        public static pvztf czqlz(
            this rfivb from,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (from.iseim ());

            seg.fnxgk (global::gp.he(62826), xhsyu.aqysx (from.bchpt));
            seg.sgxlh (global::gp.he(62841), from.svdtm, pvztf.twbti.amovb);
            seg.sgxlh (global::gp.he(60046), from.wlxai, pvztf.twbti.amovb);
            // Here vfuee and limar are single values rather than lists, and each is cast to its
            // enum before formatting.
            seg.fnxgk (global::gp.he(60053), xhsyu.vrfvv ((StandardCipherSuite)from.vfuee));
            seg.fnxgk (global::gp.he(60138), xhsyu.xmnqz ((tdnat)from.limar));
            seg.plknz <uucuq> (global::gp.he(60091), from.veevm, p => {
                                                          eobjj (p, seg);
                                                      });

            return seg.ysajr ();
        }

        public static pvztf bcgyg(
            this qnfas from,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (from.iseim ());
            seg.sgxlh (global::gp.he(60108), from.ssizz, pvztf.twbti.amovb);

            // Each pxjfb entry is written by szbuo, which opens and closes its own section under a
            // fixed label instead of iseim().
            seg.plknz <pxjfb> (global::gp.he(60112), from.lwysv, p => p.szbuo (seg));

            return seg.ysajr ();
        }

        public static pvztf szbuo(
            this pxjfb from,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (global::gp.he(59937));
            seg.fnxgk (global::gp.he(59954), xhsyu.ayxak (from.geejo));
            seg.sgxlh (global::gp.he(59907), from.btlef, pvztf.twbti.amovb);
            seg.sgxlh (global::gp.he(60005), from.qzkgb, pvztf.twbti.amovb);
            seg.plknz <uucuq> ( global::gp.he(60091), from.veevm, p => {
                                                           eobjj (p, seg);
                                                       });

            return seg.ysajr ();
        }

        public static pvztf bdphp(
            this mkudg from,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (from.iseim ());

            seg.plknz <uucuq> (global::gp.he(60091), from.veevm, p => {
                                                          eobjj (p, seg);
                                                      });

            return seg.ysajr ();
        }

        public static pvztf dqpah(
            this vjzbd from,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (from.iseim ());
            seg.sgxlh (global::gp.he(60108), from.irkqi, pvztf.twbti.amovb);
            seg.plknz <uucuq> (global::gp.he(60091), from.veevm, p => {
                                                          eobjj (p, seg);
                                                      });

            return seg.ysajr ();
        }

        public static pvztf mcwgp(
            this fyzko from,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (from.iseim ());

            seg.fnxgk (global::gp.he(14471), xhsyu.werxa (from.azxfq));
            seg.sgxlh (global::gp.he(60031), from.bppen, pvztf.twbti.amovb);

            return seg.ysajr ();
        }

        public static pvztf ernke(
            this pwzuk from,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (from.iseim ());

            seg.sgxlh (global::gp.he(60017), from.hovga, pvztf.twbti.amovb);

            return seg.ysajr ();
        }

        public static pvztf csiho(
            this qyetl from,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (from.iseim ());

            seg.fnxgk (global::gp.he(59973), xhsyu.zwvuz (from.rmliz));

            return seg.ysajr ();
        }

        public static pvztf yzmiq(
            this lrmkx from,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (from.iseim ());

            seg.fnxgk (global::gp.he(59988), from.kkerj);
            seg.fnxgk (global::gp.he(60324), from.rmofn);
            seg.sgxlh (global::gp.he(60347), from.tqcwm, pvztf.twbti.amovb);
            seg.sgxlh (global::gp.he(60296), from.qcydg, pvztf.twbti.amovb);

            seg.plknz <uucuq> (global::gp.he(60091), from.veevm, p => {
                                                          eobjj (p, seg);
                                                      });

            return seg.ysajr ();
        }

        public static pvztf eobjj(
            this uucuq from,
            pvztf writer)
        {
            // The try covers only the per-type renderers. If a renderer throws, the exception
            // text, auohk and a fixed label are written, and then the same generic output used for
            // an unknown type follows.
            try
            {
                // A matching case returns at once. Unlisted mmlfm values, and ewrwm items that are
                // none of sobkv, cllva or ekkxr, drop out of the switch to the generic output
                // below.
                switch (from.mmlfm) {
                    case rwvrz.dygqq:           return ezmvf (from.phfft <mdlvj> (),          writer);
                    case rwvrz.mojdn:       return kukmm (from.phfft <oswbd> (),  writer);
                    case rwvrz.wmgwg:         return yfcek (from.phfft <dsvgk> (),            writer);
                    case rwvrz.wxgbz:    return zjvyw (from.phfft <sxpot> (),       writer);
                    case rwvrz.nelfp: return ixarv (from.phfft <docru> (), writer);

                    case rwvrz.plypm:     return duppx (from.phfft <ppjzc> (),          writer);
                    case rwvrz.ewrwm:             
                        // For ewrwm, the runtime class of the item, not mmlfm alone, chooses among
                        // the three renderers, and the tests run in the order sobkv, cllva, ekkxr.
                        if (from is sobkv)
                            return gdibl(from.phfft<sobkv>(), writer);
                        if (from is cllva)
                            return rhhdd(from.phfft<cllva>(), writer);
                        if (from is ekkxr)
                            return ogxlo(from.phfft<ekkxr>(), writer);
                        break;
                    case rwvrz.wumht:         return gyxhc (from.phfft <fqmee> (), writer);
                }
            }
            catch (Exception ex) {
                writer.fpnlt (ex.ToString ());
                writer.auohk ();
                writer.aogfh (global::gp.he(60295));
            }

            // The generic form writes the type name from beqbu and the bytes of lcgin().ftpfr, and
            // it finishes with gauen rather than ysajr.
            writer.bijkz (xhsyu.beqbu (from.mmlfm));
            writer.nwknx (global::gp.he(29718), from.lcgin().ftpfr, pvztf.twbti.amovb, false);

            return writer.gauen ();
        }

        public static pvztf gdibl(
            this sobkv heartbeat,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (xhsyu.beqbu (rwvrz.ewrwm));

            // The enumerator is disposed in finally so it is released even if writing a datum
            // throws, which eobjj then catches.
            var data = heartbeat.yasde.pljqq ();
            try {
                while (data.MoveNext ()) {
                    var datum = data.Current;
                    // Each datum gets its own nested section (nartf, then jalsa), closed by the
                    // ysajr at the end of the loop body, and the final ysajr closes the outer
                    // section.
                    seg.nartf ();
                    seg.jalsa (global::gp.he(60395));
                    seg.fnxgk (global::gp.he(60408), xhsyu.xcryy (datum.zbrnj));
                    seg.sgxlh (global::gp.he(60406), datum.gpgjx, pvztf.twbti.amovb);
                    seg.ysajr ();
                }
            }
            finally {
                data.Dispose ();
            }

            return seg.ysajr ();
        }

        public static pvztf rhhdd(
            this cllva heartbeat,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (xhsyu.beqbu (rwvrz.ewrwm));
            // There is one nested section for xqyom, so two ysajr calls follow: the first closes
            // it and the second closes the outer section.
            seg.nartf ();
            seg.jalsa (global::gp.he(60363));
            seg.fnxgk (global::gp.he(60408), xhsyu.xcryy (heartbeat.xqyom.zbrnj));
            seg.sgxlh (global::gp.he(60406), heartbeat.xqyom.gpgjx, pvztf.twbti.amovb);

            seg.ysajr ();

            return seg.ysajr ();
        }

        public static pvztf ogxlo(
            this ekkxr heartbeat,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (xhsyu.beqbu (rwvrz.ewrwm));

            seg.fnxgk (global::gp.he(60408), xhsyu.xcryy (heartbeat.kfbgd));

            return seg.ysajr ();
        }

        public static pvztf ezmvf(
            this mdlvj extension,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (xhsyu.beqbu (rwvrz.dygqq));

            // npfyo and qcdzu each gate an optional part. When qcdzu is false, no nested section
            // is opened and only the closing ysajr runs.
            if (extension.npfyo) {
                seg.fnxgk (global::gp.he(60376), extension.kgtia);
            }

            if (extension.qcdzu) {
                seg.nartf ();
                seg.jalsa (global::gp.he(60202));
                // roihn.ihwnc combines a fixed label with the kigir value of gjzdg, and the next
                // line does the same for ummef.
                seg.fnxgk (global::gp.he(60222), roihn.ihwnc (global::gp.he(60209), extension.kxact.gjzdg.kigir));
                seg.fnxgk (global::gp.he(60162), roihn.ihwnc (global::gp.he(60186), extension.kxact.ummef.kigir));

                seg.ysajr ();
            }

            return seg.ysajr ();
        }

        public static pvztf kukmm(
            this oswbd extension,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (xhsyu.beqbu (rwvrz.mojdn));

            seg.ikpbv <PskKeyExchangeMode> (global::gp.he(60262), extension.qtiuz);

            return seg.ysajr ();
        }

        public static pvztf gyxhc(
            this fqmee extension,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (xhsyu.beqbu (rwvrz.wumht));

            seg.ikpbv <uqlly> (global::gp.he(60287), extension.meiqr);

            return seg.ysajr ();
        }

        public static pvztf duppx(
            this ppjzc extension,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (xhsyu.beqbu (rwvrz.plypm));

            // Each ealom entry is formatted through xcryy, the same formatter the heartbeat
            // renderers use for zbrnj.
            seg.xspny <ealom> (global::gp.he(60274), extension.xxayr, p => xhsyu.xcryy (p));

            return seg.ysajr ();
        }

        public static pvztf yfcek(
            this dsvgk extension,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (xhsyu.beqbu (rwvrz.wmgwg));

            seg.xspny <xdidz> (global::gp.he(60231), extension.bkdby, p => xhsyu.werxa (p));

            return seg.ysajr ();
        }

        public static pvztf zjvyw(
            this sxpot extension,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (xhsyu.beqbu (rwvrz.wxgbz));

            // When a flag is false, the field is still written, with a null value, so both names
            // are emitted whether or not ovyfv or jqvqm is set.
            if (extension.ovyfv) {
                seg.xspny <yyybm> (global::gp.he(59564), extension.catgi, k => xhsyu.aqysx (k));
            }
            else {
                seg.fnxgk (global::gp.he(59564), null);
            }

            if (extension.jqvqm) {
                seg.fnxgk (global::gp.he(59557), xhsyu.aqysx (extension.tgyyk));
            }
            else {
                seg.fnxgk (global::gp.he(59557), null);
            }

            return seg.ysajr ();
        }

        public static pvztf ixarv(
            this docru extension,
            pvztf writer)
        {
            var seg = writer;

            seg.jalsa (xhsyu.beqbu (rwvrz.nelfp));

            // Unlike zjvyw, a false nalvp or eayho leaves the field out entirely.
            if (extension.nalvp) {
                seg.ikpbv <string> (global::gp.he(59574), extension.vimqp);
            }

            if (extension.eayho) {
                seg.fnxgk (global::gp.he(59524), extension.rssbc);
            }

            return seg.ysajr ();
        }
    }
}
