/*
 * Decides which extension kinds each handshake message type may carry, using a fixed table keyed
 * by ccgmz. IsAllowed looks up the list for the message type and accepts the extension if it is in
 * that list or is a value not declared in gkhji at all. The header overload forwards the header's
 * cmlkj. HandshakeMessageDeserializer and ServerHelloDeserializer call it while parsing extensions
 * and throw unbfd when it returns false.
 */
using System;
using System.Collections.Generic;

namespace briletia
{
    internal class ExtensionMessagesRules
    {
        /// <summary>
        /// Ten message types have entries, and the table is static, so all instances share it. An
        /// empty list, as for ccgmz.rhdig, ccgmz.figbb, ccgmz.tfmhv and ccgmz.ljwce, rejects every
        /// declared extension kind. ccgmz.mzjty allows 21 kinds, and ccgmz.jfdff allows only
        /// gkhji.hhnmr.
        /// </summary>
        private static readonly Dictionary<ccgmz, List<gkhji>> AllowedExtensions =
            new Dictionary<ccgmz, List<gkhji>>
            {
                {
                    ccgmz.mzjty, new List<gkhji>
                    {
                        gkhji.xmrgb,
                        gkhji.asumk,
                        gkhji.bebjk,
                        gkhji.uehsw,
                        gkhji.eofdw,
                        gkhji.eckgt,
                        gkhji.jidab,
                        gkhji.mbqrq,
                        gkhji.aawgr,
                        gkhji.pacfv,
                        gkhji.tienr,
                        gkhji.tbygw,
                        gkhji.zzxvq,
                        gkhji.dkxzx,
                        gkhji.kodsx,
                        gkhji.hhnmr,
                        gkhji.frprj,
                        gkhji.cdaue,
                        gkhji.jgseb,
                        gkhji.iiwre,
                        gkhji.atald
                    }
                },
                {
                    ccgmz.zaiky, new List<gkhji>
                    {
                        gkhji.zzxvq,
                        gkhji.dkxzx,
                        gkhji.cdaue,
                        gkhji.frprj,
                        gkhji.mbqrq
                    }
                },
                {
                    ccgmz.ryweo, new List<gkhji>
                    {
                        gkhji.xmrgb,
                        gkhji.asumk,
                        gkhji.uehsw,
                        gkhji.eckgt,
                        gkhji.jidab,
                        gkhji.mbqrq,
                        gkhji.pacfv,
                        gkhji.tienr,
                        gkhji.hhnmr
                    }
                },
                {
                    ccgmz.hxuru, new List<gkhji>
                    {
                        gkhji.bebjk,
                        gkhji.eofdw,
                        gkhji.aawgr,
                        gkhji.jgseb,
                        gkhji.wvzjs,
                        gkhji.atald
                    }
                },
                {
                    ccgmz.wmvll, new List<gkhji>
                    {
                        gkhji.bebjk,
                        gkhji.aawgr
                    }
                },
                {
                    ccgmz.rhdig, new List<gkhji>
                    {
                    }
                },
                {
                    ccgmz.figbb, new List<gkhji>
                    {
                    }
                },
                {
                    ccgmz.tfmhv, new List<gkhji>
                    {
                    }
                },
                {
                    ccgmz.jfdff, new List<gkhji>
                    {
                        gkhji.hhnmr
                    }
                },
                {
                    ccgmz.ljwce, new List<gkhji>
                    {
                    }
                }
            };
        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for a message type absent from the
        /// table. Example: (ccgmz.wmvll, gkhji.bebjk) is true and (ccgmz.wmvll, gkhji.xmrgb) is
        /// false.
        /// </summary>
        public bool IsAllowed(ccgmz messageType, gkhji extension)
        {
            // The unknown test runs first, so an undeclared extension value passes even for a
            // message type whose list is empty.
            return IsUnknown(extension) || AllowedExtensions[messageType].Contains(extension);
        }
        private static bool IsUnknown(gkhji extension)
        {
            // Enum.IsDefined is true only for values that match a declared member, so a wire value
            // cast to gkhji that matches none counts as unknown.
            return !Enum.IsDefined(typeof(gkhji), extension);
        }
        public bool IsAllowed(qiumx header, gkhji extension)
        {
            return IsAllowed(header.cmlkj, extension);
        }
    }
}
