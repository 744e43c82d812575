/*
 * Exposes this file system as a requested interface, and yields null when it does not implement
 * it.
 */
namespace tzguv
{
    internal abstract class VirtualFileSystem : VirtualFileSystemBase
    {
        /// <inheritdoc />
        public virtual TInterface GetServiceExt<TInterface>()
            where TInterface : class
        {
            return this as TInterface;
        }
    }
}
