/*
 * Converts TLS 1.3 enumeration values between three forms: checks that throw epkmg for codes
 * outside an accepted set, names and descriptions built from go.hd texts, and parsers that turn
 * lowercased names back into values. Name getters fall back either to the shared text go.hd(57268)
 * or to FormatCode, which renders the raw number. Check methods and Is predicates test their
 * ranges with unsigned subtraction, and several name getters use the same tiers, so a value added
 * to one usually needs adding to its partner. CreateCipherInfo and ToAlertDescription translate
 * into other types. All members are static and hold no state, so calls may come in any order.
 */
namespace rhrog
{
    using System;
    using AlertDescription = Rebex.Net.Tls13.AlertProtocol.AlertDescription;
    using StandardCipherSuite = Rebex.Net.Tls13.StandardCipherSuite;

    internal static class TlsEnumHelper
    {
        /// <summary>
        /// Uses style 0, which hits the default branch and so gives the same go.hd(13900) text as
        /// style 2.
        /// </summary>
        private static string FormatCode(int code)
        {
            return FormatCode(code, 0);
        }
        /// <summary>
        /// Passes the code to jleio.cnsgh with a go.hd text picked by style. Styles 1, 3 and 4 each
        /// pick their own text, while 2 and every other value, including 0, share one. Callers
        /// choose the style per enum: 1 for alert descriptions, 2 for groups, suites, schemes and
        /// extensions, 4 for kinds, and the default for versions and PSK modes.
        /// </summary>
        private static string FormatCode(int code, int style)
        {
            switch(style)
            {
                case 1:
                    return jleio.cnsgh(go.hd(13941), (object)code);
                case 2:
                    return jleio.cnsgh(go.hd(13900), (object)code);
                case 3:
                    return jleio.cnsgh(go.hd(13895), (object)code);
                case 4:
                    return jleio.cnsgh(go.hd(13918), (object)code);
                default:
                    return jleio.cnsgh(go.hd(13900), (object)code);
            }
        }
        /// <summary>
        /// Builds a cakey from three negotiated values: the switch fixes cipher, mode and key
        /// length from the suite, and GetVersionKind and GetKeyExchange map the version and the
        /// group. A suite not listed leaves cipher and mode at their defaults and keyLength at 0.
        /// For example, TLS_AES_256_GCM_SHA384 gives fyfjd, npaba and 32, while
        /// TLS_AES_128_GCM_SHA256 differs only in the 16.
        /// </summary>
        public static cakey CreateCipherInfo(uhedu version, avnpw group, StandardCipherSuite suite)
        {
            mdojh cipher = default(mdojh);
            eiige mode = default(eiige);
            int keyLength = 0;
            switch (suite)
            {
                case StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256:
                    cipher = mdojh.erwax;
                    mode = eiige.npaba;
                    keyLength = 32;
                    break;
                case StandardCipherSuite.TLS_AES_128_GCM_SHA256:
                    cipher = mdojh.fyfjd;
                    mode = eiige.npaba;
                    keyLength = 16;
                    break;
                case StandardCipherSuite.TLS_AES_256_GCM_SHA384:
                    cipher = mdojh.fyfjd;
                    mode = eiige.npaba;
                    keyLength = 32;
                    break;
                // The two CCM cases set no mode, so mode keeps default(eiige) for them.
                case StandardCipherSuite.TLS_AES_128_CCM_SHA256:
                    cipher = mdojh.fyfjd;
                    keyLength = 16;
                    break;
                case StandardCipherSuite.TLS_AES_128_CCM_8_SHA256:
                    cipher = mdojh.fyfjd;
                    keyLength = 16;
                    break;
            }
            hwoxj versionKind = GetVersionKind(version);
            luane keyExchange = GetKeyExchange(group);
            // keyLength fills two argument positions, the other numeric arguments are fixed at 0,
            // and the suite id is always TlsCipherSuiteId.NULL with a default
            // SignatureHashAlgorithm.
            return new cakey(cipher, dyoak.hizhq, mode, 0, keyLength, keyLength, 0, 0, 0, 0, versionKind, keyExchange, Rebex.Net.TlsCipherSuiteId.NULL, default(Rebex.Security.Certificates.SignatureHashAlgorithm), false);
        }
        /// <summary>
        /// Maps a group to a key exchange kind. The listed members are tested first, so each of
        /// them returns its case value even if its code lies in 256..260.
        /// </summary>
        private static luane GetKeyExchange(avnpw group)
        {
            switch(group)
            {
                case avnpw.exzem:
                case avnpw.fduwj:
                case avnpw.daxbq:
                case avnpw.irwgy:
                    return luane.rnewm;
                case avnpw.kiutv:
                    return luane.vihmz;
            }
            // One unsigned compare tests for codes 256..260. Code 258 gives 2, within 4, so otlua
            // is returned. Code 30 gives -226, which wraps to about 4.29 billion as uint and
            // exceeds 4, so vihmz is returned.
            if ((uint)((ushort)group - 256) > 4u)
            {
                return luane.vihmz;
            }
            return luane.otlua;
        }
        /// <summary>
        /// aphle is matched by the outer switch and pvrth, yskpd and eomoz by the inner expression.
        /// Any other value, including an unknown code, yields hmujp.
        /// </summary>
        private static hwoxj GetVersionKind(uhedu version)
        {
            switch(version)
            {
                case uhedu.aphle:
                    return hwoxj.vzppy;
                default:
                    return version switch
                    {
                        uhedu.pvrth => hwoxj.kiqng,
                        uhedu.yskpd => hwoxj.ygbcq,
                        uhedu.eomoz => hwoxj.tbfes,
                        _ => hwoxj.hmujp,
                    };
            }
        }
        /// <summary>
        /// Translates a gsobm value into the alert to send. The numeric switch runs first, so codes
        /// 0 and -1 to -5 are settled before any named member is compared. A value matched by
        /// neither switch becomes CertificateUnknown.
        /// </summary>
        public static AlertDescription ToAlertDescription(this gsobm error)
        {
            switch ((int)error)
            {
                case 0:
                    // Zero has no alert: it throws InvalidOperationException instead of returning
                    // one.
                    throw new InvalidOperationException(go.hd(13905));
                case -1:
                case -2:
                    return AlertDescription.CertificateUnknown;
                case -3:
                    return AlertDescription.UnsupportedCertificate;
                case -4:
                case -5:
                    return AlertDescription.CertificateUnknown;
            }
            switch (error)
            {
                case gsobm.jlnlo:
                    return AlertDescription.BadCertificate;
                case gsobm.umkng:
                    return AlertDescription.UnsupportedCertificate;
                case gsobm.brskq:
                    return AlertDescription.CertificateRevoked;
                case gsobm.rjlsw:
                    return AlertDescription.CertificateExpired;
                case gsobm.lsjel:
                    return AlertDescription.UnknownCa;
                case gsobm.ktolg:
                    return AlertDescription.BadCertificateStatusResponse;
            }
            return AlertDescription.CertificateUnknown;
        }
        /// <summary>
        /// Throws epkmg unless the code lies in 23..25, 29..30 or 256..260. Each clause is an
        /// unsigned range test, and all three must fail for the throw. Code 24 gives 24-23=1, not
        /// above 2, so it passes. Code 31 gives 8, then 2, then a wrapped negative, all too large,
        /// so it throws.
        /// </summary>
        public static void CheckNamedGroup(avnpw group)
        {
            if ((uint)((ushort)group - 23) > 2u && (uint)((ushort)group - 29) > 1u && (uint)((ushort)group - 256) > 4u)
            {
                throw new epkmg(jleio.cnsgh(go.hd(13886), group));
            }
        }
        /// <summary>
        /// Returns iimbs for null, empty or unmatched input, so callers cannot tell those cases
        /// apart. Input is lowercased with the invariant culture and then compared against the same
        /// go.hd texts that GetNamedGroupName returns, so a group must be added in both places to
        /// round-trip.
        /// </summary>
        public static avnpw ParseNamedGroup(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return avnpw.iimbs;
            }
            string text = name.ToLowerInvariant();
            if (text == go.hd(10198))
            {
                return avnpw.exzem;
            }
            if (text == go.hd(10152))
            {
                return avnpw.fduwj;
            }
            if (text == go.hd(10080))
            {
                return avnpw.pchcu;
            }
            if (text == go.hd(10146))
            {
                return avnpw.daxbq;
            }
            if (text == go.hd(10120))
            {
                return avnpw.fydra;
            }
            if (text == go.hd(10114))
            {
                return avnpw.byftn;
            }
            if (text == go.hd(10132))
            {
                return avnpw.hiopd;
            }
            if (text == go.hd(10094))
            {
                return avnpw.euabm;
            }
            if (text == go.hd(10164))
            {
                return avnpw.irwgy;
            }
            if (text == go.hd(10125))
            {
                return avnpw.kiutv;
            }
            return avnpw.iimbs;
        }
        /// <summary>
        /// Throws epkmg unless the alert is in the accepted set. The byte code is split at 40 and
        /// 80 so each tier tests only its own members.
        /// </summary>
        public static void CheckAlertDescription(AlertDescription description)
        {
            byte code = (byte)description;
            if (code <= 40)
            {
                if (code <= 10)
                {
                    // For codes up to 10, only code 0 and Unexpected_Message pass; the list in the
                    // else branch is not consulted.
                    if (code == 0 || description == AlertDescription.Unexpected_Message)
                    {
                        return;
                    }
                }
                else if (description == AlertDescription.BadRecordMac || description == AlertDescription.RecordOverflow || description == AlertDescription.HandshakeFailure)
                {
                    return;
                }
            }
            else if (code <= 80)
            {
                // Two unsigned range tests accept 42..51 and 70..71. Code 45 gives 3, within 9,
                // and passes. Code 60 gives 18 and then a wrapped -10, so it passes only if it
                // equals InternalError.
                if ((uint)(code - 42) <= 9u || (uint)(code - 70) <= 1u || description == AlertDescription.InternalError)
                {
                    return;
                }
            }
            else
            {
                // Above 80, only the nine listed members pass; every other value reaches the throw
                // below.
                switch (description)
                {
                    case AlertDescription.InappropriateFallback:
                    case AlertDescription.UserCanceled:
                    case AlertDescription.MissingExtension:
                    case AlertDescription.UnsupportedExtension:
                    case AlertDescription.UnrecognizedName:
                    case AlertDescription.BadCertificateStatusResponse:
                    case AlertDescription.UnknownPskIdentity:
                    case AlertDescription.CertificateRequired:
                    case AlertDescription.NoApplicationProtocol:
                        return;
                }
            }
            throw new epkmg(jleio.cnsgh(go.hd(13886), description));
        }
        internal static bool IsSpecial(qpbtp value)
        {
            return value == qpbtp.pbfnk;
        }
        /// <summary>
        /// Accepts only byte values 1 and 2. A level of 0 gives -1, which as uint is 4294967295 and
        /// throws. A level of 3 gives 2, above 1, and also throws.
        /// </summary>
        public static void CheckAlertLevel(fcldc level)
        {
            if ((uint)((byte)level - 1) > 1u)
            {
                throw new epkmg(jleio.cnsgh(go.hd(13886), level));
            }
        }
        /// <summary>
        /// Throws epkmg with the value whenever IsValidContentType rejects it, so both share one
        /// rule.
        /// </summary>
        public static void CheckContentType(vppxs contentType)
        {
            if (!IsValidContentType(contentType))
            {
                throw new epkmg(jleio.cnsgh(go.hd(13886), contentType));
            }
        }
        /// <summary>
        /// True only for codes 20..23. A code below 20 wraps to a large unsigned value and fails.
        /// </summary>
        public static bool IsValidContentType(vppxs contentType)
        {
            if ((uint)((byte)contentType - 20) <= 3u)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for the twelve listed members, which are the same twelve GetExtensionName names
        /// first; other values are judged by numeric range.
        /// </summary>
        public static bool IsKnownExtension(dgcoy extension)
        {
            switch (extension)
            {
                case dgcoy.eyzxh:
                case dgcoy.rhwjz:
                case dgcoy.wrdxx:
                case dgcoy.bkmmt:
                case dgcoy.nwtnk:
                case dgcoy.yowch:
                case dgcoy.ofhte:
                case dgcoy.yktyr:
                case dgcoy.btowr:
                case dgcoy.asfzv:
                case dgcoy.vcuch:
                case dgcoy.codcy:
                    return true;
            }
            // An unlisted code of 20 or less is unknown. Above 20, codes 41..45 and 47..51 are
            // known, so 21..40, 46 and anything above 51 are unknown unless listed.
            ushort code = (ushort)extension;
            if (code <= 20)
            {
                return false;
            }
            if ((uint)(code - 41) <= 4u)
            {
                return true;
            }
            if ((uint)(code - 47) <= 4u)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Throws epkmg unless the scheme is accepted. The code is tiered at 515, 1027 and 1283 so
        /// each tier checks only its own members, in the same shape as GetSignatureSchemeName.
        /// </summary>
        public static void CheckSignatureScheme(lnwmx scheme)
        {
            ushort code = (ushort)scheme;
            if (code <= 1027)
            {
                if (code <= 515)
                {
                    // Code 513 is tested by number, and ParseSignatureScheme also produces it by
                    // casting 513.
                    if (code == 513 || scheme == lnwmx.exlsi)
                    {
                        return;
                    }
                }
                else if (scheme == lnwmx.bpchc || scheme == lnwmx.tlhsn)
                {
                    return;
                }
            }
            else if (code <= 1283)
            {
                if (scheme == lnwmx.xagri || scheme == lnwmx.myptu)
                {
                    return;
                }
            }
            else if (scheme == lnwmx.ddgds || scheme == lnwmx.phsdq || (uint)(code - 2052) <= 7u)
            {
                return;
            }
            throw new epkmg(jleio.cnsgh(go.hd(13886), scheme));
        }
        /// <summary>
        /// Throws epkmg unless the handshake type is accepted. For codes up to 20 the switch splits
        /// three ways: the first group returns, the seven codes in the break group always throw,
        /// and any other code there passes only when it equals wlkdn.
        /// </summary>
        public static void CheckHandshakeType(cztnt messageType)
        {
            byte code = (byte)messageType;
            if (code <= 20)
            {
                switch (code)
                {
                    case 1:
                    case 2:
                    case 4:
                    case 5:
                    case 8:
                    case 11:
                    case 13:
                    case 15:
                        return;
                    case 3:
                    case 6:
                    case 7:
                    case 9:
                    case 10:
                    case 12:
                    case 14:
                        break;
                    default:
                        if (messageType == cztnt.wlkdn)
                        {
                            return;
                        }
                        break;
                }
            }
            else if (messageType == cztnt.ktfvg || (uint)(code - 111) <= 7u || messageType == cztnt.eyvvc)
            {
                return;
            }
            throw new epkmg(jleio.cnsgh(go.hd(13886), messageType));
        }
        /// <summary>
        /// Accepts byte values 0 and 1 only; anything from 2 upward throws epkmg.
        /// </summary>
        internal static void CheckKeyUpdateRequest(hbbva request)
        {
            if ((byte)request > 1u)
            {
                throw new epkmg(jleio.cnsgh(go.hd(13886), request));
            }
        }
        /// <summary>
        /// Accepts the five consecutive codes 4865..4869 in one unsigned compare; 4864 wraps to a
        /// huge value and throws, and 4870 gives 5 and throws.
        /// </summary>
        internal static void CheckCipherSuite(StandardCipherSuite suite)
        {
            if ((uint)((ushort)suite - 4865) > 4u)
            {
                throw new epkmg(jleio.cnsgh(go.hd(13886), suite));
            }
        }
        /// <summary>
        /// Each of four modes has its own text; any other value gets the shared fallback
        /// go.hd(57268).
        /// </summary>
        internal static string GetModeName(kzpnx mode)
        {
            return mode switch
            {
                kzpnx.gurue => go.hd(13850),
                kzpnx.pynsj => go.hd(13842),
                kzpnx.fdqha => go.hd(14314),
                kzpnx.ewrud => go.hd(14305),
                _ => go.hd(57268),
            };
        }
        internal static string GetKeyUpdateRequestName(hbbva request)
        {
            return request switch
            {
                hbbva.viriv => go.hd(14335),
                hbbva.tcmao => go.hd(14281),
                _ => go.hd(57268),
            };
        }
        /// <summary>
        /// Follows the tiers of CheckHandshakeType to pick a name. Codes rejected there and codes
        /// without a name return go.hd(57268).
        /// </summary>
        internal static string GetHandshakeTypeName(cztnt messageType)
        {
            byte code = (byte)messageType;
            if (code <= 20)
            {
                switch (code)
                {
                    case 1:
                        return go.hd(3910);
                    case 2:
                        return go.hd(3528);
                    case 4:
                        return go.hd(14297);
                    case 5:
                        return go.hd(14248);
                    case 8:
                        return go.hd(14265);
                    case 11:
                        return go.hd(3337);
                    case 13:
                        return go.hd(2736);
                    case 15:
                        return go.hd(3357);
                    case 3:
                    case 6:
                    case 7:
                    case 9:
                    case 10:
                    case 12:
                    case 14:
                        // These are the codes CheckHandshakeType always rejects, so they get the
                        // fallback text rather than a name.
                        return go.hd(57268);
                }
                if (messageType == cztnt.wlkdn)
                {
                    return go.hd(5694);
                }
                return go.hd(57268);
            }
            if (messageType == cztnt.ktfvg)
            {
                return go.hd(14213);
            }
            // Besides ktfvg and eyvvc, only these three codes above 20 get names; the run 111..118
            // has eight codes, so some that CheckHandshakeType accepts still get the fallback
            // text.
            switch (messageType)
            {
                case cztnt.xfusp:
                    return go.hd(14227);
                case cztnt.smtbu:
                    return go.hd(14196);
                case cztnt.kzhlr:
                    return go.hd(14173);
            }
            if (messageType == cztnt.eyvvc)
            {
                return go.hd(14239);
            }
            return go.hd(57268);
        }
        /// <summary>
        /// jmosc and qcnnz get their own texts; any other status gets go.hd(57268).
        /// </summary>
        internal static string GetStatusName(hoxar status)
        {
            if (status == hoxar.jmosc)
            {
                return go.hd(14161);
            }
            if (status != hoxar.qcnnz)
            {
                return go.hd(57268);
            }
            return go.hd(46604);
        }
        /// <summary>
        /// Listed groups return the same go.hd texts that ParseNamedGroup matches. An unlisted
        /// value is tried against three psdkf members, and anything left is rendered as its number
        /// through FormatCode style 2.
        /// </summary>
        public static string GetNamedGroupName(avnpw group)
        {
            switch (group)
            {
                case avnpw.exzem:
                    return go.hd(10198);
                case avnpw.fduwj:
                    return go.hd(10152);
                case avnpw.daxbq:
                    return go.hd(10146);
                case avnpw.irwgy:
                    return go.hd(10164);
                case avnpw.kiutv:
                    return go.hd(10125);
                case avnpw.fydra:
                    return go.hd(10120);
                case avnpw.byftn:
                    return go.hd(10114);
                case avnpw.hiopd:
                    return go.hd(10132);
                case avnpw.euabm:
                    return go.hd(10094);
                case avnpw.pchcu:
                    return go.hd(10080);
            }
            // The cast keeps the numeric value, so the same code is now compared with psdkf
            // members.
            psdkf otherGroup = (psdkf)group;
            switch (otherGroup)
            {
                case psdkf.lbaon:
                    return go.hd(14124);
                case psdkf.mtfsy:
                    return go.hd(14140);
                case psdkf.gpktv:
                    return go.hd(14092);
                default:
                    return FormatCode((ushort)group, 2);
            }
        }
        /// <summary>
        /// Each listed suite has a fixed text. Any other code is rendered as its number with style
        /// 2 rather than given the fallback text.
        /// </summary>
        public static string GetCipherSuiteName(StandardCipherSuite suite)
        {
            return suite switch
            {
                StandardCipherSuite.TLS_AES_128_GCM_SHA256 => go.hd(12156),
                StandardCipherSuite.TLS_AES_256_GCM_SHA384 => go.hd(12101),
                StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256 => go.hd(12114),
                StandardCipherSuite.TLS_AES_128_CCM_SHA256 => go.hd(14108),
                StandardCipherSuite.TLS_AES_128_CCM_8_SHA256 => go.hd(13541),
                _ => FormatCode((ushort)suite, 2),
            };
        }
        /// <summary>
        /// Unlike GetCipherSuiteName, an unknown suite gets go.hd(57268) rather than its number.
        /// </summary>
        internal static string GetCipherSuiteDescription(StandardCipherSuite suite)
        {
            return suite switch
            {
                StandardCipherSuite.TLS_AES_128_GCM_SHA256 => go.hd(13516),
                StandardCipherSuite.TLS_AES_256_GCM_SHA384 => go.hd(13478),
                StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256 => go.hd(13464),
                StandardCipherSuite.TLS_AES_128_CCM_SHA256 => go.hd(13437),
                StandardCipherSuite.TLS_AES_128_CCM_8_SHA256 => go.hd(13399),
                _ => go.hd(57268),
            };
        }
        /// <summary>
        /// An unknown version is rendered as its number with FormatCode's default style.
        /// </summary>
        public static string GetVersionName(uhedu version)
        {
            return version switch
            {
                uhedu.pvrth => go.hd(13331),
                uhedu.aphle => go.hd(13323),
                uhedu.eomoz => go.hd(13339),
                uhedu.yskpd => go.hd(13315),
                _ => FormatCode((ushort)version),
            };
        }
        /// <summary>
        /// An unknown version wraps its FormatCode number in go.hd(13803) through jleio.cnsgh.
        /// </summary>
        internal static string GetVersionDescription(uhedu version)
        {
            return version switch
            {
                uhedu.pvrth => go.hd(4139),
                uhedu.aphle => go.hd(4147),
                uhedu.eomoz => go.hd(4131),
                uhedu.yskpd => go.hd(4155),
                _ => jleio.cnsgh(go.hd(13803), (object)FormatCode((ushort)version)),
            };
        }
        /// <summary>
        /// The two texts are the same ones ParsePskMode matches; any other value is rendered as its
        /// number.
        /// </summary>
        public static string GetPskModeName(uhsqe mode)
        {
            return mode switch
            {
                uhsqe.kshif => go.hd(9137),
                uhsqe.uirwn => go.hd(9144),
                _ => FormatCode((byte)mode),
            };
        }
        /// <summary>
        /// An unknown mode wraps its number in go.hd(13765), the same wrapper
        /// GetNamedGroupDescription and GetAlertDescriptionName use.
        /// </summary>
        internal static string GetPskModeDescription(uhsqe mode)
        {
            return mode switch
            {
                uhsqe.kshif => go.hd(13818),
                uhsqe.uirwn => go.hd(13795),
                _ => jleio.cnsgh(go.hd(13765), (object)FormatCode((byte)mode)),
            };
        }
        /// <summary>
        /// Three states get their own texts; any other value gets go.hd(57268).
        /// </summary>
        internal static string GetStateName(trqgy state)
        {
            return state switch
            {
                trqgy.zvjyz => go.hd(13740),
                trqgy.fabrr => go.hd(13780),
                trqgy.zhioa => go.hd(13785),
                _ => go.hd(57268),
            };
        }
        /// <summary>
        /// Uses the same tiers as CheckSignatureScheme, but the top tier names ten members one by
        /// one. A scheme without a name is rendered as its number with style 2.
        /// </summary>
        public static string GetSignatureSchemeName(lnwmx scheme)
        {
            ushort code = (ushort)scheme;
            if (code <= 1027)
            {
                if (code <= 515)
                {
                    if (code == 513)
                    {
                        return go.hd(8284);
                    }
                    if (scheme == lnwmx.exlsi)
                    {
                        return go.hd(8227);
                    }
                }
                else
                {
                    switch (scheme)
                    {
                        case lnwmx.bpchc:
                            return go.hd(9001);
                        case lnwmx.tlhsn:
                            return go.hd(8986);
                    }
                }
            }
            else if (code <= 1283)
            {
                if (scheme == lnwmx.xagri)
                {
                    return go.hd(9016);
                }
                if (scheme == lnwmx.myptu)
                {
                    return go.hd(8419);
                }
            }
            else
            {
                switch (scheme)
                {
                    case lnwmx.ddgds:
                        return go.hd(8971);
                    case lnwmx.phsdq:
                        return go.hd(8392);
                    case lnwmx.sctyj:
                        return go.hd(8401);
                    case lnwmx.kshzr:
                        return go.hd(8381);
                    case lnwmx.ojbko:
                        return go.hd(8329);
                    case lnwmx.ddcmr:
                        return go.hd(8237);
                    case lnwmx.ktqir:
                        return go.hd(8229);
                    case lnwmx.wkqzc:
                        return go.hd(8341);
                    case lnwmx.ygycf:
                        return go.hd(8294);
                    case lnwmx.mdpmk:
                        return go.hd(8307);
                }
            }
            // Also reached when every check in a tier misses, because the tiered ifs fall out
            // instead of returning.
            return FormatCode((ushort)scheme, 2);
        }
        /// <summary>
        /// An unknown kind uses FormatCode style 4; this is the only caller of that style here.
        /// </summary>
        public static string GetKindName(nfpdf kind)
        {
            return kind switch
            {
                nfpdf.ynawo => go.hd(13725),
                nfpdf.baiev => go.hd(13751),
                nfpdf.nqqoo => go.hd(13731),
                nfpdf.kqeay => go.hd(13710),
                _ => FormatCode((int)kind, 4),
            };
        }
        /// <summary>
        /// Names 21 members directly, the first twelve being the list in IsKnownExtension. Any
        /// other value is tried against two akhct members and is then rendered as its number with
        /// style 2.
        /// </summary>
        internal static string GetExtensionName(dgcoy extension)
        {
            switch (extension)
            {
                case dgcoy.eyzxh:
                    return go.hd(13716);
                case dgcoy.rhwjz:
                    return go.hd(13673);
                case dgcoy.wrdxx:
                    return go.hd(13691);
                case dgcoy.bkmmt:
                    return go.hd(13641);
                case dgcoy.nwtnk:
                    return go.hd(13657);
                case dgcoy.yowch:
                    return go.hd(13605);
                case dgcoy.ofhte:
                    return go.hd(13629);
                case dgcoy.yktyr:
                    return go.hd(13623);
                case dgcoy.btowr:
                    return go.hd(13587);
                case dgcoy.asfzv:
                    return go.hd(13044);
                case dgcoy.vcuch:
                    return go.hd(12994);
                case dgcoy.codcy:
                    return go.hd(12968);
                case dgcoy.hagbn:
                    return go.hd(12960);
                case dgcoy.exdhv:
                    return go.hd(12987);
                case dgcoy.nmjwq:
                    return go.hd(12942);
                case dgcoy.bbnsr:
                    return go.hd(12928);
                case dgcoy.rfoiy:
                    return go.hd(12946);
                case dgcoy.nubqe:
                    return go.hd(12907);
                case dgcoy.zimfa:
                    return go.hd(12919);
                case dgcoy.dzbyr:
                    return go.hd(12892);
                case dgcoy.gtfhg:
                    return go.hd(12881);
            }
            // The cast keeps the numeric value, so the same code is compared with akhct members.
            akhct otherExtension = (akhct)extension;
            if (otherExtension == akhct.dnbjy)
            {
                return go.hd(12835);
            }
            if (otherExtension == akhct.pndkf)
            {
                return go.hd(12848);
            }
            return FormatCode((ushort)extension, 2);
        }
        /// <summary>
        /// Code 0 is tested by number before the switch. An unlisted code wraps its style 1 number
        /// in go.hd(13765).
        /// </summary>
        internal static string GetAlertDescriptionName(AlertDescription description)
        {
            if ((byte)description == 0)
            {
                return go.hd(121);
            }
            switch (description)
            {
                case AlertDescription.Unexpected_Message:
                    return go.hd(77);
                case AlertDescription.BadRecordMac:
                    return go.hd(95);
                case AlertDescription.RecordOverflow:
                    return go.hd(61);
                case AlertDescription.HandshakeFailure:
                    return go.hd(25);
                case AlertDescription.BadCertificate:
                    return go.hd(510);
                case AlertDescription.UnsupportedCertificate:
                    return go.hd(463);
                case AlertDescription.CertificateRevoked:
                    return go.hd(468);
                case AlertDescription.CertificateExpired:
                    return go.hd(417);
                case AlertDescription.CertificateUnknown:
                    return go.hd(434);
                case AlertDescription.IllegalParameter:
                    return go.hd(415);
                case AlertDescription.UnknownCa:
                    return go.hd(366);
                case AlertDescription.AccessDenied:
                    return go.hd(352);
                case AlertDescription.DecodeError:
                    return go.hd(375);
                case AlertDescription.DecryptError:
                    return go.hd(331);
                case AlertDescription.InsufficientSecurity:
                    return go.hd(312);
                case AlertDescription.ProtocolVersion:
                    return go.hd(296);
                case AlertDescription.InternalError:
                    return go.hd(263);
                case AlertDescription.InappropriateFallback:
                    return go.hd(12802);
                case AlertDescription.UserCanceled:
                    return go.hd(277);
                case AlertDescription.MissingExtension:
                    return go.hd(13288);
                case AlertDescription.UnsupportedExtension:
                    return go.hd(13307);
                case AlertDescription.UnrecognizedName:
                    return go.hd(13254);
                case AlertDescription.BadCertificateStatusResponse:
                    return go.hd(13265);
                case AlertDescription.UnknownPskIdentity:
                    return go.hd(13236);
                case AlertDescription.CertificateRequired:
                    return go.hd(13185);
                case AlertDescription.NoApplicationProtocol:
                    return go.hd(13165);
            }
            return jleio.cnsgh(go.hd(13765), (object)FormatCode((byte)description, 1));
        }
        /// <summary>
        /// Two levels get their own texts; any other value, including one CheckAlertLevel rejects,
        /// gets go.hd(57268).
        /// </summary>
        internal static string GetAlertLevelName(fcldc level)
        {
            return level switch
            {
                fcldc.yywek => go.hd(107),
                fcldc.zslgh => go.hd(99),
                _ => go.hd(57268),
            };
        }
        /// <summary>
        /// Two sides get their own texts; any other value gets go.hd(57268).
        /// </summary>
        internal static string GetSideName(zpmvh side)
        {
            return side switch
            {
                zpmvh.yibbe => go.hd(13169),
                zpmvh.setom => go.hd(13179),
                _ => go.hd(57268),
            };
        }
        /// <summary>
        /// Four content types get their own texts; any other value gets go.hd(57268).
        /// </summary>
        internal static string GetContentTypeName(vppxs contentType)
        {
            return contentType switch
            {
                vppxs.whznm => go.hd(2209),
                vppxs.txwzz => go.hd(5801),
                vppxs.seypi => go.hd(13134),
                vppxs.glncl => go.hd(13120),
                _ => go.hd(57268),
            };
        }
        /// <summary>
        /// Null gets its own text and each listed group gets a description. Any other group wraps
        /// its style 2 number in go.hd(13765).
        /// </summary>
        internal static string GetNamedGroupDescription(avnpw? group)
        {
            if (!group.HasValue)
            {
                return go.hd(13136);
            }
            // Null has already returned above, so this reads the stored group.
            switch (group.GetValueOrDefault())
            {
                case avnpw.exzem:
                    return go.hd(13088);
                case avnpw.fduwj:
                    return go.hd(13068);
                case avnpw.daxbq:
                    return go.hd(13080);
                case avnpw.irwgy:
                    return go.hd(12516);
                case avnpw.kiutv:
                    return go.hd(12535);
                case avnpw.fydra:
                    return go.hd(12484);
                case avnpw.byftn:
                    return go.hd(12449);
                case avnpw.hiopd:
                    return go.hd(12418);
                case avnpw.euabm:
                    return go.hd(12415);
                case avnpw.pchcu:
                    return go.hd(12376);
                default:
                    return jleio.cnsgh(go.hd(13765), (object)FormatCode((ushort)group.Value, 2));
            }
        }
        /// <summary>
        /// True for byte values 0 and 1 only.
        /// </summary>
        public static bool IsValidPskMode(uhsqe mode)
        {
            if ((byte)mode <= 1u)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for codes 769..772. Code 768 gives -1, which wraps to the uint maximum, so the
        /// result is false.
        /// </summary>
        public static bool IsValidVersion(uhedu version)
        {
            if ((uint)((ushort)version - 769) <= 3u)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns quetn&lt;uhsqe&gt;.lnbdl for null, empty or unmatched input; a match returns its
        /// mode converted to quetn&lt;uhsqe&gt;. The input is lowercased first and compared with
        /// the texts GetPskModeName returns.
        /// </summary>
        public static quetn<uhsqe> ParsePskMode(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return quetn<uhsqe>.lnbdl;
            }
            string text = name.ToLowerInvariant();
            if (text == go.hd(9144))
            {
                return (quetn<uhsqe>)uhsqe.uirwn;
            }
            if (text == go.hd(9137))
            {
                return (quetn<uhsqe>)uhsqe.kshif;
            }
            return quetn<uhsqe>.lnbdl;
        }
        /// <summary>
        /// Follows the same pattern for schemes: each go.hd text it checks is the one
        /// GetSignatureSchemeName returns for the member given back, and lnbdl covers null, empty
        /// or unmatched input.
        /// </summary>
        public static quetn<lnwmx> ParseSignatureScheme(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return quetn<lnwmx>.lnbdl;
            }
            string text = name.ToLowerInvariant();
            if (text == go.hd(9001))
            {
                return (quetn<lnwmx>)lnwmx.bpchc;
            }
            if (text == go.hd(9016))
            {
                return (quetn<lnwmx>)lnwmx.xagri;
            }
            if (text == go.hd(8971))
            {
                return (quetn<lnwmx>)lnwmx.ddgds;
            }
            if (text == go.hd(8986))
            {
                return (quetn<lnwmx>)lnwmx.tlhsn;
            }
            if (text == go.hd(8419))
            {
                return (quetn<lnwmx>)lnwmx.myptu;
            }
            if (text == go.hd(8392))
            {
                return (quetn<lnwmx>)lnwmx.phsdq;
            }
            if (text == go.hd(8401))
            {
                return (quetn<lnwmx>)lnwmx.sctyj;
            }
            if (text == go.hd(8381))
            {
                return (quetn<lnwmx>)lnwmx.kshzr;
            }
            if (text == go.hd(8329))
            {
                return (quetn<lnwmx>)lnwmx.ojbko;
            }
            if (text == go.hd(8237))
            {
                return (quetn<lnwmx>)lnwmx.ddcmr;
            }
            if (text == go.hd(8229))
            {
                return (quetn<lnwmx>)lnwmx.ktqir;
            }
            if (text == go.hd(8341))
            {
                return (quetn<lnwmx>)lnwmx.wkqzc;
            }
            if (text == go.hd(8294))
            {
                return (quetn<lnwmx>)lnwmx.ygycf;
            }
            if (text == go.hd(8307))
            {
                return (quetn<lnwmx>)lnwmx.mdpmk;
            }
            if (text == go.hd(8284))
            {
                // Returns code 513 by a direct cast, matching the numeric 513 tests in
                // CheckSignatureScheme and GetSignatureSchemeName.
                return (quetn<lnwmx>)(lnwmx)513;
            }
            if (text == go.hd(8227))
            {
                return (quetn<lnwmx>)lnwmx.exlsi;
            }
            return quetn<lnwmx>.lnbdl;
        }
    }
}
