/*
 * Narrows MessageStatusResponse to responses that expose their recipient as a property.
 */
using Rebex.Net;
namespace tvlvc
{
    abstract class RecipientOKMessageStatusResponse : MessageStatusResponse
    {
        public abstract mkdvw Recipient
        {
            get;
        }

        public RecipientOKMessageStatusResponse(trpbw context, udoro data) : base(context, data)
        {
        }

        /// <summary>
        /// Routes the base class's abstract method to Recipient, so subclasses implement only the
        /// property.
        /// </summary>
        public override mkdvw GetRecipient()
        {
            return Recipient;
        }
    }
}
