/*
 * Supplies the delegates that turn a KeyAlgorithmInfo into a gywgc. Each public property returns a
 * new Func bound to one private Create method. Each Create method wraps the given KeyAlgorithmInfo
 * in one concrete type: bnasb, hcoxa, lzuau, ivzgx or pwsue. KeyAlgorithmInfo stores one of these
 * delegates per registered entry and calls it from CreateAlgorithm. The static constructor also
 * fills a table that maps each listed zvqjl omrdc value to the EC key-exchange, EC signature, DSA,
 * RSA or Diffie-Hellman delegate.
 */
using System;
using System.Collections.Generic;

namespace uvsbr
{
    internal static class AlgorithmFactories
    {
        private static Dictionary<string, Func<KeyAlgorithmInfo, gywgc>> factoriesByOid;

        static AlgorithmFactories()
        {
            // Several identifiers share one delegate kind. The collection initializer calls Add,
            // so two zvqjl members with the same omrdc value would throw ArgumentException during
            // static initialization.
            factoriesByOid = new Dictionary<string, Func<KeyAlgorithmInfo, gywgc>>
            {
                { zvqjl.xdhmu.omrdc, Dsa },
                { zvqjl.iwcic.omrdc, EcKeyExchange },
                { zvqjl.sygxs.omrdc, EcKeyExchange },
                { zvqjl.nnflz.omrdc, EcKeyExchange },
                { zvqjl.yimvw.omrdc, EcSignature },
                { zvqjl.nppio.omrdc, EcSignature },
                { zvqjl.wfkdx.omrdc, EcSignature },
                { zvqjl.pfgrw.omrdc, EcKeyExchange },
                { zvqjl.jzybm.omrdc, EcKeyExchange },
                { zvqjl.hayyj.omrdc, EcKeyExchange },
                { zvqjl.bdxnu.omrdc, EcSignature },
                { zvqjl.donkz.omrdc, EcSignature },
                { zvqjl.hzijc.omrdc, EcSignature },
                { zvqjl.elreq.omrdc, EcKeyExchange },
                { zvqjl.dgutr.omrdc, Rsa },
                { zvqjl.csdpe.omrdc, DiffieHellman }
            };
        }

        /// <summary>
        /// Each read allocates a new delegate instance, so two reads are not reference-equal even
        /// though they call the same method.
        /// </summary>
        public static Func<KeyAlgorithmInfo, gywgc> DiffieHellman
        {
            get
            {
                return new Func<KeyAlgorithmInfo, gywgc>(CreateDiffieHellman);
            }
        }

        public static Func<KeyAlgorithmInfo, gywgc> Rsa
        {
            get
            {
                return new Func<KeyAlgorithmInfo, gywgc>(CreateRsa);
            }
        }

        public static Func<KeyAlgorithmInfo, gywgc> Dsa
        {
            get
            {
                return new Func<KeyAlgorithmInfo, gywgc>(CreateDsa);
            }
        }

        public static Func<KeyAlgorithmInfo, gywgc> EcSignature
        {
            get
            {
                return new Func<KeyAlgorithmInfo, gywgc>(CreateEcSignature);
            }
        }

        public static Func<KeyAlgorithmInfo, gywgc> EcKeyExchange
        {
            get
            {
                return new Func<KeyAlgorithmInfo, gywgc>(CreateEcKeyExchange);
            }
        }

        /// <summary>
        /// The argument is not checked here and goes straight to the wrapper constructor, so each
        /// call yields a new object.
        /// </summary>
        private static gywgc CreateEcKeyExchange(KeyAlgorithmInfo algorithm)
        {
            return new bnasb(algorithm);
        }

        private static gywgc CreateEcSignature(KeyAlgorithmInfo algorithm)
        {
            return new hcoxa(algorithm);
        }

        private static gywgc CreateDsa(KeyAlgorithmInfo algorithm)
        {
            return new lzuau(algorithm);
        }

        private static gywgc CreateRsa(KeyAlgorithmInfo algorithm)
        {
            return new ivzgx(algorithm);
        }

        private static gywgc CreateDiffieHellman(KeyAlgorithmInfo algorithm)
        {
            return new pwsue(algorithm);
        }
    }
}
