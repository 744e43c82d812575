/*
 * Wraps an hjrtk-based key behind the zodmb, vtfnw and klevx contracts. It exports the key through
 * occpd, produces results from data through the base bbiid and xynry helpers, and loads or saves
 * the key as an rbtja blob. ajybz, rpikl, wvajq and shlid call sgdzw before doing anything else.
 * enkdl, nrqqe and nyuyt do not.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using Rebex.Security.Certificates;

namespace irekm
{
    [SecuritySafeCritical]
    internal class canhq : hjrtk, zodmb, vtfnw, klevx
    {
        public canhq(fukzb algorithmDescriptor)
            : base(algorithmDescriptor)
        {
        }

        /// <summary>
        /// Reports no supported parameter set for any input, since parameters is never read.
        /// </summary>
        public override bool umkkg(lmiqn parameters)
        {
            return false;
        }

        public byte[] enkdl()
        {
            var key = nebzm();
            return occpd.lrkke(key);
        }

        public virtual wvewx ajybz(byte[] data)
        {
            sgdzw();
            return bbiid(data);
        }

        public byte[] rpikl(byte[] data)
        {
            sgdzw();

            var sig = xynry(data);
            // Unlike ajybz, the raw xynry result is passed through hgfkv.biubi before it is
            // returned.
            return hgfkv.biubi(sig);
        }

        /// <summary>
        /// Loads the key from binary blob.
        /// </summary>
        /// <param name="blob">Binary blob.</param>
        public void nrqqe(rbtja blob)
        {
            // Fields are tested in priority order. A non-empty hsvcd wins even when nyzjb is also
            // filled, and a non-empty nyzjb comes next. A blob with both fields null or empty
            // falls through to knicm.
            if (blob.hsvcd != null && blob.hsvcd.Length > 0)
            {
                byte[] algo = occpd.bvirq(blob, true, true);
                hvzvk(algo);
            }
            else
            {
                if (blob.nyzjb != null && blob.nyzjb.Length > 0) {
                    byte[] pub = occpd.bvirq(blob, false, true);
                    trqdf(pub);
                    return;
                }

                knicm(blob);
            }
        }

        public override void wvajq(lomfz parameters)
        {
            sgdzw();
            throw new NotSupportedException();
        }

        /// <summary>
        /// Makes a blob from the key.
        /// </summary>
        /// <param name="includePrivate">A private key will be included if possible and if this value is true.</param>
        public rbtja shlid(bool includePrivate)
        {
            sgdzw();

            bool ecskAvailable = qiecf();

            if (!ecskAvailable) {
                // When qiecf reports false, knicm(null) runs before either blob is built.
                knicm(null);
            }

            if (includePrivate && psiqp) {
                return occpd.qaybb(hjdte());
            }

            return occpd.whrrp(nebzm());
        }

        protected override byte[] nyuyt(byte[] blob)
        {
            rbtja keyBlob = occpd.whrrp(nebzm());
            // The blob built from nebzm keeps its other fields, but nyzjb is replaced by the
            // caller's bytes before re-encoding with the same bvirq flags that nrqqe uses for that
            // field.
            keyBlob.nyzjb = blob;
            return occpd.bvirq(keyBlob, false, true);
        }
    }
}
