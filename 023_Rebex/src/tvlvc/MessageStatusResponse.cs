/*
 * Abstract status response whose subclasses must report a recipient; it passes its context and
 * data to tcagu's constructor.
 */
using Rebex.Net;
namespace tvlvc
{
    abstract class MessageStatusResponse : tcagu
    {
        public abstract mkdvw GetRecipient();

        public MessageStatusResponse(trpbw context, udoro data) : base(context, data)
        {
        }
    }
}
