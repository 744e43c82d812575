/*
 * Holds a signed response: the encoded response data bytes, a signature algorithm, a signature and
 * optional certificates. The signing constructor encodes a lugcm, signs exactly those bytes and
 * keeps them. On reading, rxsjg stores the raw bytes, and ufybv later parses them into lugcm.
 * ypwcn checks the signature over the stored raw bytes rather than over a fresh encoding, so a
 * response that was read in is verified against the bytes actually received.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace krqyc
{
    internal class jvqqn : gtkmn
    {
        private lzyxk rawResponseData;

        private lugcm responseData;

        private bzgvk signatureAlgorithm;

        private obwdj signature;

        private ngnfg certificates;

        public lugcm lwmah => responseData;

        public bzgvk pypwu => signatureAlgorithm;

        public ngnfg sfhmd => certificates;

        internal jvqqn()
        {
        }

        public jvqqn(kddvs signer, btmrw responder, DateTime producedAt, dttvp responses, params duuae[] extensions)
        {
            responseData = new lugcm(responder, producedAt, responses, extensions);
            // The bytes kept in rawResponseData are the same ones signed below, so later writing
            // and verifying use identical data.
            byte[] encoded = icapz.qmftm(responseData);
            rawResponseData = new lzyxk(encoded);
            signatureAlgorithm = signer.gyclu;
            byte[] sign = signer.iqcwx(encoded);
            signature = new obwdj(sign, 0);
        }

        public bool ypwcn(ykaqp verifier)
        {
            if (verifier != null)
            {
                ohovm obj = new ohovm
                {
                    aotph = signatureAlgorithm.vaycs(true)
                };
                obj.nbojm = SignatureFormat.Pkcs;
                // The check runs over the kept bytes in Pkcs format, using the value that
                // signatureAlgorithm.vaycs(true) gives.
                return verifier.nzuqz(rawResponseData.qvfop, signature.dmwie, obj);
            }
            throw new ArgumentNullException(aw.bq(5405));
        }

        public void bitai(qnuru type, bool constructed, int tag)
        {
            hrjsg.huyif(qnuru.nnwfa, type, constructed);
        }

        public gtkmn rxsjg(qnuru type, bool constructed, int tag)
        {
            switch (tag)
            {
                case 0:
                    rawResponseData = new lzyxk();
                    return rawResponseData;
                case 65536:
                    certificates = new ngnfg(false);
                    return new rnxhy(certificates, 0);
                case 2:
                    signature = new obwdj();
                    return signature;
                case 1:
                    signatureAlgorithm = new bzgvk();
                    return signatureAlgorithm;
                default:
                    return null;
            }
        }

        public void ufybv()
        {
            if (rawResponseData == null)
            {
                throw new CryptographicException(aw.bq(541));
            }
            if (signatureAlgorithm == null)
            {
                throw new CryptographicException(aw.bq(624));
            }
            if (signature == null)
            {
                throw new CryptographicException(aw.bq(445));
            }
            // responseData is filled only here, after all children are read, so lwmah stays null
            // on a read instance until ufybv runs.
            responseData = new lugcm();
            hrjsg.kbqto(responseData, rawResponseData.qvfop);
            certificates?.xhgjj();
        }

        public void rpmxb(byte[] buffer, int offset, int count)
        {
        }

        public void xrxck(icapz writer)
        {
            // Certificates are written, wrapped under 0, only when there is at least one;
            // otherwise only the three required parts are written.
            if (certificates != null && certificates.Count != 0)
            {
                writer.sbvhk(rawResponseData, signatureAlgorithm, signature, new rnxhy(certificates, 0));
                return;
            }
            writer.sbvhk(rawResponseData, signatureAlgorithm, signature);
        }

        public static readonly hzsfw vzady = (hzsfw)aw.bq(403);
    }
}
