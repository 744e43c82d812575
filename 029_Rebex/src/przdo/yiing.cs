/*
 * Writes TLS-style handshake extensions into an snwfy writer and maps key-exchange group
 * identifiers to algorithm data. Most writers emit a ushort type, then a length, then a body. The
 * list writers hrafq and ulhhu reserve four bytes with uiror, write their entries, then jump back
 * through lmsgk to fill in two lengths and return to the end. hrafq draws its entries from pkoeo's
 * algorithm table, and ulhhu asks pkoeo which groups it supports. gglzo, wthxu, eiiun and vjugk
 * translate between group identifiers, curve names and platform support.
 */
using System;
using System.Collections.Generic;
using Rebex;
using Rebex.Security.Cryptography;

namespace przdo {
    internal static class yiing {
        public static void ssxpb(snwfy p0) {
            p0.xaadq((ushort)23);
            p0.xaadq((ushort)0);
        }

        /// <summary>
        /// Either array may be null and counts as empty. The outer length is one more than the
        /// combined length, covering the inner length byte. For example, two 12-byte arrays write
        /// 25, then the byte 24, then both arrays.
        /// </summary>
        public static void wnjlq(snwfy p0, byte[] p1, byte[] p2) {
            int length = (p1?.Length ?? 0) + (p2?.Length ?? 0);

            p0.xaadq((ushort)65281);
            p0.xaadq((ushort)(length + 1));
            p0.olsyd((byte)length);
            if (p1 != null) {
                p0.rokfw(p1);
            }

            if (p2 != null)
            {
                p0.rokfw(p2);
            }
        }

        public static void hrafq(snwfy p0, pkoeo p1, hbwcn p2) {
            p0.xaadq((ushort)13);
            // Remembers where the four reserved length bytes start, so they can be filled in once
            // the entry count is known.
            int lengthPosition = p0.lmsgk;
            p0.uiror(0u);
            int count = 0;
            Dictionary<kerml, aotiv> algorithms = p1.nbsry().kpjux;
            bool useFirstGroup = (p2 & (hbwcn.xyzaf | hbwcn.nrgnd | hbwcn.epfzk | hbwcn.tehse | hbwcn.jbmlu | hbwcn.yzual | hbwcn.yokff | hbwcn.vckfw | hbwcn.gmwec | hbwcn.lnvlv | hbwcn.efuzh | hbwcn.zuduu | hbwcn.ykkvh | hbwcn.xtzup | hbwcn.qubsh | hbwcn.locue | hbwcn.mwpax | hbwcn.mkacf | hbwcn.ycdiu | hbwcn.qyemi | hbwcn.hovtv | hbwcn.yfyan | hbwcn.zmkxi | hbwcn.djniz | hbwcn.swytu | hbwcn.cbdxy | hbwcn.awsbq | hbwcn.alaai | hbwcn.osjih | hbwcn.crawt | hbwcn.ywnck | hbwcn.zhlwr | hbwcn.tuzib | hbwcn.uemij)) != 0;

            bool useThirdGroup = (p2 & (hbwcn.xmnze | hbwcn.clhvk | hbwcn.xjvtz | hbwcn.rnvdh | hbwcn.tadqy | hbwcn.rkohn | hbwcn.luolu | hbwcn.kbarc | hbwcn.vkpso | hbwcn.vfsgl | hbwcn.etztc | hbwcn.iapeq)) != 0;
            bool useSecondGroup = (p2 & (hbwcn.ovqnw | hbwcn.uxeos | hbwcn.batcj | hbwcn.pjyha | hbwcn.fqjma | hbwcn.tknri | hbwcn.sooxr | hbwcn.anccl | hbwcn.alctz)) != 0;
            // The checks alternate between the first and second groups, so the written order
            // interleaves their entries, and the third group adds one entry near the end.
            // Reordering these blocks changes the order of the entries in the output.
            if (useFirstGroup)
            {
                count += fcmim(kerml.gqkvj, p0, algorithms);
            }

            if (useSecondGroup) {
                count += fcmim(kerml.iefcx, p0, algorithms);
            }

            if (useFirstGroup)
            {
                count += fcmim(kerml.gsilt, p0, algorithms);
            }

            if (useSecondGroup)
            {
                count += fcmim(kerml.ezuhu, p0, algorithms);
            }

            if (useFirstGroup) {
                count += fcmim(kerml.twkuc, p0, algorithms);
            }

            if (useSecondGroup) {
                count += fcmim(kerml.srapp, p0, algorithms);
            }

            if (useFirstGroup)
            {
                count += fcmim(kerml.hsqdb, p0, algorithms);
            }

            if (useSecondGroup)
            {
                count += fcmim(kerml.prjho, p0, algorithms);
            }

            if (useThirdGroup)
            {
                count += fcmim(kerml.jncaf, p0, algorithms);
            }

            if (useSecondGroup)
            {
                count += fcmim(kerml.hcegr, p0, algorithms);
            }

            // The exception is thrown before the reserved length bytes are filled, so they still
            // hold zeros.
            if (count == 0)
            {
                throw new rgezs(xyjpo.lvkka, qgxwh.fobag, "No supported ciphersuite to send.", null);
            }

            int endPosition = p0.lmsgk;
            p0.lmsgk = lengthPosition;
            // Fills the reserved bytes with the list length plus its two-byte prefix, then the
            // list length. For example, three entries write 8, then 6.
            p0.xaadq((ushort)(count * 2 + 2));
            p0.xaadq((ushort)(count * 2));
            p0.lmsgk = endPosition;
        }

