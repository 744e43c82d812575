/*
 * Abstract element base whose subclasses supply ResolvedItem, which amqma returns unchanged.
 */
namespace dfxzw
{
    internal abstract class ResolvedItemElement : oixjb
    {
        public abstract woadg ResolvedItem
        {
            get;
        }

        public ResolvedItemElement(wytal owner, qdamg context)
            : base(owner, context)
        {
        }

        /// <summary>
        /// Reads the abstract property on every call, without caching its value.
        /// </summary>
        public override woadg amqma()
        {
            return ResolvedItem;
        }
    }
}
