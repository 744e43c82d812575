/*
 * Abstract formatter base that hands the model and options to ModelFormatterBase; subclasses
 * implement Build to produce a FormattedResult.
 */
namespace Rebex.Mail.Formatting {
	internal abstract class FormattedResultBuilder : ModelFormatterBase
	{
		public FormattedResultBuilder(FormatModel model, FormattingOptions formatting)
			: base(model, formatting) { }

		public abstract FormattedResult Build();
	}
}
