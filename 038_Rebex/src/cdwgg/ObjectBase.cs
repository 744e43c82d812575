/*
 * Abstract base that answers interface requests by casting itself to the requested type.
 */
namespace cdwgg
{
    internal abstract class ObjectBase : jxqve
    {
        public virtual TInterface GetInterface<TInterface>() where TInterface : class
        {
            // Gives null rather than throwing when this object does not implement TInterface.
            return this as TInterface;
        }

        protected ObjectBase()
        {
        }
    }
}
