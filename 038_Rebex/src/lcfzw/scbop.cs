/*
 * Supplies the factories that turn an idwkf description into its working ihfwd object. There is
 * one per algorithm family, and each wraps the description in a new cuhpx, kstok, rdbga, ctlqg or
 * etsui. idwkf stores these delegates per registered entry. A static table maps zwcif gvqbi
 * strings to the same factories.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using Rebex.Security.Cryptography;

namespace lcfzw
{
    internal static class scbop
    {
        private static Dictionary<string, Func<idwkf, ihfwd>> factoriesById;

        static scbop()
        {
            // The initializer throws on a duplicate gvqbi value. That would fail type
            // initialization and make every scbop member unusable.
            factoriesById = new Dictionary<string, Func<idwkf, ihfwd>>() { { zwcif.pzlwl!.gvqbi, cljpw }, { zwcif.culrz!.gvqbi, jgvjv }, { zwcif.roemc!.gvqbi, jgvjv }, { zwcif.hxjxt!.gvqbi, jgvjv }, { zwcif.kpwql!.gvqbi, fxsld }, { zwcif.ikduk!.gvqbi, fxsld }, { zwcif.xympy!.gvqbi, fxsld }, { zwcif.bzbbn!.gvqbi, jgvjv }, { zwcif.mniwi!.gvqbi, jgvjv }, { zwcif.gewwi!.gvqbi, jgvjv }, { zwcif.mdfmz!.gvqbi, fxsld }, { zwcif.rlzea!.gvqbi, fxsld }, { zwcif.qdpaw!.gvqbi, fxsld }, { zwcif.xirdl!.gvqbi, jgvjv }, { zwcif.holwe!.gvqbi, jangr }, { zwcif.bilij!.gvqbi, bbwof } };
        }

        public static Func<idwkf, ihfwd> bbwof => CreateDiffieHellman;
        public static Func<idwkf, ihfwd> jangr => CreateRsa;
        public static Func<idwkf, ihfwd> cljpw => CreateDsa;
        public static Func<idwkf, ihfwd> fxsld => CreateEcdsa;
        public static Func<idwkf, ihfwd> jgvjv => CreateEcdh;

        private static ihfwd CreateEcdh(idwkf p0) => new cuhpx(p0);

        private static ihfwd CreateEcdsa(idwkf p0) => new kstok(p0);

        private static ihfwd CreateDsa(idwkf p0) => new rdbga(p0);

        private static ihfwd CreateRsa(idwkf p0) => new ctlqg(p0);

        private static ihfwd CreateDiffieHellman(idwkf p0) => new etsui(p0);
    }
}
