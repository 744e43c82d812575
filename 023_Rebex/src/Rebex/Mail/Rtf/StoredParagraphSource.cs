/*
 * Serves a paragraph already held by the subclass, returning its Paragraph property on every
 * GetParagraph call.
 */
namespace Rebex.Mail.Rtf {

	internal abstract class StoredParagraphSource : ParagraphSource {
		public abstract AXK Paragraph {
			get;
		}

		public StoredParagraphSource(DXK owner, KZK context) : base(owner, context) { }

		public override AXK GetParagraph() {
			return Paragraph;
		}
	}

}
