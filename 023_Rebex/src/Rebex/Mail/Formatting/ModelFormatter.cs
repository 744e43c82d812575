/*
 * Abstract formatter that passes its model and options to FormatterBase; subclasses implement
 * Format.
 */
namespace Rebex.Mail.Formatting
{
	internal abstract class ModelFormatter : FormatterBase {
		public abstract FormattedResult Format();
		public ModelFormatter(DocumentModel model, FormattingOptions formatting) : base(model, formatting) {
		}
	}
}
