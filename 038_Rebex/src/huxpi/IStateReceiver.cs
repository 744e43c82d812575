/*
 * Receives a bool state value and attaches a bkzws item.
 */
namespace huxpi;
internal interface IStateReceiver
{
void SetState(bool value);
void Attach(bkzws item);
}
