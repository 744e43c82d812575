/*
 * Declares a callback that receives one item along with its long offset.
 */
namespace ZipInternals
{
    internal interface IItemHandler<T>
    {
        
        void Handle(T item, long offset);
    }
}