        /// <summary>
        /// Returns how many entries it wrote, either 0 or 1. Nothing is written when the key is
        /// missing from the table or its algorithm fails the lstye check.
        /// </summary>
        private static int fcmim(kerml p0, snwfy p1, Dictionary<kerml, aotiv> p2) {
            krgyz<aotiv> entry = vtrzb.yfqfe(p2, p0);
            if (entry.ufeas)
            {
                return 0;
            }

            aotiv algorithm = entry.zqxrh();
            if (!algorithm.lstye)
            {
                return 0;
            }

            p1.xaadq((ushort)algorithm.zmlqc.zqxrh());
            return 1;
        }

        public static bool ulhhu(snwfy p0, gmdab p1, pkoeo p2) {
            int startPosition = p0.lmsgk;
            p0.xaadq((ushort)10);
            int lengthPosition = p0.lmsgk;
            p0.uiror(0u);

            int count = 0;
            ttpmd[] groups = new ttpmd[7] {
                    ttpmd.xieyu,
                    ttpmd.fjrgq,
                    ttpmd.njvef,
                    ttpmd.yettl,
                    ttpmd.odpbc,
                    ttpmd.zvblv,
                    ttpmd.xuyij
                };

            // When sihhd is set and the xieyu group was written, the yettl group is skipped. This
            // depends on xieyu coming before yettl in the array.
            bool qCut = p2.sihhd;
            bool qXieyu = false;
            foreach (ttpmd group in groups) {
                if (qCut && qXieyu && group == ttpmd.yettl) continue;

                if (p2.siyfc(group, p1)) {
                    if (group == ttpmd.xieyu) qXieyu = true;
                    p0.xaadq((ushort)group);
                    count++;
                }
            }

            int endPosition = p0.lmsgk;
            p0.lmsgk = lengthPosition;
            p0.xaadq((ushort)(count * 2 + 2));
            p0.xaadq((ushort)(count * 2));
            p0.lmsgk = endPosition;
            // With no groups, graen is set back to the offset recorded before the type was
            // written, and the method reports false. The length bytes have still been filled, with
            // 2 and 0.
            if (count == 0) {
                p0.graen = startPosition;
                return false;
            }

            // This second extension is written only when at least one group was listed. Its body
            // is a one-byte count of 1 followed by the single byte 0.
            p0.xaadq((ushort)11);
            p0.xaadq((ushort)2);
            p0.olsyd((byte)1);

            p0.olsyd((byte)0);
            return true;
        }

        public static void eywdw(snwfy p0, string[] p1) {
            if (p1 != null && p1.Length != 0)
            {
                mvicp.locuz(p0, p1);
            }
        }

        public static void vbshr(snwfy p0, string p1) {
            if (p1 != null && p1.Length > 0)
            {
                mvicp.jptcw(p0, p1);
            }
        }

        public static void uzfsa(snwfy p0) {
            mvicp.cmrck(p0);
        }

        /// <summary>
        /// Pads the value only when it has fewer bits than p1 and oevzv accepts p2. The target size
        /// rounds p1 up to whole bytes: p1 = 521 gives (521 + 7) &gt;&gt; 3 = 66 bytes, so a
        /// 65-byte input (520 bits) is passed to xnrdn with 66.
        /// </summary>
        public static byte[] puwgg(byte[] p0, int p1, qqbse p2) {
            int bitLength = p0.Length * 8;
            if (bitLength < p1) {
                if (oevzv(p2)) {
                    int byteLength = p1 + 7 >> 3;
                    p0 = mzwzo.xnrdn(p0, byteLength);
                }
            }

            return p0;
        }

