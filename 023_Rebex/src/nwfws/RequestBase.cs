/*
 * Abstract request base: subclasses must supply CreateResult; construction arguments go straight
 * to the base.
 */
namespace nwfws
{
    internal abstract class RequestBase : wkyqx
    {
        public abstract blnyd CreateResult();

        public RequestBase(datpa context, kquxt options) : base(context, options)
        {
        }
    }
}
