/*
 * Single-method contract that accepts one nmvdf item per Process call.
 */
namespace TerminalInternals
{
    internal interface IItemSink
    {
        void Process(nmvdf item);
    }
}
