/*
 * Chooses an ECDSA or ECDH key factory from an algorithm name made of the ecdsa-sha2- or
 * ecdh-sha2- prefix and a curve part. It returns null when the name, the curve or the platform is
 * not supported. Each instance keeps the curve id plus a generate delegate and an import delegate
 * taken from abrsr or pdtjg. batnf builds a new key on the curve from nrmfd.enedj, while dekzw and
 * aclrv convert private or public keys to ECParameters through nrmfd.xjagl before importing them.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace tzguv
{
    internal class utqlj : mggqs
    {
        private readonly string curveId;
        private readonly Func<ECCurve, sqmbq> generateKey;
        private readonly Func<ECParameters, sqmbq> importKey;

        private const string EcdsaPrefix = "ecdsa-sha2-";
        private const string EcdhPrefix = "ecdh-sha2-";


        public static bool dhkaz(string algorithmName)
        {
            return aqvjy(algorithmName) != null;
        }

        public static mggqs aqvjy(string algorithmName)
        {
            // A null name, ucicw.phozm being false or ucicw.vqrbc being true each disable this
            // factory before the name is parsed.
            if (algorithmName == null || !ucicw.phozm || ucicw.vqrbc)
            {
                return null;
            }

            string curve = uvwul.zsjrt(algorithmName);

            if (algorithmName.StartsWith(utqlj.EcdsaPrefix, StringComparison.Ordinal))
            {
                if (abrsr.jvnph(curve))
                {
                    return new utqlj(curve, abrsr.fgvyl, abrsr.puvvz);
                }
            }
            else if (algorithmName.StartsWith(utqlj.EcdhPrefix, StringComparison.Ordinal) && pdtjg.amxcg(curve))
            {
                return new utqlj(curve, pdtjg.jenum, pdtjg.hlbmk);
            }
            return null;
        }

        private utqlj(string curve, Func<ECCurve, sqmbq> generate, Func<ECParameters, sqmbq> import)
        {
            curveId = curve;
            generateKey = generate;
            importKey = import;
        }

        sqmbq mggqs.batnf()
        {
            ECCurve curve = nrmfd.enedj(curveId);
            return generateKey(curve);
        }

        sqmbq mggqs.dekzw(kdffz privateKey)
        {
            ECParameters parameters = nrmfd.xjagl(privateKey.mfxqu());
            return importKey(parameters);
        }

        sqmbq mggqs.aclrv(atias publicKey)
        {
            ECParameters parameters = nrmfd.xjagl(publicKey.klruo());
            return importKey(parameters);
        }
    }
}
