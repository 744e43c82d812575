/*
 * A message handler extended with settings, a counter, open, reset and reader creation.
 */
namespace cybas;

using System.Threading.Tasks;

internal interface IMessageChannel : IMessageHandler
{
    vyzws Settings { get; }
    djtms<int> Counter { get; }
    Task OpenAsync();
    void Reset();
    wqvhx CreateReader();
}
