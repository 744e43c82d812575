/*
 * State receiver that also hands back its bkzws item through GetItem.
 */
namespace huxpi;
internal interface IItemStateReceiver : IStateReceiver
{
bkzws GetItem();
}
