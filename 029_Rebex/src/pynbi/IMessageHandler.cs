/*
 * Callback contract: an implementer receives each lztpb message through HandleMessage.
 */
namespace pynbi
{
    internal interface IMessageHandler
    {
        void HandleMessage(
            lztpb message);
    }
}
