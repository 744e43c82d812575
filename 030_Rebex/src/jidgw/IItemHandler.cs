/*
 * Handler contract whose single Handle method takes one cazsg item.
 */
namespace jidgw
{
    internal interface IItemHandler
    {
        void Handle(cazsg item);
    }
}
