/*
 * Maps asymmetric descriptors to the code that creates their working algorithm objects. Each
 * public property returns a new delegate to one private Create method, which wraps the given eagty
 * in a new instance of a concrete ibfhi type; eagty passes these delegates to its constructor and
 * calls them in rikpv. The static constructor also fills a private dictionary from fdgoy yqvan
 * values to the same delegates.
 */
namespace oflwg
{
    using System;
    using System.Collections.Generic;

    internal static class tuexa
    {
        private static Dictionary<string, Func<eagty, ibfhi>> algorithmFactories;
        /// <summary>
        /// Each getter allocates a new delegate object on every read; the target method is always
        /// the same.
        /// </summary>
        public static Func<eagty, ibfhi> cdvdf
        {
            get
            {
                return new Func<eagty, ibfhi>(tuexa.CreateDiffieHellman);
            }
        }

        public static Func<eagty, ibfhi> jrrjf
        {
            get
            {
                return new Func<eagty, ibfhi>(tuexa.CreateRsa);
            }
        }

        public static Func<eagty, ibfhi> uobbj
        {
            get
            {
                return new Func<eagty, ibfhi>(tuexa.CreateDsa);
            }
        }

        public static Func<eagty, ibfhi> ogoew
        {
            get
            {
                return new Func<eagty, ibfhi>(tuexa.CreateEcdsa);
            }
        }

        public static Func<eagty, ibfhi> cihqe
        {
            get
            {
                return new Func<eagty, ibfhi>(tuexa.CreateEcdh);
            }
        }

        /// <summary>
        /// Each Create method builds a new object on every call and hands it the descriptor it
        /// serves.
        /// </summary>
        private static ibfhi CreateEcdh(eagty descriptor)
        {
            return new rmfdc(descriptor);
        }

        private static ibfhi CreateEcdsa(eagty descriptor)
        {
            return new vziny(descriptor);
        }

        private static ibfhi CreateDsa(eagty descriptor)
        {
            return new zsfsa(descriptor);
        }

        private static ibfhi CreateRsa(eagty descriptor)
        {
            return new lsngc(descriptor);
        }

        private static ibfhi CreateDiffieHellman(eagty descriptor)
        {
            return new fjugy(descriptor);
        }
        /// <summary>
        /// Keys are yqvan values of fdgoy entries: DSA, RSA and DH each get one, while several EC
        /// curve values each get the ECDH or ECDSA factory. Dictionary.Add throws on a repeated
        /// key, which would make the type initializer fail.
        /// </summary>
        static tuexa()
        {
            Dictionary<string, Func<eagty, ibfhi>> factories = new Dictionary<string, Func<eagty, ibfhi>>();
            factories.Add(fdgoy.yyvhu.yqvan, tuexa.uobbj);
            factories.Add(fdgoy.apfbr.yqvan, tuexa.cihqe);
            factories.Add(fdgoy.djzwu.yqvan, tuexa.cihqe);
            factories.Add(fdgoy.odufo.yqvan, tuexa.cihqe);
            factories.Add(fdgoy.udauk.yqvan, tuexa.ogoew);
            factories.Add(fdgoy.cgeef.yqvan, tuexa.ogoew);
            factories.Add(fdgoy.jhmuc.yqvan, tuexa.ogoew);
            factories.Add(fdgoy.syqbo.yqvan, tuexa.cihqe);
            factories.Add(fdgoy.dwrrk.yqvan, tuexa.cihqe);
            factories.Add(fdgoy.wvgfh.yqvan, tuexa.cihqe);
            factories.Add(fdgoy.xulnh.yqvan, tuexa.ogoew);
            factories.Add(fdgoy.txwsy.yqvan, tuexa.ogoew);
            factories.Add(fdgoy.rqons.yqvan, tuexa.ogoew);
            factories.Add(fdgoy.erqem.yqvan, tuexa.cihqe);
            factories.Add(fdgoy.blhjg.yqvan, tuexa.jrrjf);
            factories.Add(fdgoy.jcjhw.yqvan, tuexa.cdvdf);
            tuexa.algorithmFactories = factories;
        }
    }
}
