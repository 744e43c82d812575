/*
 * Abstract writer that hands its message model and formatting options unchanged to ModelWriter.
 */
using FormattingOptions = Rebex.Mail.Formatting.FormattingOptions;
using MessageModel = Rebex.Mail.Formatting.MessageModel;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace Rebex.Mail.Protocols
{
    internal abstract class MessageWriterBase : ModelWriter
    {
        /// <summary>
        /// Each concrete subclass chooses which ContentWriter to return; this class places no
        /// constraint on it.
        /// </summary>
        public abstract ContentWriter CreateContentWriter();
        
        public MessageWriterBase(MessageModel model, FormattingOptions formatting)
            : base(model, formatting)
        {
        }
    }
}
