/*
 * Lets formatter subclasses declare their element kind as an abstract Kind property, which the
 * GetKind override returns as is.
 */
using ElementKind = Rebex.Mail.Internal.ElementKind;
using DocumentModel = Rebex.Mail.Formatting.DocumentModel;
using FormattingOptions = Rebex.Mail.Formatting.FormattingOptions;
namespace uspns
{
    internal abstract class KindedFormatterBase : FormatterBase
    {
        /// <summary>
        /// Concrete subclasses must supply this; it is read on each GetKind call.
        /// </summary>
        public abstract ElementKind Kind { get; }

        public KindedFormatterBase(DocumentModel model, FormattingOptions formatting) : base(model, formatting)
        {
        }

        public override ElementKind GetKind()
        {
            return Kind;
        }
    }
}
