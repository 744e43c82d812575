/*
 * Abstract olppg subtype: derived classes must implement GetMessage, and the constructor hands
 * both arguments to the base.
 */
namespace mjyed
{
    abstract class EmbeddedMessagePart : olppg
    {
        public abstract fqttw GetMessage();

        public EmbeddedMessagePart(galxj source, hoygo options) : base(source, options)
        {
        }
    }
}
