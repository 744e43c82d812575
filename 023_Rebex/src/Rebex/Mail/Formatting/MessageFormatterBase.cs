/*
 * Abstract base whose subclasses implement CreateOutput, while the constructor just forwards the
 * model and formatting options to FormatterBase.
 */
namespace Rebex.Mail.Formatting
{
    internal abstract class MessageFormatterBase : FormatterBase
    {
        public abstract FormattedContent CreateOutput();

        public MessageFormatterBase(MessageModel model, FormattingOptions formatting)
            : base(model, formatting)
        {
        }
    }
}
