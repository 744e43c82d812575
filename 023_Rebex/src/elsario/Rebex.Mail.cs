/*
 * Abstract base whose subclasses each supply CreateHandler; constructor arguments go straight to
 * kwbvn.
 */
namespace elsario
{
    internal abstract class HandlerFactoryBase : kwbvn
    {
        public abstract hyddi CreateHandler();
        public HandlerFactoryBase(llbwd context, ycozd options) : base(context, options)
        {
        }
    }
}
