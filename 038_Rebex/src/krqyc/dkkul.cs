/*
 * Models one entry that pairs a certificate identifier with a status, a required thisUpdate time,
 * an optional nextUpdate time and optional extensions, and reads or writes it through gtkmn. On
 * reading, bitai checks the outer element and rxsjg creates the field chosen by each child's tag.
 * ufybv then rejects a missing identifier, status or thisUpdate. Some tags are shared, so rxsjg
 * uses whether thisUpdate is set to tell the status from the later optional fields; the status
 * must therefore come before thisUpdate.
 */
using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;

namespace krqyc
{
    public class dkkul : gtkmn
    {
        private rejjl certificateId;

        private jzzom certificateStatus;

        private uwlxw thisUpdate;

        private uwlxw nextUpdate;

        private wqtpb extensions;

        public rejjl sxsrd => certificateId;

        public jzzom zxixq => certificateStatus;

        public DateTime ukaym => thisUpdate.gmfyy();

        /// <summary>
        /// Null when no nextUpdate was given or read; otherwise its converted time.
        /// </summary>
        public DateTime? qdlrs
        {
            get
            {
                if (nextUpdate != null)
                {
                    return nextUpdate.gmfyy();
                }
                return null;
            }
        }

        /// <summary>
        /// Creates and caches an empty set on first read, so extensions becomes non-null; xrxck
        /// still leaves it out while Count is 0.
        /// </summary>
        public wqtpb utqhi => extensions ?? (extensions = wqtpb.hhvrc());

        internal dkkul()
        {
        }

        public dkkul(rejjl certificateId, jzzom certificateStatus, DateTime thisUpdate, DateTime? nextUpdate, params duuae[] extensions)
        {
            this.certificateId = certificateId;
            this.certificateStatus = certificateStatus;
            // Both times are stored as uwlxw of type qnuru.uirvs; a null nextUpdate leaves that
            // field null, so it is not written.
            this.thisUpdate = new uwlxw(thisUpdate, qnuru.uirvs);
            if (nextUpdate.HasValue)
            {
                this.nextUpdate = new uwlxw(nextUpdate.Value, qnuru.uirvs);
            }
            // A null or empty array leaves extensions null instead of holding an empty set.
            if (extensions != null && extensions.Length != 0)
            {
                this.extensions = wqtpb.hhvrc(extensions);
            }
        }

        void gtkmn.bitai(qnuru type, bool constructed, int tag)
        {
            hrjsg.huyif(qnuru.nnwfa, type, constructed);
        }

        gtkmn gtkmn.rxsjg(qnuru type, bool constructed, int tag)
        {
            switch (tag)
            {
                case 0:
                    certificateId = new rejjl();
                    return certificateId;
                case 1:
                    thisUpdate = new uwlxw();
                    return thisUpdate;
                // Once thisUpdate exists, tag 65536 is the nextUpdate slot; before that it is a
                // status form. Example: children tagged 0, 65536, 1, 65536 give certificateId,
                // status, thisUpdate, then nextUpdate.
                case 65536:
                    if (thisUpdate != null)
                    {
                        nextUpdate = new uwlxw();
                        return new rnxhy(nextUpdate, 0);
                    }
                    certificateStatus = jzzom.decva(type, constructed, tag);
                    return certificateStatus;
                // Likewise, 65537 is a status form before thisUpdate and the extensions slot after
                // it.
                case 65537:
                    if (thisUpdate == null)
                    {
                        certificateStatus = jzzom.decva(type, constructed, tag);
                        return certificateStatus;
                    }
                    extensions = new wqtpb();
                    return new rnxhy(extensions, 1);
                case 65538:
                    certificateStatus = jzzom.decva(type, constructed, tag);
                    return certificateStatus;
                default:
                    return null;
            }
        }

        void gtkmn.ufybv()
        {
            if (certificateId == null)
            {
                throw new System.Security.Cryptography.CryptographicException(aw.bq(383));
            }
            if (certificateStatus == null)
            {
                throw new System.Security.Cryptography.CryptographicException(aw.bq(344));
            }
            if (thisUpdate == null)
            {
                throw new System.Security.Cryptography.CryptographicException(aw.bq(141));
            }
            extensions?.xhgjj();
        }

        void gtkmn.rpmxb(byte[] buffer, int offset, int count)
        {
        }

        /// <summary>
        /// Identifier, status and thisUpdate always go first; nextUpdate and extensions follow,
        /// wrapped under 0 and 1, only when set, matching what rxsjg reads back.
        /// </summary>
        void gtkmn.xrxck(icapz writer)
        {
            List<gtkmn> list = new List<gtkmn>();
            list.Add(certificateId);
            list.Add(certificateStatus);
            list.Add(thisUpdate);
            List<gtkmn> list2 = list;
            if (nextUpdate != null)
            {
                list2.Add(new rnxhy(nextUpdate, 0));
            }
            if (extensions != null && extensions.Count > 0)
            {
                list2.Add(new rnxhy(extensions, 1));
            }
            writer.ilhek(list2);
        }
    }
}
