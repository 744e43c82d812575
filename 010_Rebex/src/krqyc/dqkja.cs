/*
 * Wraps an inner xkixg and its settings through the tldax base, passes each address and context to
 * xlitr.imrgv along with itself, and names itself with a fixed string.
 */
namespace krqyc
{
    internal class dqkja : tldax
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public dqkja(xkixg inner, eejdf settings) : base(inner, settings)
        {
        }

        public override string tcind
        {
            get
            {
                // twabm is called on every read, before the value is fetched.
                twabm();
                return rvzqv.funes.hjwna;
            }
        }

        protected override zwpjs ojriy(zwpjs address, ymxig context)
        {
            return xlitr.imrgv(address, context, this);
        }

        public override string ToString()
        {
            return "HybridAliasPath";
        }
    }
}
