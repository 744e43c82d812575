/*
 * Base for payloads that fix their kind at construction and serialize their own body through
 * Write.
 */
namespace grcdc
{
	/// <summary>
	/// Base for response payloads.
	/// </summary>
	internal abstract class ResponsePayload
	{
		private readonly jsahf kind;

		public jsahf Kind
		{
			get
			{
				return kind;
			}
		}

		public abstract void Write(zrlhz writer);

		public ResponsePayload(jsahf kind)
		{
			this.kind = kind;
		}
	}
}
