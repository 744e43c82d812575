/*
 * Forwards its storeUri and options to the base constructor and leaves handler creation to each
 * subclass.
 */
using bgzyh;

namespace bgzyh
{
    internal abstract class MessageStore : gyxfo
    {
        public MessageStore(yvuji storeUri, jhnzn options) : base(storeUri, options)
        {
        }

        public abstract mfnhu CreateHandler();
    }
}
