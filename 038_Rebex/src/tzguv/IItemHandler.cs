/*
 * Handles a cjsck item through its single Handle method.
 */
namespace tzguv;

internal interface IItemHandler
{
    void Handle(cjsck item);
}