        /// <summary>
        /// Accepts only when sgnxr and bsits have equal lengths over 8 bytes, the first 8 bytes of
        /// bsits are zero, and the first 8 bytes of sgnxr are 0xFF.
        /// </summary>
        private static bool oevzv(qqbse? p0) {
            byte[] sgnxr = p0.Value.sgnxr;
            byte[] bsits = p0.Value.bsits;
            if (sgnxr.Length != bsits.Length || sgnxr.Length <= 8)
            {
                return false;
            }

            for (int i = 0; i < 8; i++) {
                if (bsits[i] != 0 || sgnxr[i] != byte.MaxValue)
                {
                    return false;
                }
            }

            return true;
        }

        public static bool eiiun(gmdab p0, ttpmd p1) {
            offvj algorithm;
            string curveName;
            string displayName;
            int keySize;
            // A group passes only if gglzo knows it and vjugk reports support for its curve name.
            return gglzo(p1, out algorithm, out curveName, out displayName, out keySize) && vjugk(p0, algorithm, curveName);
        }

        public static bool vjugk(gmdab p0, offvj p1, string p2) {
            rlhjo support = ltfaq.zllfz((AsymmetricKeyAlgorithmId)6, p2, 0);
            // Only mqsie depends on the OS. On a Windows NT platform at version 6.1 or later it is
            // supported, on older versions it is supported unless p0 is ypjjo, and on any other
            // platform it is not. Every other result counts as unsupported.
            switch (support) {
                case rlhjo.sckyn:
                    return true;
                case rlhjo.mqsie: {
                    PlatformID platform = Environment.OSVersion.Platform;
                    if (platform != PlatformID.Win32NT)
                    {
                        return false;
                    }

                    System.Version version = Environment.OSVersion.Version;
                    if ((version.Major > 6) || (version.Major == 6 && version.Minor >= 1))
                    {
                        return true;
                    }

                    return p0 != gmdab.ypjjo;
                }
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unrecognized names return default(ttpmd), so callers cannot tell them apart from
        /// whichever member has that default value.
        /// </summary>
        public static ttpmd wthxu(vvfjp p0) {
            string text = p0.yiusb();
            if (text == "secp256r1")
            {
                return ttpmd.fjrgq;
            }

            if (text == "secp384r1")
            {
                return ttpmd.njvef;
            }

            if (text == "secp521r1")
            {
                return ttpmd.yettl;
            }

            if (text == "curve25519")
            {
                return ttpmd.odpbc;
            }

            if (text == "curve448")
            {
                return ttpmd.zvblv;
            }

            if (text == "ffdhe2048")
            {
                return ttpmd.xuyij;
            }

            return default(ttpmd);
        }

        /// <summary>
        /// The out values are the offvj algorithm, the curve name, a display name and a size in
        /// bytes. An unknown group returns false with zyyam, null strings and size 0.
        /// </summary>
        public static bool gglzo(ttpmd p0, out offvj p1, out string p2, out string p3, out int p4)
        {
            switch (p0) {
                case ttpmd.fjrgq:
                    p1 = (offvj)1;
                    p2 = "secp256r1";
                    p3 = "ECDHE_P256";
                    p4 = 32;
                    break;
                case ttpmd.njvef:
                    p1 = offvj.iwyae;
                    p2 = "secp384r1";
                    p4 = 48;
                    p3 = "ECDHE_P384";
                    break;
                case ttpmd.yettl:
                    p1 = offvj.pvhmi;
                    p2 = "secp521r1";
                    p4 = 66;
                    p3 = "ECDHE_P521";
                    break;
                case ttpmd.odpbc:
                    p1 = offvj.hptwh;
                    p2 = "curve25519";
                    p3 = "ECDHE_X25519";
                    p4 = 32;
                    break;
                case ttpmd.zvblv:
                    p1 = offvj.rbelw;
                    p2 = "curve448";
                    p4 = 56;
                    p3 = "ECDHE_X448";
                    break;
                case ttpmd.xuyij:
                    p1 = offvj.bxerx;
                    p2 = "ffdhe2048";
                    p4 = 64;
                    p3 = "DHE_RSA_2048";
                    break;
                case ttpmd.xieyu:
                    p1 = offvj.kybal;
                    p2 = "MLKEM768";
                    p4 = 32;
                    p3 = "MLKEM768";
                    break;
                default:
                    p1 = offvj.zyyam;
                    p2 = null;
                    p4 = 0;
                    p3 = null;
                    return false;
            }

            return true;
        }

        /// <summary>
        /// A null p1 leaves p0 unchanged. Otherwise jqqdx must be present with qhcor equal to
        /// mrjuk.lvkka, or an exception is thrown before anything is assigned.
        /// </summary>
        public static void ldted(oclel p0, nefrf p1) {
            if (p1 != null) {
                if (p1.jqqdx == null || p1.jqqdx.qhcor != mrjuk.lvkka)
                {
                    throw new rgezs(qgxwh.mvpxd);
                }

                p0[0].erdzn = p1.jqqdx;
            }
        }
    }
}
