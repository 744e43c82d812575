/*
 * Takes one aoybw item through a single Handle method that returns nothing.
 */
namespace huxpi;
internal interface IItemHandler
{
void Handle(aoybw item);
}
