/*
 * Wraps an inner ecqan with yezmq settings through its actaz base, hands each cptjl call to
 * fyzhh.nypdu together with itself, and reports a fixed name from ToString.
 */
using Rebex;
using Rebex.IO.FileSystem;

namespace elsario
{
    internal class HybridFsAliasPathProviderDecorator : actaz
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator (ecqan inner, yezmq settings)
            : base(inner, settings)
        {
        }

        public override string eytkk
        {
            get
            {
                // yaggq runs on every read, before kliej.srttd.yemkh is returned.
                yaggq();
                return kliej.srttd.yemkh;
            }
        }

        protected override iwknn cptjl (iwknn path, uluvz context)
        {
            return fyzhh.nypdu(path, context, this);
        }

        public override string ToString ()
        {
            return DecoratorName;
        }
    }
}
