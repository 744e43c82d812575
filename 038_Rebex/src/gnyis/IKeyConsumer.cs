/*
 * Receives a key value through a single Load call.
 */
namespace gnyis
{
    internal interface IKeyConsumer
    {
        void Load(leuqp key);
    }
}
