/*
 * Adds an abstract GetValue to kqots and passes both constructor arguments straight to the base.
 */
namespace ekzwm
{
    internal abstract class ValueSourceBase : kqots
    {
        public abstract gmjvf GetValue();

        public ValueSourceBase(awvqf p0, qlwkf p1)
            : base(p0, p1) { }
    }
}
