/*
 * Supplies one factory per algorithm family, each wrapping a descriptor in a new implementation
 * object. AlgorithmDescriptor stores one of these delegates and calls it from CreateAlgorithm. The
 * static constructor also builds a table from the lmyhg values of sixteen ltnqx identifiers to the
 * matching factory.
 */
using System;
using System.Collections.Generic;

namespace garrito
{
    internal static class AlgorithmFactories
    {
        /// <summary>
        /// Filled once by the static constructor and keyed by each identifier's lmyhg value.
        /// </summary>
        private static Dictionary<string, Func<AlgorithmDescriptor, cxiqo>> s_factoriesByIdentifier;

        public static Func<AlgorithmDescriptor, cxiqo> DiffieHellman => CreateDiffieHellman;

        public static Func<AlgorithmDescriptor, cxiqo> Rsa => CreateRsa;

        public static Func<AlgorithmDescriptor, cxiqo> Dsa => CreateDsa;

        public static Func<AlgorithmDescriptor, cxiqo> Ecdsa => CreateEcdsa;

        public static Func<AlgorithmDescriptor, cxiqo> Ecdh => CreateEcdh;

        static AlgorithmFactories()
        {
            // Dictionary.Add throws on a repeated key, so the sixteen lmyhg values must all
            // differ; otherwise the type initializer fails and the class cannot be used.
            Dictionary<string, Func<AlgorithmDescriptor, cxiqo>> dictionary = new Dictionary<string, Func<AlgorithmDescriptor, cxiqo>>();
            dictionary.Add(ltnqx.tkoju.lmyhg, Dsa);
            dictionary.Add(ltnqx.kxcon.lmyhg, Ecdh);
            dictionary.Add(ltnqx.orlfw.lmyhg, Ecdh);
            dictionary.Add(ltnqx.bfznq.lmyhg, Ecdh);
            dictionary.Add(ltnqx.jqqlr.lmyhg, Ecdsa);
            dictionary.Add(ltnqx.xbhtz.lmyhg, Ecdsa);
            dictionary.Add(ltnqx.bcsay.lmyhg, Ecdsa);
            dictionary.Add(ltnqx.uneja.lmyhg, Ecdh);
            dictionary.Add(ltnqx.uvwfv.lmyhg, Ecdh);
            dictionary.Add(ltnqx.mywfj.lmyhg, Ecdh);
            dictionary.Add(ltnqx.uoqlv.lmyhg, Ecdsa);
            dictionary.Add(ltnqx.wthev.lmyhg, Ecdsa);
            dictionary.Add(ltnqx.kkffu.lmyhg, Ecdsa);
            dictionary.Add(ltnqx.miqsf.lmyhg, Ecdh);
            // The same identifiers that the RSA and Diffie-Hellman descriptors use map to the same
            // families here.
            dictionary.Add(ltnqx.bzyff.lmyhg, Rsa);
            dictionary.Add(ltnqx.lrkxe.lmyhg, DiffieHellman);
            s_factoriesByIdentifier = dictionary;
        }

        /// <summary>
        /// Each factory passes the descriptor to the new object's constructor and returns a new
        /// instance on every call.
        /// </summary>
        private static cxiqo CreateEcdh(AlgorithmDescriptor p0)
        {
            return new efpvy(p0);
        }

        private static cxiqo CreateEcdsa(AlgorithmDescriptor p0)
        {
            return new vrlfp(p0);
        }

        private static cxiqo CreateDsa(AlgorithmDescriptor p0)
        {
            return new rgmar(p0);
        }

        private static cxiqo CreateRsa(AlgorithmDescriptor p0)
        {
            return new ohliw(p0);
        }

        private static cxiqo CreateDiffieHellman(AlgorithmDescriptor p0)
        {
            return new lhcec(p0);
        }
    }
}
