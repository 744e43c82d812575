/*
 * Holds the data that gets signed: an optional version, a responder identifier, a produced-at
 * time, the dttvp list of dkkul entries and optional extensions. The building constructor takes
 * the identifier from a btmrw, wrapped under 1. Reading goes through rxsjg by tag, followed by
 * ufybv, which requires the identifier, the time and the list. xrxck writes them back and puts the
 * version first, but only when it is nonzero.
 */
using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;

namespace krqyc
{
    internal class lugcm : gtkmn
    {
        private const int DefaultVersion = 0;

        private tpanq version;

        private rnxhy responderId;

        private uwlxw producedAt;

        private dttvp responses;

        private wqtpb extensions;

        public dttvp ysgzo => responses;

        /// <summary>
        /// Creates and caches an empty set on first read; xrxck still leaves it out while Count is
        /// 0.
        /// </summary>
        public wqtpb riqpn => extensions ?? (extensions = wqtpb.hhvrc());

        internal lugcm()
        {
        }

        public lugcm(btmrw responder, DateTime producedAt, dttvp responses, params duuae[] extensions)
        {
            // The responder is wrapped under 1, the same form rxsjg builds for tag 65537.
            responderId = new rnxhy(new dikdp(responder), 1);
            this.producedAt = new uwlxw(producedAt, qnuru.uirvs);
            this.responses = responses;
            // A null or empty array leaves extensions null.
            if (extensions != null && extensions.Length != 0)
            {
                this.extensions = wqtpb.hhvrc(extensions);
            }
        }

        public void bitai(qnuru type, bool constructed, int tag)
        {
            hrjsg.huyif(qnuru.nnwfa, type, constructed);
        }

        public gtkmn rxsjg(qnuru type, bool constructed, int tag)
        {
            switch (tag)
            {
                case 1:
                    responses = new dttvp();
                    return responses;
                // Tag 65537 is a responder identifier form until one is set, and the extensions
                // slot after that. Example: tags 65537, 0, 1, 65537 give responder, producedAt,
                // responses, then extensions.
                case 65537:
                    if (responderId != null)
                    {
                        extensions = new wqtpb();
                        return new rnxhy(extensions, 1);
                    }
                    responderId = new rnxhy(racme.bffkg(type, constructed, tag), 1);
                    return responderId;
                // Tag 65538 always gives the identifier form wrapped under 2 and replaces any
                // earlier identifier.
                case 65538:
                    responderId = new rnxhy(racme.bffkg(type, constructed, tag), 2);
                    return responderId;
                case 65536:
                    version = new tpanq();
                    return new rnxhy(version, 0);
                case 0:
                    producedAt = new uwlxw();
                    return producedAt;
                default:
                    return null;
            }
        }

        public void ufybv()
        {
            if (responderId == null)
            {
                throw new System.Security.Cryptography.CryptographicException(aw.bq(510));
            }
            if (producedAt == null)
            {
                throw new System.Security.Cryptography.CryptographicException(aw.bq(468));
            }
            if (responses == null)
            {
                throw new System.Security.Cryptography.CryptographicException(aw.bq(265));
            }
            // Extensions are optional and get their own xhgjj call only when present.
            extensions?.xhgjj();
        }

        public void rpmxb(byte[] buffer, int offset, int count)
        {
        }

        public void xrxck(icapz writer)
        {
            List<gtkmn> list = new List<gtkmn>();
            list.Add(responderId);
            list.Add(producedAt);
            list.Add(responses);
            List<gtkmn> list2 = list;
            // A version whose xpmtx() is 0 is left out, so a read version of 0 is not written
            // back; any other value is inserted at the front.
            if (version != null && version.xpmtx() != 0)
            {
                list2.Insert(0, new rnxhy(version, 0));
            }
            if (extensions != null && extensions.Count > 0)
            {
                list2.Add(new rnxhy(extensions, 1));
            }
            writer.ilhek(list2);
        }
    }
}
