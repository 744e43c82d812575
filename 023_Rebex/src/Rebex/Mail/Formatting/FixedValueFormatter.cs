/*
 * Base for formatters whose result is whatever the subclass exposes as Value, read again on each
 * GetValue call.
 */
namespace Rebex.Mail.Formatting
{
	internal abstract class FixedValueFormatter : ModelFormatter
	{
		public abstract FormattedValue Value { get; }

		public FixedValueFormatter(FormattingModel model, FormattingOptions formatting) : base(model, formatting)
		{
		}

		public override FormattedValue GetValue()
		{
			return this.Value;
		}
	}
}
