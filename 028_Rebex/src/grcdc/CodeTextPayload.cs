/*
 * Response payload of kind yfosk that carries a numeric code and a text and serializes them in
 * that order.
 */
namespace grcdc
{
	/// <summary>
	/// Payload with a code and a text.
	/// </summary>
	internal class CodeTextPayload : ResponsePayload
	{
		private readonly livtw code;

		private readonly string text;

		public livtw Code
		{
			get
			{
				return code;
			}
		}

		public string Text
		{
			get
			{
				return text;
			}
		}

		public override void Write(zrlhz writer)
		{
			writer.wgjcr((int)code);
			writer.ftdnt(text);
			// A zero integer always follows the text.
			writer.wgjcr(0);
		}

		public CodeTextPayload(livtw code, string text)
			: base(jsahf.yfosk)
		{
			this.code = code;
			this.text = text;
		}
	}
}
