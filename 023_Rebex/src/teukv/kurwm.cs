/*
 * Abstract fhvir subclass whose tejpm override returns whatever yfjkt the derived class supplies
 * through vtdaw.
 */
namespace teukv
{
    internal abstract class kurwm : fhvir
    {
        public abstract yfjkt vtdaw { get; }

        public kurwm(jmayq source, fiyud context) : base(source, context)
        {
        }

        public override yfjkt tejpm()
        {
            return vtdaw;
        }
    }
}
