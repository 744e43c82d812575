/*
 * Abstract MIME element that returns its subclass-supplied ParsedValue when asked for a parsed
 * value.
 */
namespace Rebex.Mail.Dom
{
	internal abstract class MimeType : MimeElement
	{
		public abstract MimeValue ParsedValue { get; }

		public MimeType(MimeModel model, MimeFormatting formatting) : base(model, formatting)
		{
		}

		public override MimeValue GetParsedValue()
		{
			return this.ParsedValue;
		}
	}
}
