/*
 * Callback contract: OnMessage receives an lqxfp message.
 */
namespace snsrg
{
    internal interface IMessageListener
    {
        void OnMessage(lqxfp message);
    }
}
