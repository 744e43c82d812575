/*
 * Shared base for the ECDSA and ECDH wrappers. It reads the curve id once from the exported public
 * parameters and builds public and private key objects by converting dfjbv output through
 * nrmfd.ewyhu.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace tzguv
{
    internal abstract class cniul : iybqu
    {
        private readonly string curveId;

        protected cniul(AsymmetricAlgorithm algorithm, bool ownsAlgorithm)
            : base(algorithm, ownsAlgorithm)
        {
            // Calls the abstract dfjbv from the base constructor, so each override must work
            // before the derived constructor body runs.
            offxf parameters = nrmfd.ewyhu(this.dfjbv(false));

            this.curveId = parameters.xfksu;
        }

        protected string ippyx
        {
            get
            {
                return this.curveId;
            }
        }


        public abstract ECParameters dfjbv(bool includePrivateParameters);

        public override atias kkyep()
        {
            return new atias(nrmfd.ewyhu(dfjbv(false)));
        }

        public override kdffz ypuuu(bool exportable)
        {
            return new kdffz(nrmfd.ewyhu(dfjbv(true)), new System.Nullable<Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId>(qafgx));
        }
    }
}
