/*
 * Abstract request base that hands each subclass's Result back through wnseh.
 */
namespace itdtf
{
	internal abstract class ImapRequest : qqqca
	{
		public abstract skvmu Result { get; }

		public ImapRequest(gdrcj owner, eomqh imap) :
			base(owner, imap)
		{
		}

		public override skvmu wnseh()
		{
			// Subclasses supply only Result; wnseh forwards it unchanged.
			return Result;
		}
	}
}
