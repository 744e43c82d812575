/*
 * Attaches a bkzws item and closes asynchronously, with a force flag.
 */
namespace huxpi;
internal interface IClosableChannel
{
void Attach(bkzws item);
emrkg CloseAsync(bool force);
}
